/*
 * Turns API contract interfaces into working HTTP clients at run time. Get emits, once per
 * interface, a subclass of BaseApiModule whose methods pack their arguments into named
 * ApiParameter lists and call PerformRequest with a URI built from the interface's namespace, its
 * name and the method name. PerformRequestInternal serializes those arguments plus caller details
 * to JSON, encrypts them, posts them to the current Server and Port, then decrypts the reply;
 * results can pass through a per-endpoint cache registered by ConfigureCaching. All state is
 * static and shared: one HttpClient whose default headers carry the auth token and language, the
 * chosen host, and the tokens. SetConnectionSettings must run before any request so that
 * DetermineNetworkAsync can fill in Server and Port.
 */
using ZENLARIX.Api;
using ZENLARIX.Models;
using ZENLARIX.Models.Read.Users;
using BriteLor.Utilities;
using System.Net;
using System.Reflection;
using System.Reflection.Emit;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.Json;
using BriteLor.Utilities.Caching;
using BriteLor.Properties;
using Microsoft.AspNetCore.SignalR.Client;
using Microsoft.Maui.Networking;
using System.Net.Security;

namespace ZENLARIX.Mobile.DataAccess;

public static class ApiProvider
{
    /// <summary>
    /// Name/value pair sent to the server. Emitted methods create one per interface argument, named
    /// after that parameter, and PerformRequestInternal turns the list into a JSON object keyed by
    /// name.
    /// </summary>
    public class ApiParameter
    {
        /// <summary>
        /// The emitted IL calls this parameterless constructor through
        /// GetConstructor(Type.EmptyTypes) and then sets both properties. Removing it makes
        /// CreateApiType fail.
        /// </summary>
        public ApiParameter()
        {
        }

        public ApiParameter(string parameterName, object parameterValue)
        {
            this.ParameterName = parameterName;
            this.ParameterValue = parameterValue;
        }

        public string ParameterName { get; set; }
        public object ParameterValue { get; set; }

        public override string ToString()
        {
            return $"<{this.ParameterName},{this.ParameterValue}>";
        }
    }

    /// <summary>
    /// Base of every emitted API type. The emitted constructor chains to the settings constructor.
    /// Each emitted method ends in a call to a method named PerformRequest, which CreateApiType
    /// picks by genericness, so exactly one generic and one non-generic overload must exist.
    /// </summary>
    public abstract class BaseApiModule
    {
        private readonly ApiProviderSettings settings;

        /// <summary>
        /// CreateApi fills these from Get's caller-info arguments, and GenerateRequestInfo sends
        /// them with every request.
        /// </summary>
        public String CallerMemberName { get; set; }
        public String CallerFilePath { get; set; }
        public int CallerLineNumber { get; set; }

        /// <summary>
        /// Shared by all modules and keyed by endpoint URI. Each value is an
        /// EphemeralCache&lt;TResult&gt; stored as object, so a cached endpoint must always be
        /// requested with the same TResult or the cast below throws.
        /// </summary>
        private static Dictionary<String, Object> caches = new();
        private static SemaphoreSlim cacheMutex = new(1);

        public BaseApiModule(ApiProviderSettings settings)
        {
            this.settings = settings;
        }

        /// <summary>
        /// Used for interface methods with no result; the response text is discarded.
        /// </summary>
        public async Task PerformRequest(String endpoint, List<ApiParameter> parameters)
        {
            await this.PerformRequestInternal(endpoint, parameters);
        }

        public async Task<TResult> PerformRequest<TResult>(String endpoint, List<ApiParameter> parameters)
        {
            // Only endpoints registered through ConfigureCaching take this path. The cache entry
            // is created once per endpoint under cacheMutex, so concurrent first calls cannot both
            // add it. Its loader performs the request and deserializes, valid for the period
            // stored in cachedEndpoints.
            if (cachedEndpoints.ContainsKey(endpoint))
            {
                await cacheMutex.WaitAsync();
                try
                {
                    if (!caches.ContainsKey(endpoint))
                    {
                        caches.Add(endpoint, new EphemeralCache<TResult>(async () =>
                                JsonSerializer.Deserialize<TResult>(await this.PerformRequestInternal(endpoint, parameters)),
                            cachedEndpoints[endpoint]));
                    }
                }
                finally
                {
                    cacheMutex.Release();
                }

                // Get is awaited after the mutex is released, so a slow load does not block cache
                // setup for other endpoints.
                return await ((EphemeralCache<TResult>)caches[endpoint]).Get();
            }

            return JsonSerializer.Deserialize<TResult>(await this.PerformRequestInternal(endpoint, parameters));
        }

        /// <summary>
        /// Appended to every request as the "RequestInfo" parameter so the server sees the calling
        /// module, version and call site.
        /// </summary>
        private RequestInfo GenerateRequestInfo()
        {
            return new RequestInfo
            {
                Module = "ZENLARIX.Mobile",
                ModuleVersion = Globals.CORE_VERSION,
                CallerFilePath = this.CallerFilePath,
                CallerLineNumber = this.CallerLineNumber,
                CallerMemberName = this.CallerMemberName
            };
        }

        /// <summary>
        /// Flow: copy parameters, add RequestInfo, serialize, encrypt, POST, then either decrypt a
        /// success body or turn a failure into ApiResponseException. A 419 refreshes the token and
        /// retries once, because the retry passes allowAuthRefresh false.
        /// </summary>
        private async Task<string> PerformRequestInternal(String endpoint, List<ApiParameter> parameters, bool allowAuthRefresh = true)
        {
            try
            {
                // ToList copies the caller's list, so adding RequestInfo leaves it unchanged. This
                // matters because the same list is reused on the 419 retry, and a second
                // RequestInfo entry would make ToDictionary throw.
                var requestParamList = parameters.ToList();
                requestParamList.Add(new ApiParameter("RequestInfo", GenerateRequestInfo()));
                // ToDictionary throws ArgumentException if two parameters share a name.
                var requestParams = JsonSerializer.Serialize(requestParamList.ToDictionary(f => f.ParameterName, f => f.ParameterValue));
                var content = new StringContent(CryptoSecurity.SymmetricEncrypt(requestParams, ""));
                var protocol = "https";
                // The URL is read from the static Server and Port at call time, so a network
                // switch between calls redirects later requests.
                using var request = new HttpRequestMessage(HttpMethod.Post, $"{protocol}://{Server}:{Port}/{endpoint}");
                request.Content = content;
                using var cts = new CancellationTokenSource();
                // Per-request timeout in milliseconds. For example, TimeoutSeconds 30 gives
                // CancelAfter(30000). The client's own 5-minute timeout still applies as an outer
                // bound. Both kinds of cancellation surface as TaskCanceledException below.
                cts.CancelAfter(settings.TimeoutSeconds * 1000);
                // ResponseHeadersRead lets the body be streamed straight into the decryptor
                // instead of being buffered first.
                using var response = await client.SendAsync(request, HttpCompletionOption.ResponseHeadersRead, cts.Token);
                if (!response.IsSuccessStatusCode)
                {
                    var rcontent = await response.Content.ReadAsStringAsync();
                    // HTML error pages and that fixed plain-text message are replaced by the
                    // localized generic error text before being put in the exception.
                    if (rcontent.Contains("<html>") || rcontent == "The service is unavailable.")
                        rcontent = Strings.ErrorOccurred;
                    // 419 is treated as an expired auth token. After one refresh and retry, a
                    // second 419 reaches the throw instead of looping.
                    if (response.StatusCode == (HttpStatusCode)419 && allowAuthRefresh)
                    {
                        await RefreshAuthToken();
                        return await this.PerformRequestInternal(endpoint, parameters, allowAuthRefresh: false);
                    }
                    else
                    {
                        throw new ApiResponseException(response.StatusCode, rcontent);
                    }
                }
                else
                {
                    // A 204 response returns an empty string without attempting decryption.
                    if (response.StatusCode == HttpStatusCode.NoContent)
                        return String.Empty;

                    var resp = await response.Content.ReadAsStreamAsync();
                    var resultStream = new MemoryStream();
                    // Decrypts the whole streamed body into memory, then decodes it as UTF-8 for
                    // JSON deserialization.
                    await CryptoSecurity.SymmetricDecryptStreamAsync(resp, resultStream, "", 81920);
                    return Encoding.UTF8.GetString(resultStream.ToArray());
                }
            }
            catch(System.Security.Cryptography.CryptographicException)
            {
                // Encryption or decryption failures are reported as RequestTimeout
                // ApiResponseExceptions, so callers deal with a single exception type.
                throw new ApiResponseException(HttpStatusCode.RequestTimeout, "The requested operation was unable to complete.  Please try again.");
            }
            catch(TaskCanceledException)
            {
                throw new ApiResponseException(HttpStatusCode.RequestTimeout, "The requested operation took too long and has been cancelled");
            }
        }

        /// <summary>
        /// Clears the header first so the login call is not sent with the expired token. It calls
        /// with allowAuthRefresh false, so a 419 from login throws instead of recursing.
        /// AuthTokenRefresh is raised with a null sender because the event is static.
        /// </summary>
        private async Task RefreshAuthToken()
        {
            SetAuthToken(null);
            var loginResult = JsonSerializer.Deserialize<LoginResult>(await this.PerformRequestInternal("Api/Authentication/LoginViaToken", new List<ApiParameter> { new ApiParameter("refreshToken", refreshToken) }, allowAuthRefresh: false));
            SetAuthToken(loginResult.AuthToken);
            AuthTokenRefresh?.Invoke(null, EventArgs.Empty);
        }
    }

    /// <summary>
    /// Maps each interface to its emitted type and is guarded by the static cacheMutex in Get.
    /// Emitting the same interface twice would define a duplicate "ApiFor" type name in the one
    /// dynamic module.
    /// </summary>
    private static Dictionary<Type, Type> cache = new();
    private static ModuleBuilder moduleBuilder;
    /// <summary>
    /// One client shared by every module, so header changes from SetAuthToken and SetCultureCode
    /// affect every later request.
    /// </summary>
    private static HttpClient client;
    private static HttpMessageHandler clientHandler;
    private static SemaphoreSlim cacheMutex = new(1);

    /// <summary>
    /// Server and Port stay null until DetermineNetworkAsync runs.
    /// </summary>
    public static bool IsInternal { get; private set; }
    public static String Server { get; private set; }
    public static int Port { get; private set; }
    private static string internalApiHost;
    private static int internalApiPort;
    private static string externalApiHost;
    private static int externalApiPort;
    public static event EventHandler<EventArgs> ConnectionUriChanged;
    public static event EventHandler<EventArgs> AuthTokenRefresh;
    private static String currentAuthToken;
    private static String refreshToken;

    /// <summary>
    /// Must complete before the first request, since it is what gives Server and Port their values.
    /// </summary>
    internal static async Task SetConnectionSettings(String internalApiHost, int internalApiPort, String externalApiHost, int externalApiPort)
    {
        ApiProvider.internalApiHost = internalApiHost;
        ApiProvider.internalApiPort = internalApiPort;
        ApiProvider.externalApiHost = externalApiHost;
        ApiProvider.externalApiPort = externalApiPort;
        await DetermineNetworkAsync();
    }

    /// <summary>
    /// In demo mode nothing changes. On Wi-Fi the internal host is probed with a 5-second limit.
    /// Any exception, such as a timeout, refused connection, rejected certificate or non-success
    /// status, selects the external host. Without Wi-Fi, the external host is used directly.
    /// </summary>
    public static async Task DetermineNetworkAsync()
    {
        if (Globals.IsDemo)
            return;
        var wasInternal = IsInternal;
        if (Connectivity.ConnectionProfiles.Contains(ConnectionProfile.WiFi))
        {
            try
            {
                using var cts = new CancellationTokenSource(TimeSpan.FromSeconds(5));
                await client.GetStringAsync($"https://{internalApiHost}:{internalApiPort}", cts.Token);
                IsInternal = true;
                ApiProvider.Server = internalApiHost;
                ApiProvider.Port = internalApiPort;
            }
            catch(Exception)
            {
                IsInternal = false;
                ApiProvider.Server = externalApiHost;
                ApiProvider.Port = externalApiPort;
            }
        }
        else
        {
            IsInternal = false;
            ApiProvider.Server = externalApiHost;
            ApiProvider.Port = externalApiPort;
        }
        // Raised only when the connection switches between internal and external, not when the
        // host values change on the same side.
        if(IsInternal != wasInternal)
        {
            ConnectionUriChanged?.Invoke(null, EventArgs.Empty);
        }
    }

    /// <summary>
    /// Any existing header is removed before adding, because Add would otherwise attach a second
    /// value. A null or empty token leaves the header removed.
    /// </summary>
    internal static void SetAuthToken(String authToken)
    {
        currentAuthToken = authToken; 
        if (client.DefaultRequestHeaders.Contains("ZENLARIX-Auth-Token"))
            client.DefaultRequestHeaders.Remove("ZENLARIX-Auth-Token");
        if (String.IsNullOrEmpty(authToken))
            return;
        client.DefaultRequestHeaders.Add("ZENLARIX-Auth-Token", authToken);
    }

    public static void SetCultureCode(String cultureCode)
    {
        // Same replace-by-removal pattern as SetAuthToken, so only one Accept-Language value is
        // ever sent.
        if (client.DefaultRequestHeaders.Contains("Accept-Language"))
            client.DefaultRequestHeaders.Remove("Accept-Language");
        client.DefaultRequestHeaders.Add("Accept-Language", cultureCode);
    }

    internal static void SetRefreshToken(String refreshToken)
    {
        ApiProvider.refreshToken = refreshToken;
    }

    private const String PUBLIC_KEY = "MIIBIjANBgkqhkiG9w0BAQEFAAOCAQ8AMIIBCgKCAQEAxb5ReHBTlDmO33Yryol8q4JyQyLzLmDjSM5RGxHPrHs6IcPYBd1Z4dmfax292/Dbxuflg5dtxbiEWFtyFMGWUfPnev5vOJtbKDVTEySJF7e1ugE0c/eB48cvsY4XfrtLus873ilhb+b6cWgiuLIBKvldh/1HwBbRDXR1/ZO4wnQN1C7HCJBSfurD7jkMdiKi/GKdjLIecX6OQhukGon1YGHvVJlLpwgZ/zUdkUq2wAW0GIZoe8Iu7pXFIaA20cVyGeM37B8ZL3/aVsxycm+9MJIS5HN/FJJ3swIoRLQu6GAFODisW6mQBQah0H68Y/SGPI5Wyr70B8oHr/xbTJTpmQIDAQAB";

    /// <summary>
    /// Shared by ServicePointManager, the main client handler and every hub connection handler. It
    /// accepts a certificate with no policy errors. Otherwise it accepts only when the
    /// certificate's Base64 public key equals PUBLIC_KEY with its first 32 characters dropped.
    /// </summary>
    public static bool ValidateServerCertificate(object sender, X509Certificate certificate,
     X509Chain chain, SslPolicyErrors sslPolicyErrors)
    {
        var publicKey = Convert.ToBase64String(certificate.GetPublicKey());
        if (sslPolicyErrors == SslPolicyErrors.None)
            return true;
        else if (publicKey == PUBLIC_KEY.Substring(32))
            return true;
        return false;
    }

    /// <summary>
    /// Runs before any member is used. It sets up certificate validation, creates the shared
    /// client, creates the run-only dynamic module that emitted types go into, and subscribes to
    /// connectivity changes.
    /// </summary>
    static ApiProvider()
    {
        ServicePointManager.DefaultConnectionLimit = 10;
        ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
        ServicePointManager.ServerCertificateValidationCallback = new RemoteCertificateValidationCallback(ValidateServerCertificate);
        clientHandler = new HttpClientHandler {
            ServerCertificateCustomValidationCallback = ValidateServerCertificate };
        client = new(clientHandler);
        client.Timeout = TimeSpan.FromMinutes(5);
        var assemblyName = new AssemblyName("DynamicApiAccess");
        var module = AssemblyBuilder
            .DefineDynamicAssembly(assemblyName, AssemblyBuilderAccess.Run)
            .DefineDynamicModule(assemblyName.Name);
        ApiProvider.moduleBuilder = module;
        Connectivity.ConnectivityChanged += Connectivity_ConnectivityChanged;

    }

    /// <summary>
    /// Re-runs the internal/external selection whenever connectivity changes.
    /// </summary>
    private static async void Connectivity_ConnectivityChanged(object sender, ConnectivityChangedEventArgs e)
    {
        await DetermineNetworkAsync();
    }

    /// <summary>
    /// Maps endpoint URIs to cache validity. Endpoints absent from this map are always fetched
    /// fresh.
    /// </summary>
    private static Dictionary<String, TimeSpan> cachedEndpoints = new();

    /// <summary>
    /// Uses the same MakeUri as the emitted methods, so the key matches the endpoint string passed
    /// to PerformRequest. A repeated registration is ignored, and the first period is kept.
    /// </summary>
    public static void ConfigureCaching<T>(String endpointName, TimeSpan validityPeriod) where T : IApiAgreement
    {
        var uri = MakeUri(typeof(T), endpointName);
        if (cachedEndpoints.ContainsKey(uri))
            return;
        cachedEndpoints.Add(uri, validityPeriod);
    }

    /// <summary>
    /// Builds the connection but does not start it. The token and host are captured when this runs,
    /// so a connection built before a token refresh or network switch keeps the old values.
    /// </summary>
    public static HubConnection GetHubConnection()
    {
        return new HubConnectionBuilder()
            .WithUrl($"https://{ApiProvider.Server}:{ApiProvider.Port}/MainHub", opts =>
            {
                opts.Headers["ZENLARIX-Auth-Token"] = currentAuthToken;
                opts.HttpMessageHandlerFactory = (x) =>
                new HttpClientHandler()
                {
                    ServerCertificateCustomValidationCallback = ValidateServerCertificate
                };
            })
            .Build();
    }

    /// <summary>
    /// In demo mode it returns the first type in this assembly assignable to T. Otherwise it emits
    /// the client type on first use and reuses it afterwards. The synchronous Wait ensures each
    /// interface is emitted only once.
    /// </summary>
    public static T Get<T>(
        ApiProviderSettings settings = null,
        [System.Runtime.CompilerServices.CallerMemberName] String callerMemberName = "",
        [System.Runtime.CompilerServices.CallerFilePath] String callerFilePath = "",
        [System.Runtime.CompilerServices.CallerLineNumber] int callerLineNumber =0) where T : IApiAgreement
    {
        if (Globals.IsDemo)
        {
            var mockType = typeof(ApiProvider).Assembly.GetTypes().FirstOrDefault(f => typeof(T).IsAssignableFrom(f));
            if (mockType != null)
                return (T)Activator.CreateInstance(mockType);

            throw new ApiResponseException(HttpStatusCode.BadRequest, "This feature is not available in demo mode");
        }

        settings = settings ?? new ApiProviderSettings();
        cacheMutex.Wait();
        try
        {
            if (cache.ContainsKey(typeof(T)))
                return CreateApi<T>(settings, cache[typeof(T)], callerMemberName, callerFilePath, callerLineNumber);
            var newType = CreateApiType<T>();
            cache[typeof(T)] = newType;

            return CreateApi<T>(settings, newType, callerMemberName, callerFilePath, callerLineNumber);
        }
        finally
        {
            cacheMutex.Release();
        }
    }

    /// <summary>
    /// The cast to BaseApiModule always succeeds because CreateApiType sets that class as the
    /// parent.
    /// </summary>
    private static T CreateApi<T>(ApiProviderSettings settings, Type dynamicType, string callerMemberName, string callerFilePath, int callerLineNumber)
        where T : IApiAgreement
    {

        var result = Activator.CreateInstance(dynamicType, settings);
        var module = (BaseApiModule)result;
        module.CallerFilePath = callerFilePath;
        module.CallerMemberName = callerMemberName;
        module.CallerLineNumber = callerLineNumber;
        return (T)result;
    }

    /// <summary>
    /// Example: interface X.Api.Users.IUserModule with method GetAll gives "Api/Users/" from the
    /// namespace without its first segment, "User" after dropping the leading character and the
    /// "Module" suffix, and finally "Api/Users/User/GetAll".
    /// </summary>
    private static string MakeUri(Type interfaceType, String methodName)
    {
        String baseUri = "";
        foreach (var namespaceSegment in interfaceType.Namespace.Split('.').Skip(1))
            baseUri += namespaceSegment + "/";
        var interfaceName = interfaceType.Name.Remove(0, 1);
        if (interfaceName.EndsWith("Module"))
            interfaceName = interfaceName.Substring(0, interfaceName.Length - "Module".Length);
        baseUri += interfaceName + "/";
        baseUri += methodName;
        return baseUri;
    }

    /// <summary>
    /// Defines "ApiFor"+interface name, derived from BaseApiModule. It emits a constructor
    /// forwarding settings and, for each interface method, a body that builds the URI and argument
    /// list and calls PerformRequest.
    /// </summary>
    private static Type CreateApiType<T>() where T : IApiAgreement
    {
        var interfaceType = typeof(T);
        var typeBuilder = ApiProvider.moduleBuilder.DefineType("ApiFor" + interfaceType.Name, TypeAttributes.Public);
        typeBuilder.SetParent(typeof(BaseApiModule));
        typeBuilder.AddInterfaceImplementation(interfaceType);

        var constructor = typeBuilder.DefineConstructor(
            MethodAttributes.Public, CallingConventions.Standard, new Type[] { typeof(ApiProviderSettings) }).GetILGenerator();

        // Loads this and settings, then calls the base constructor. Without that call, the
        // module's settings field would never be set.
        constructor.Emit(OpCodes.Ldarg_0);
        constructor.Emit(OpCodes.Ldarg_1);
        constructor.Emit(OpCodes.Call, typeof(BaseApiModule).GetConstructor(new Type[] { typeof(ApiProviderSettings) }));
        constructor.Emit(OpCodes.Nop);
        constructor.Emit(OpCodes.Nop);
        constructor.Emit(OpCodes.Ret);

        var methodsInInterface = interfaceType.GetMethods();
        var apiParameterType = typeof(ApiParameter);
        var listOfApiParameterType = typeof(List<ApiParameter>);
        foreach (var method in methodsInInterface)
        {
            var parameters = method.GetParameters();
            var parameterTypes = parameters.Select(v => v.ParameterType).ToArray();
            var newMethod = typeBuilder.DefineMethod(method.Name,
                MethodAttributes.Public | MethodAttributes.Virtual,
                method.CallingConvention,
                method.ReturnType,
                parameterTypes
            );

            var generator = newMethod.GetILGenerator();
            // This is the first local declared, so it gets index 0, which is why Stloc_0 stores
            // the URI into it. Declaring another local before it would break the store.
            var apiLocal = generator.DeclareLocal(typeof(String));
            var uri = MakeUri(interfaceType, method.Name);
            generator.Emit(OpCodes.Ldstr, uri);
            generator.Emit(OpCodes.Stloc_0);
            var paramsLocal = generator.DeclareLocal(listOfApiParameterType);
            generator.Emit(OpCodes.Newobj, listOfApiParameterType.GetConstructor(Type.EmptyTypes));
            generator.Emit(OpCodes.Stloc, paramsLocal);
            // Starts at 1 because argument 0 of an instance method is this.
            var argumentIndex = 1;
            foreach (var p in parameters)
            {
                var arg = generator.DeclareLocal(apiParameterType);
                generator.Emit(OpCodes.Newobj, apiParameterType.GetConstructor(Type.EmptyTypes));
                generator.Emit(OpCodes.Stloc, arg);
                // arg.ParameterName = parameterName;
                generator.Emit(OpCodes.Ldloc, arg);
                generator.Emit(OpCodes.Ldstr, p.Name);
                generator.Emit(OpCodes.Callvirt, apiParameterType.GetProperty(nameof(ApiParameter.ParameterName)).SetMethod);
                // arg.ParameterValue = argument;
                generator.Emit(OpCodes.Ldloc, arg);
                generator.Emit(OpCodes.Ldarg, (short)argumentIndex);
                // ParameterValue is object, so value-type arguments must be boxed; reference types
                // are stored as they are.
                if (p.ParameterType.IsValueType)
                    generator.Emit(OpCodes.Box, p.ParameterType);
                generator.Emit(OpCodes.Callvirt, apiParameterType.GetProperty(nameof(ApiParameter.ParameterValue)).SetMethod);
                // list.Add(parameter)
                generator.Emit(OpCodes.Ldloc, paramsLocal);
                generator.Emit(OpCodes.Ldloc, arg);
                generator.Emit(OpCodes.Callvirt, listOfApiParameterType.GetMethod("Add"));
                argumentIndex++;
            }

            // Stack for the call: this, the URI, then the parameter list.
            generator.Emit(OpCodes.Ldarg_0);
            generator.Emit(OpCodes.Ldloc, apiLocal);
            generator.Emit(OpCodes.Ldloc, paramsLocal);
            var realReturnType = method.ReturnType.UnwrapTaskType();
            var availableMethods = typeof(BaseApiModule).GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)
                .Where(f => f.Name == nameof(BaseApiModule.PerformRequest));
            MethodInfo targetMethod;
            // Methods with no result use the non-generic overload. Otherwise, for example,
            // Task<UserInfo> unwraps to UserInfo and calls PerformRequest<UserInfo>, whose
            // Task<UserInfo> matches the interface's return type.
            if (realReturnType == typeof(void) || realReturnType == typeof(Task))
            {
                targetMethod = availableMethods.Single(f => !f.IsGenericMethod);
            }
            else
            {
                targetMethod = availableMethods.Single(f => f.IsGenericMethod);
                targetMethod = targetMethod.MakeGenericMethod(realReturnType);
            }
            generator.Emit(OpCodes.Callvirt, targetMethod);
            generator.Emit(OpCodes.Ret);
            // Binds the emitted method to the interface method explicitly, so the type satisfies
            // the interface when CreateType runs.
            typeBuilder.DefineMethodOverride(newMethod, method);
        }

        return typeBuilder.CreateType();
    }

    /// <summary>
    /// Task&lt;T&gt; becomes T, Task becomes void, null stays null, and any other type is returned
    /// unchanged.
    /// </summary>
    public static Type UnwrapTaskType(this Type type)
    {
        if (type == null) return null;
        if (type == typeof(Task)) return typeof(void);
        if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Task<>))
            return type.GetGenericArguments().First();

        return type;
    }
}

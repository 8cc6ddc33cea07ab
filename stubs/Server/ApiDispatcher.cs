// Stand-in for the system's API server: serves POST Api/{Module}/{Method} for every ZENLARIX.Api module interface.
// The body and the answer are the encrypted JSON the app's ApiProvider sends and reads; each call goes to the
// stand-in's own module (ZENLARIX.Server.Modules) when it has the method, else to the app's demo module.
using System.Reflection;
using System.Text.Json;
using System.Text.Json.Serialization.Metadata;
using BriteLor.Utilities;
using ZENLARIX.Api;
using ZENLARIX.Mobile.DataAccess.MockApi;

namespace ZENLARIX.Server;

public class ApiDispatcher(IServiceProvider services)
{
    /// <summary>Each module interface by its endpoint, named as ApiProvider names it (ILoadModule: Api/Load).</summary>
    private static readonly Dictionary<string, Type> interfaces = typeof(IApiAgreement).Assembly.GetTypes()
        .Where(t => t.IsInterface && t != typeof(IApiAgreement) && typeof(IApiAgreement).IsAssignableFrom(t))
        .ToDictionary(t => string.Concat(t.Namespace.Split('.').Skip(1).Select(s => s + "/")) + (t.Name.EndsWith("Module") ? t.Name[1..^6] : t.Name[1..]));

    public static readonly Type[] StandInModules = typeof(ApiDispatcher).Assembly.GetTypes()
        .Where(t => t.Namespace == "ZENLARIX.Server.Modules" && t.IsClass && t.IsPublic).ToArray();

    private static readonly Type[] demoModules = typeof(MockLoadModule).Assembly.GetTypes()
        .Where(t => t.IsClass && !t.IsAbstract && typeof(IApiAgreement).IsAssignableFrom(t)).ToArray();

    private readonly Dictionary<Type, object> demoInstances = new();

    /// <summary>
    /// Answers carry the properties the app can set when it reads them; computed ones are left out (some throw on
    /// demo data, e.g. RunDetail.StartDTS with no runtimes).
    /// </summary>
    public static readonly JsonSerializerOptions WireOptions = new()
    {
        TypeInfoResolver = new DefaultJsonTypeInfoResolver
        {
            Modifiers =
            {
                info =>
                {
                    foreach (var property in info.Properties.Where(p => p.Set == null && p.AssociatedParameter == null).ToList())
                        info.Properties.Remove(property);
                }
            }
        }
    };

    public async Task Handle(HttpContext context, string endpoint)
    {
        var split = endpoint.LastIndexOf('/');
        var method = interfaces.GetValueOrDefault(endpoint[..split])?.GetMethod(endpoint[(split + 1)..]);
        if (method == null)
        {
            context.Response.StatusCode = StatusCodes.Status404NotFound;
            return;
        }

        using var reader = new StreamReader(context.Request.Body);
        using var body = JsonDocument.Parse(CryptoSecurity.SymmetricDecrypt(await reader.ReadToEndAsync(), ""));
        var parameters = method.GetParameters();
        var arguments = parameters.Select(p => body.RootElement.TryGetProperty(p.Name, out var value)
            ? value.Deserialize(p.ParameterType)
            : p.ParameterType.IsValueType ? Activator.CreateInstance(p.ParameterType) : null).ToArray();

        var standIn = StandInModules.FirstOrDefault(t => t.Name == method.DeclaringType.Name[1..]);
        var standInMethod = standIn?.GetMethod(method.Name, parameters.Select(p => p.ParameterType).ToArray());
        object target = standInMethod != null ? services.GetRequiredService(standIn) : DemoModule(method.DeclaringType);
        try
        {
            if (target == null)
                throw new NotImplementedException($"{endpoint} is not available on the stand-in server.");
            var task = (Task)(standInMethod ?? method).Invoke(target, arguments);
            await task;
            if (method.ReturnType == typeof(Task))
            {
                context.Response.StatusCode = StatusCodes.Status204NoContent;
                return;
            }
            var result = task.GetType().GetProperty(nameof(Task<object>.Result)).GetValue(task);
            await context.Response.WriteAsync(CryptoSecurity.SymmetricEncrypt(
                JsonSerializer.Serialize(result, method.ReturnType.GetGenericArguments()[0], WireOptions), ""));
        }
        catch (Exception ex)
        {
            var error = (ex as TargetInvocationException)?.InnerException ?? ex;
            context.Response.StatusCode = error switch
            {
                NotImplementedException => StatusCodes.Status501NotImplemented,
                UnauthorizedAccessException => StatusCodes.Status401Unauthorized,
                _ => StatusCodes.Status500InternalServerError
            };
            await context.Response.WriteAsync(error.Message);
        }
    }

    private object DemoModule(Type moduleInterface)
    {
        lock (demoInstances)
        {
            var type = demoModules.FirstOrDefault(moduleInterface.IsAssignableFrom);
            if (type != null && !demoInstances.ContainsKey(type))
                demoInstances[type] = Activator.CreateInstance(type);
            return type == null ? null : demoInstances[type];
        }
    }
}

/*
 * Compiles a C# method body at runtime into a class that implements TBindingInterface, and returns
 * an instance of it. Generate looks among TBindingInterface's interfaces for one whose name starts
 * with "IBindingInterface" and reads the return type and first parameter type of its Execute
 * method. It wraps the body in source for a top-level class named DynamicFunction, compiles it
 * with Roslyn against the loaded assemblies plus any extra DLL paths, and loads the emitted image
 * into the default load context. Compile errors come back as a single exception with one line per
 * error.
 */
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp;
using Microsoft.CodeAnalysis.Emit;
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Loader;
using System.Security.Cryptography;

namespace BriteLor.DynamicExecution
{
    [Serializable]
    public class DynamicFunctionException : Exception
    {
        public DynamicFunctionException(string message) : base(message)
        {
        }

    }

    public static class DynamicFunctionGenerator<TBindingInterface>
    {
        /// <summary>
        /// Generates a new instance of T from methodBody, where TBindingInterface implements T. 
        /// </summary>
        /// <param name="referencedAssemblies">DLLs that provide namespaces needed to compile</param>
        public static TBindingInterface Generate(string methodBody, params string[] referencedAssemblies)
        {
            // First throws InvalidOperationException if no interface name matches; if that
            // interface has no Execute method, executeMethod is null and the next line fails.
            var executeMethod = typeof(TBindingInterface).GetInterfaces().First(f => f.Name.StartsWith("IBindingInterface")).GetMethod("Execute");

            var returnType = executeMethod.ReturnType;
            // Only the first parameter is used, so Execute must take at least one parameter or
            // this index throws.
            var parameterType = executeMethod.GetParameters()[0].ParameterType;


            // Braces are doubled because String.Format treats single braces as placeholders. For a
            // string-to-int Execute, a body of "return input.Length;" becomes "public System.Int32
            // Execute(System.String input){return input.Length;}".
            var source = String.Format("using System; using System.Linq; public class DynamicFunction : {0} {{ public {1} Execute({2} input){{{3}}}}}", typeof(TBindingInterface).FullName, returnType.FullName, parameterType.FullName, methodBody);
            var tree = CSharpSyntaxTree.ParseText(source);

            var refs = new List<MetadataReference>();
            // Assemblies without a file location cannot be referenced from disk. Names starting
            // "DFAsm_" are excluded so earlier generated assemblies are never fed back in as
            // references.
            foreach (var refin in AppDomain.CurrentDomain.GetAssemblies().Where(f => !f.IsDynamic && f.Location != "" && !f.FullName.StartsWith("DFAsm_")))
            {
                refs.Add(MetadataReference.CreateFromFile(refin.Location));
            }

            foreach (var refin in referencedAssemblies)
            {
                refs.Add(MetadataReference.CreateFromFile(refin));
            }


            // A fresh GUID gives every compilation a distinct assembly name, which is also the
            // "DFAsm_" prefix the filter above relies on.
            var compileContext = CSharpCompilation.Create("DFAsm_" + Guid.NewGuid().ToString().Replace("-", "") + ".dll", new[] { tree },
                references: refs,
                options: new CSharpCompilationOptions(OutputKind.DynamicallyLinkedLibrary));



            using (var ms = new MemoryStream())
            {
                EmitResult result = compileContext.Emit(ms);

                if (!result.Success)
                {
                    var errors =  "";
                    // The generated source is a single line unless the body contains line breaks,
                    // so the zero-based line numbers reported here usually all read 0.
                    foreach (Diagnostic diagnostic in result.Diagnostics.Where(diagnostic => diagnostic.IsWarningAsError || diagnostic.Severity == DiagnosticSeverity.Error).OrderBy(o=>o.Location.GetLineSpan().StartLinePosition.Line))
                    {
                        errors +=  string.Format("({0}) {1}: {2}", diagnostic.Location.GetLineSpan().StartLinePosition.Line ,diagnostic.Id, diagnostic.GetMessage()) + Environment.NewLine; 
                    }
                    throw new Exception(errors);
                }
                else
                {
                    var dllLoadContext = AssemblyLoadContext.Default;

                    // Emit leaves the stream positioned at its end, and LoadFromStream reads from
                    // the current position, so the stream must be rewound first.
                    ms.Seek(0, SeekOrigin.Begin);
                    var assembly = dllLoadContext.LoadFromStream(ms);
                    // The generated class has no namespace, so its bare name finds it.
                    var functionType = assembly.GetType("DynamicFunction");
                    
                    return (TBindingInterface)(Activator.CreateInstance(functionType));
                }
            }
        }
    }
}

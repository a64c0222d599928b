// Stand-in for the Unity editor's script compiler: Build() compiles with Roslyn against the framework
// and the loaded assemblies.
using System;
using System.IO;
using System.Linq;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp;

namespace UnityEditor.Compilation
{
    public enum AssemblyBuilderStatus { NotStarted, IsCompiling, Finished }

    public enum CompilerMessageType { Error, Warning }

    public struct CompilerMessage
    {
        public CompilerMessageType type;
        public string file;
        public int line;
        public int column;
        public string message;
    }

    public class AssemblyBuilder
    {
        private readonly string[] scriptPaths;

        public AssemblyBuilder(string assemblyPath, string[] scriptPaths)
        {
            this.assemblyPath = assemblyPath;
            this.scriptPaths = scriptPaths;
        }

        public string assemblyPath { get; }
        public string[] additionalReferences { get; set; } = Array.Empty<string>();
        public string[] excludeReferences { get; set; } = Array.Empty<string>();
        public AssemblyBuilderStatus status { get; private set; }
        public event Action<string, CompilerMessage[]> buildFinished;

        /// <summary>
        /// Unity's Build only starts compilation and reports through buildFinished later, while
        /// status stays IsCompiling until then. This stub compiles synchronously, so buildFinished
        /// has been raised and status is Finished by the time it returns.
        /// </summary>
        public bool Build()
        {
            status = AssemblyBuilderStatus.IsCompiling;
            var excluded = excludeReferences.Select(Path.GetFullPath).ToHashSet();
            // One reference a file name: a loaded assembly wins over the framework's, an additional one over both.
            var references = Directory.GetFiles(Path.GetDirectoryName(typeof(object).Assembly.Location), "*.dll")
                .Concat(AppDomain.CurrentDomain.GetAssemblies().Where(a => !a.IsDynamic).Select(a => a.Location))
                .Concat(additionalReferences)
                .Where(p => p != "" && !excluded.Contains(Path.GetFullPath(p)))
                .GroupBy(Path.GetFileName)
                .Select(g => MetadataReference.CreateFromFile(g.Last()));
            var compilation = CSharpCompilation.Create(Path.GetFileNameWithoutExtension(assemblyPath),
                scriptPaths.Select(p => CSharpSyntaxTree.ParseText(File.ReadAllText(p), path: p)), references,
                new CSharpCompilationOptions(OutputKind.DynamicallyLinkedLibrary));
            var messages = compilation.Emit(assemblyPath).Diagnostics
                .Where(d => d.Severity >= DiagnosticSeverity.Warning)
                .Select(d =>
                {
                    var span = d.Location.GetLineSpan();
                    return new CompilerMessage
                    {
                        type = d.Severity == DiagnosticSeverity.Error ? CompilerMessageType.Error : CompilerMessageType.Warning,
                        file = span.Path, line = span.StartLinePosition.Line + 1,
                        column = span.StartLinePosition.Character + 1, message = d.GetMessage()
                    };
                })
                .ToArray();
            buildFinished?.Invoke(assemblyPath, messages);
            status = AssemblyBuilderStatus.Finished;
            return true;
        }
    }
}

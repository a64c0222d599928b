using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Sellerix.ByteParser.IL2CppStubGenerator.CodeGenerators
{
    /// <summary>
    /// Writes type names as C# source does, and the generated classes.
    /// </summary>
    internal static class GeneratedCode
    {
        public static string TypeName(Type type)
        {
            // The innermost element comes first, then the ranks from the outermost in.
            var ranks = "";
            for (; type.IsArray; type = type.GetElementType())
                ranks += "[" + new string(',', type.GetArrayRank() - 1) + "]";
            return TypeName(type, type.GetGenericArguments()) + ranks;
        }

        // A nested type's arguments start with those of the types it is nested in.
        private static string TypeName(Type type, Type[] arguments)
        {
            var tick = type.Name.IndexOf('`');
            var count = tick < 0 ? 0 : int.Parse(type.Name.Substring(tick + 1));
            var outer = arguments.Take(arguments.Length - count).ToArray();
            var name = (type.IsNested ? TypeName(type.DeclaringType, outer) + "." : "global::" +
                (type.Namespace == null ? "" : type.Namespace + ".")) + type.Name.Split('`')[0];
            return count == 0 ? name : $"{name}<{string.Join(", ", arguments.Skip(outer.Length).Select(TypeName))}>";
        }

        public static void WriteClass(string outputFile, string @namespace, string className,
            IEnumerable<string> statements)
        {
            File.WriteAllText(outputFile, $"namespace {@namespace}\n{{\n    public static class {className}\n    {{\n" +
                "        public static void Stubs()\n        {\n" +
                string.Concat(statements.Select(s => $"        {s}\n")) + "        }\n    }\n}\n");
        }
    }
}

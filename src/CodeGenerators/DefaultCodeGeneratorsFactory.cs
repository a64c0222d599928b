using System;
using System.Linq;
using Sellerix.ByteParser.IL2CppStubGenerator.CodeGenerators.Interfaces;

namespace Sellerix.ByteParser.IL2CppStubGenerator.CodeGenerators
{
    /// <summary>
    /// Creates an instance of the type where C# can, and names it with typeof where it can't.
    /// </summary>
    public class DefaultCodeGeneratorsFactory : ICodeGeneratorsFactory
    {
        private readonly string indentation;

        public DefaultCodeGeneratorsFactory(int indentation)
        {
            this.indentation = new string(' ', indentation);
        }

        public Func<Type, string> GetCodeGenerator(Type type)
        {
            if (type.IsArray)
                return GenerateArray;
            if (type.IsValueType || !type.IsAbstract && type.GetConstructor(Type.EmptyTypes) != null)
                return t => $"{indentation}_ = new {GeneratedCode.TypeName(t)}();";
            return t => $"{indentation}_ = typeof({GeneratedCode.TypeName(t)});";
        }

        private string GenerateArray(Type type)
        {
            // C# writes the outermost rank first and sizes it: an int[][,] is created as new int[0][,].
            var name = GeneratedCode.TypeName(type);
            var element = name.TrimEnd('[', ',', ']').Length;
            var sizes = string.Join(",", Enumerable.Repeat("0", type.GetArrayRank()));
            return $"{indentation}_ = new {name.Substring(0, element)}[{sizes}]{name.Substring(element + type.GetArrayRank() + 1)};";
        }
    }
}

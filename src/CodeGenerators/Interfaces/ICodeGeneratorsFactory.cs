using System;

namespace Sellerix.ByteParser.IL2CppStubGenerator.CodeGenerators.Interfaces
{
    public interface ICodeGeneratorsFactory
    {
        /// <summary>
        /// Gives the generator of the statement that makes il2cpp keep the type.
        /// </summary>
        Func<Type, string> GetCodeGenerator(Type type);
    }
}

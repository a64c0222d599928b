using System;

namespace Sellerix.ByteParser.IL2CppStubGenerator.Attributes
{
    /// <summary>
    /// Marks a setup method that runs before the stubs are generated; lower orders run first.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class BeforeIl2CppStubGeneratorAttribute : Attribute
    {
        public int Order { get; set; }
    }
}

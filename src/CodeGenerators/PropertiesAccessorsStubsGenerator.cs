/*
 * Writes a static class named Il2CppEmits whose Stubs method creates a getter Func and a setter
 * Action for each public, non-indexed instance property that isSerialized accepts, on each given
 * type. Type names come from GeneratedCode.TypeName. GeneratedCode.WriteClass wraps the statements
 * in the namespace, the class and the method.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Sellerix.ByteParser.IL2CppStubGenerator.CodeGenerators
{
    /// <summary>
    /// Names the Func and Action types that property accessors are made as at run time.
    /// </summary>
    public static class PropertiesAccessorsStubsGenerator
    {
        public static void Generate(IEnumerable<Type> types, Func<PropertyInfo, bool> isSerialized,
            string @namespace, string outputFile)
        {
            var statements = new List<string>();
            foreach (var type in types)
            {
                // Indexers are left out, since an o.Name lambda cannot express them. These flags
                // also return inherited public properties.
                foreach (var property in type.GetProperties(BindingFlags.Public | BindingFlags.Instance)
                    .Where(p => p.GetIndexParameters().Length == 0 && isSerialized(p)))
                {
                    // For Dto.Count this gives <global::StubGenerator.Tests.Dto,
                    // global::System.Int32>.
                    var arguments = $"<{GeneratedCode.TypeName(type)}, {GeneratedCode.TypeName(property.PropertyType)}>";
                    // With no argument, GetGetMethod and GetSetMethod return only public
                    // accessors, so Dto.Fixed, which has a private set, gets a Func but no Action.
                    if (property.GetGetMethod() != null)
                        statements.Add($"    _ = new global::System.Func{arguments}(o => o.{property.Name});");
                    if (property.GetSetMethod() != null)
                        statements.Add($"    _ = new global::System.Action{arguments}((o, v) => o.{property.Name} = v);");
                }
            }

            // The four spaces put in front of each statement, plus the eight that WriteClass adds,
            // place it inside the method body.
            GeneratedCode.WriteClass(outputFile, @namespace, "Il2CppEmits", statements);
        }
    }
}

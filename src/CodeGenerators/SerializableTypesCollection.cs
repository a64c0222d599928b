/*
 * Takes the public types of the given assemblies that are assignable to any base type, leaving out
 * interfaces and open generics. It then walks the types of their DataMember-marked public instance
 * properties, through array elements and generic arguments. What the walk reaches, minus the
 * serializable types themselves, becomes TypesNeedDatatype.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;

namespace Sellerix.ByteParser.IL2CppStubGenerator.CodeGenerators
{
    /// <summary>
    /// The types that implement one of the base types, and the types their serialized properties hold.
    /// </summary>
    public class SerializableTypesCollection
    {
        public SerializableTypesCollection(string @namespace, IEnumerable<Assembly> assemblies, Type[] baseTypes)
        {
            // The generated namespace's types come from a stubs library still loaded.
            SerializableTypes = assemblies.SelectMany(a => a.GetExportedTypes())
                .Where(t => !t.IsInterface && !t.ContainsGenericParameters && t.Namespace != @namespace &&
                    baseTypes.Any(b => b.IsAssignableFrom(t)))
                .ToArray();

            // Add recurses only the first time it meets a type, so a type that is reached twice is
            // walked once. For Dto.Kinds it adds List<Kind> and then Kind, and for int? it adds
            // Nullable<Int32> and then Int32.
            var typesNeedDatatype = new HashSet<Type>();
            foreach (var property in SerializableTypes
                .SelectMany(t => t.GetProperties(BindingFlags.Public | BindingFlags.Instance))
                .Where(p => p.CustomAttributes.Any(IsOneOfSerializationAttributes)))
                Add(property.PropertyType);
            // Serializable types are removed after the walk, not skipped during it, so OtherDto,
            // reached through Dto.Others, is dropped here while String stays.
            typesNeedDatatype.ExceptWith(SerializableTypes);
            TypesNeedDatatype = typesNeedDatatype.ToArray();

            void Add(Type type)
            {
                if (typesNeedDatatype.Add(type))
                    foreach (var part in type.IsArray ? new[] {type.GetElementType()} : type.GetGenericArguments())
                        Add(part);
            }
        }

        public Type[] SerializableTypes { get; }

        public Type[] TypesNeedDatatype { get; }

        public bool IsOneOfSerializationAttributes(CustomAttributeData attribute)
        {
            // Matching is by exact type, read from attribute metadata without constructing the
            // attribute.
            return attribute.AttributeType == typeof(DataMemberAttribute);
        }
    }
}

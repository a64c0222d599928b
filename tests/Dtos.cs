/*
 * Sample types for the generators. DTOs and a storage item carry DataMember properties that cover
 * primitives, an enum, a struct, arrays, a nullable, generic collections, a nested type of a
 * generic, an abstract nested class and an open generic. CustomLibrary records its calls in order.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Sellerix.ByteParser.IL2CppStubGenerator.Attributes;
using Sellerix.Storage.Interfaces.Items;
using Sellerix.Types.Interfaces;

namespace StubGenerator.Tests
{
    public enum Kind { A }

    public struct Point { public int X; }

    public class OtherDto : IBaseDTO { [DataMember] public string Name { get; set; } }

    public class Dto : IBaseDTO
    {
        [DataMember] public int Count { get; set; }
        [DataMember] public List<Kind> Kinds { get; set; }
        [DataMember] public Point[] Points { get; set; }
        [DataMember] public Dictionary<string, OtherDto> Others { get; set; }
        [DataMember] public int? Maybe { get; set; }
        /// <summary>
        /// The setter is private, so the accessor generator emits a Func for this property but no
        /// Action.
        /// </summary>
        [DataMember] public int Fixed { get; private set; }
        /// <summary>
        /// It has no DataMember, so SerializableTypesCollection does not walk its type.
        /// </summary>
        public int Unmarked { get; set; }
    }

    /// <summary>
    /// The walk adds int[][,], int[,] and Int32. DefaultCodeGeneratorsFactory writes this type as
    /// new global::System.Int32[0][,].
    /// </summary>
    public class Item : IBaseStorageItem { [DataMember] public int[][,] Grid { get; set; } }

    public class Outer<T> { public class Inner { } }

    public class Holder
    {
        /// <summary>
        /// TypeName writes this property's type as
        /// global::StubGenerator.Tests.Outer&lt;global::StubGenerator.Tests.Point[]&gt;.Inner, and
        /// its generic argument Point[] leads the walk on to Point.
        /// </summary>
        public abstract class NestedDto : IBaseDTO { [DataMember] public Outer<Point[]>.Inner Inner { get; set; } }
    }

    public class Box<T> : IBaseDTO { [DataMember] public T Value { get; set; } }

    public static class CustomLibrary
    {
        /// <summary>
        /// Each method appends its own mark, so the list shows which ones ran and in what order.
        /// </summary>
        public static readonly List<string> Calls = new List<string>();
        public static bool Throw;

        public static void InitLibrary() => Calls.Add("Init");

        /// <summary>
        /// Order 2 is set apart from First's 1, although this method is declared first. Setting
        /// Throw makes it throw instead of recording.
        /// </summary>
        [BeforeIl2CppStubGenerator(Order = 2)]
        public static void Second() => Calls.Add(Throw ? throw new InvalidOperationException() : "2");

        [BeforeIl2CppStubGenerator(Order = 1)]
        private static void First() => Calls.Add("1");
    }
}

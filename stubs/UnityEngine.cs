// Stand-in for UnityEngine's log, printed to the console, and the linker attribute the stubs name.
using System;

namespace UnityEngine
{
    public static class Debug
    {
        public static void LogException(Exception exception) => Console.Error.WriteLine(exception);
        public static void LogError(object message) => Console.Error.WriteLine(message);
        public static void LogFormat(string format, params object[] args) => Console.WriteLine(format, args);
        public static void LogErrorFormat(string format, params object[] args) => Console.Error.WriteLine(format, args);
    }
}

namespace UnityEngine.Scripting
{
    [AttributeUsage(AttributeTargets.Assembly)]
    public class AlwaysLinkAssemblyAttribute : Attribute
    {
    }
}

// Stand-in for the Unity editor's build callbacks and AssetDatabase; Unity is not on these machines.
using System;
using System.IO;

namespace UnityEditor
{
    public static class AssetDatabase
    {
        // There is no editor here to import the library into.
        public static void ImportAsset(string path)
        {
        }

        public static void DeleteAsset(string path) => File.Delete(path);
    }
}

namespace UnityEditor.Build
{
    public interface IOrderedCallback
    {
        int callbackOrder { get; }
    }

    public interface IPreprocessBuildWithReport : IOrderedCallback
    {
        void OnPreprocessBuild(Reporting.BuildReport report);
    }

    public interface IPostprocessBuildWithReport : IOrderedCallback
    {
        void OnPostprocessBuild(Reporting.BuildReport report);
    }

    public class BuildFailedException : Exception
    {
        public BuildFailedException(string message) : base(message)
        {
        }
    }
}

namespace UnityEditor.Build.Reporting
{
    public class BuildReport
    {
    }
}

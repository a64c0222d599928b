// Plays the editor's part in a Unity project's folder, with the compiled scripts named on the command
// line loaded.
using System;
using System.IO;
using System.Reflection;
using Sellerix.ByteParser.IL2CppStubGenerator.PreprocessBuild;
using UnityEditor.Build;
using UnityEditor.Build.Reporting;

foreach (var path in args)
    Assembly.LoadFrom(path);
var generator = new PrebuildIl2CppStubsGenerator();
try
{
    generator.OnPreprocessBuild(new BuildReport());
}
catch (BuildFailedException e)
{
    Console.Error.WriteLine("Build failed: " + e.Message);
    return 1;
}

Console.WriteLine("Player built with: " + string.Join(", ", Directory.GetFiles("Assets")));
generator.OnPostprocessBuild(new BuildReport());
return 0;

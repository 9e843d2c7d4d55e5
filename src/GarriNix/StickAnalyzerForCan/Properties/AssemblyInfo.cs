using System.Reflection;
using System.Runtime.InteropServices;

[assembly: AssemblyTitle("Stick Analyzer for CAN")]
[assembly: AssemblyProduct("Stick Analyzer for CAN")]
[assembly: AssemblyCopyright("Copyright (C) GarriNix")]
[assembly: ComVisible(false)]
[assembly: AssemblyVersion("1.0.0.0")]
[assembly: AssemblyFileVersion("1.0.0.0")]
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("StickAnalyzerForCan.Tests")]

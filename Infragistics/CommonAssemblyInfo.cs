using System.Reflection;
using System.Runtime.CompilerServices;

[assembly: AssemblyVersion("8.1.20081.2058")]

// Stands in for Mono.Android's Java bridge (Java.Lang, Java.Interop, Android.Runtime): on this
// machine there is no Java side, so the bridge types are plain .NET types.
using System;

namespace Java.Lang
{
    public class Object : IDisposable
    {
        public void Dispose()
        {
        }
    }

    public sealed class Class : Object
    {
        public Type Type { get; private set; }

        public static Class FromType(Type type) => new Class { Type = type };
    }
}

namespace Java.Interop
{
    /// <summary>Makes a method callable from Java (here: from test tooling) under the given name.</summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class ExportAttribute : Attribute
    {
        public ExportAttribute(string name) => Name = name;

        public string Name { get; }
    }
}

namespace Android.Runtime
{
    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
    public sealed class GeneratedEnumAttribute : Attribute
    {
    }

    public static class ResourceIdManager
    {
        /// <summary>Android rewrites library resource ids here; the stand-in's ids are already final.</summary>
        public static void UpdateIdValues()
        {
        }
    }
}

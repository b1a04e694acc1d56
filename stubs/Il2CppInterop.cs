// Stand-in for the Il2CppInterop library (Il2CppInterop.Common and Il2CppInterop.Runtime), which
// no registry here serves. It holds only the members that the proxies in src/ call, written from
// those calls. The il2cpp_* exports that the library takes from the game's runtime are in
// NativeRuntime.cs.
using System;
using GameRuntime;
using Il2CppInterop.Runtime.InteropTypes;

namespace Il2CppInterop.Common.Attributes
{
    /// <summary>How many callers a method has in the game; metadata only.</summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Constructor)]
    public sealed class CallerCountAttribute : Attribute
    {
        public CallerCountAttribute(int count)
        {
        }
    }

    /// <summary>Where a method's references stand in the game's code; metadata only.</summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Constructor)]
    public sealed class CachedScanResultsAttribute : Attribute
    {
        public int RefRangeStart, RefRangeEnd, XrefRangeStart, XrefRangeEnd;

        public long MetadataInitTokenRva, MetadataInitFlagRva;
    }
}

namespace Il2CppInterop.Runtime.InteropTypes
{
    /// <summary>Base of every proxy: the native object that it wraps.</summary>
    public class Il2CppObjectBase
    {
        public Il2CppObjectBase(IntPtr pointer)
        {
            this.pointer = pointer;
        }

        internal readonly IntPtr pointer;
    }
}

namespace Il2CppInterop.Runtime.InteropTypes.Arrays
{
    // The proxies import this namespace and use nothing in it; this type only makes it exist.
    internal static class Namespace
    {
    }
}

namespace Il2CppInterop.Runtime
{
    /// <summary>The native class of the proxy type T, stored by the proxy's static constructor.</summary>
    public static class Il2CppClassPointerStore<T>
    {
        public static IntPtr NativeClassPtr;
    }

    /// <summary>A native exception, rethrown in managed code with its message.</summary>
    public class Il2CppException : Exception
    {
        public Il2CppException(IntPtr exception) : base(NativeRuntime.MessageOf(exception))
        {
        }

        public static void RaiseExceptionIfNecessary(IntPtr returnedException)
        {
            if (returnedException != IntPtr.Zero)
            {
                throw new Il2CppException(returnedException);
            }
        }
    }

    public static partial class IL2CPP
    {
        public static IntPtr Il2CppObjectBaseToPtr(Il2CppObjectBase obj)
        {
            return obj?.pointer ?? IntPtr.Zero;
        }

        public static IntPtr Il2CppObjectBaseToPtrNotNull(Il2CppObjectBase obj)
        {
            IntPtr pointer = Il2CppObjectBaseToPtr(obj);
            if (pointer == IntPtr.Zero)
            {
                throw new NullReferenceException();
            }
            return pointer;
        }

        public static IntPtr GetIl2CppClass(string assemblyName, string namespaceName, string className)
        {
            return NativeRuntime.FindClass(assemblyName, namespaceName, className);
        }

        public static IntPtr GetIl2CppField(IntPtr clazz, string fieldName)
        {
            return NativeHandle.From<NativeClass>(clazz).Fields.Find(field => field.Name == fieldName)?.Pointer ?? IntPtr.Zero;
        }

        public static IntPtr GetIl2CppMethodByToken(IntPtr clazz, int token)
        {
            return NativeHandle.From<NativeClass>(clazz).Methods.Find(method => method.Token == token)?.Pointer ?? IntPtr.Zero;
        }
    }
}

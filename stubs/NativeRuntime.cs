// Stand-in for the game's native IL2CPP runtime, an engine that is not rebuilt here. It holds
// images of classes (a parent, fields each at its own offset, methods each with a token and a
// body), makes an object as zeroed unmanaged memory of its class's size with the class at the
// start, and serves the il2cpp_* exports that the proxies call. From its start it serves the image
// ST.Cameras.Installer.dll with the five installer classes, and a class for each type their fields
// hold. Those classes' native methods only record each call in NativeRuntime.Calls: the game's
// binding logic is not rebuilt. Host code can define further classes with DefineClass.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using GameRuntime;

namespace GameRuntime
{
    /// <summary>A runtime structure that is handed out as a pointer and found again from it.</summary>
    public abstract class NativeHandle
    {
        protected NativeHandle()
        {
            Pointer = GCHandle.ToIntPtr(GCHandle.Alloc(this));
        }

        public IntPtr Pointer { get; }

        public static T From<T>(IntPtr pointer) where T : NativeHandle
        {
            return (T)GCHandle.FromIntPtr(pointer).Target;
        }
    }

    public sealed class NativeField : NativeHandle
    {
        public string Name;

        public int Offset;
    }

    public sealed class NativeMethod : NativeHandle
    {
        public string Name;

        public int Token;

        public Action<IntPtr> Body;
    }

    public sealed class NativeClass : NativeHandle
    {
        public NativeClass(string name, NativeClass parent, (string Name, int Size)[] fields, (string Name, int Token, Action<IntPtr> Body)[] methods)
        {
            Parent = parent;
            // An object starts with its class; a subclass's fields follow its parent's.
            Size = parent?.Size ?? IntPtr.Size;
            foreach ((string fieldName, int size) in fields)
            {
                Size = (Size + size - 1) / size * size;
                Fields.Add(new NativeField { Name = fieldName, Offset = Size });
                Size += size;
            }
            foreach ((string methodName, int token, Action<IntPtr> body) in methods)
            {
                Methods.Add(new NativeMethod { Name = methodName, Token = token, Body = body ?? (obj => NativeRuntime.Calls.Enqueue((name, methodName, obj))) });
            }
        }

        public readonly NativeClass Parent;

        public readonly int Size;

        public readonly List<NativeField> Fields = new List<NativeField>();

        public readonly List<NativeMethod> Methods = new List<NativeMethod>();
    }

    public static class NativeRuntime
    {
        /// <summary>Each call of a method defined with no body of its own: class, method, object.</summary>
        public static readonly ConcurrentQueue<(string Class, string Method, IntPtr Object)> Calls = new ConcurrentQueue<(string Class, string Method, IntPtr Object)>();

        private static readonly ConcurrentDictionary<(string, string, string), IntPtr> classes = new ConcurrentDictionary<(string, string, string), IntPtr>();

        static NativeRuntime()
        {
            // The types the installers' fields hold, each in an image named after its namespace.
            foreach ((string namespaceName, string name) in new[] { ("ST.Cameras.Components", "CameraController"), ("Revertan.FungusExtensions.Cinemachine", "VirtualCameraManager"), ("UnityEngine", "Camera"), ("ST.Cameras.Components", "ProjectionMatrixConverter"), ("Cinemachine", "CinemachineBrain") })
            {
                DefineClass(namespaceName + ".dll", namespaceName, name, IntPtr.Zero, new (string, int)[0]);
            }
            const string image = "ST.Cameras.Installer.dll", installers = "ST.Cameras.Installer";
            DefineClass(image, installers, "BaseCameraProjectInstaller", IntPtr.Zero, new (string, int)[0], ("InstallBindings", 100663297, null), (".ctor", 100663298, null));
            DefineClass(image, installers, "CameraInstaller", IntPtr.Zero, new[] { ("cameraController", IntPtr.Size), ("_defaultVirtualCameraManager", IntPtr.Size) }, ("InstallBindings", 100663299, null), (".ctor", 100663300, null));
            DefineClass(image, installers, "CinemachineBindingInstaller", IntPtr.Zero, new (string, int)[0], ("InstallBindings", 100663301, null), (".ctor", 100663302, null));
            DefineClass(image, installers, "FinishAttackStagingInstaller", IntPtr.Zero, new (string, int)[0], ("InstallBindings", 100663303, null), (".ctor", 100663304, null));
            DefineClass(image, installers, "MainCameraInstaller", IntPtr.Zero, new[] { ("mainCamera", IntPtr.Size), ("projectionMatrixConverter", IntPtr.Size), ("_cinemachineBrain", IntPtr.Size), ("pixelPerUnit", sizeof(int)) }, ("InstallBindings", 100663305, null), (".ctor", 100663306, null));
        }

        /// <summary>
        /// Defines a class in an image and returns it. Fields are laid out in order after the
        /// parent's; a method with no body records its calls in Calls.
        /// </summary>
        public static IntPtr DefineClass(string image, string namespaceName, string name, IntPtr parent, (string Name, int Size)[] fields, params (string Name, int Token, Action<IntPtr> Body)[] methods)
        {
            IntPtr klass = new NativeClass(name, parent == IntPtr.Zero ? null : NativeHandle.From<NativeClass>(parent), fields, methods).Pointer;
            classes[(image, namespaceName, name)] = klass;
            return klass;
        }

        public static IntPtr FindClass(string image, string namespaceName, string name)
        {
            return classes.TryGetValue((image, namespaceName, name), out IntPtr klass) ? klass : IntPtr.Zero;
        }

        /// <summary>The message of an exception that il2cpp_runtime_invoke handed back.</summary>
        public static string MessageOf(IntPtr exception)
        {
            return ((Exception)GCHandle.FromIntPtr(exception).Target).Message;
        }
    }
}

namespace Il2CppInterop.Runtime
{
    /// <summary>The runtime's exports, which the real library imports from the game.</summary>
    public static unsafe partial class IL2CPP
    {
        public static IntPtr il2cpp_object_new(IntPtr klass)
        {
            IntPtr obj = (IntPtr)NativeMemory.AllocZeroed((nuint)NativeHandle.From<NativeClass>(klass).Size);
            *(IntPtr*)obj = klass;
            return obj;
        }

        public static void il2cpp_runtime_class_init(IntPtr klass)
        {
            // The stand-in's classes have no static constructors to run.
        }

        public static uint il2cpp_field_get_offset(IntPtr field)
        {
            return (uint)NativeHandle.From<NativeField>(field).Offset;
        }

        public static IntPtr il2cpp_object_get_virtual_method(IntPtr obj, IntPtr method)
        {
            string name = NativeHandle.From<NativeMethod>(method).Name;
            for (NativeClass klass = NativeHandle.From<NativeClass>(*(IntPtr*)obj); klass != null; klass = klass.Parent)
            {
                NativeMethod found = klass.Methods.Find(candidate => candidate.Name == name);
                if (found != null)
                {
                    return found.Pointer;
                }
            }
            return method;
        }

        public static IntPtr il2cpp_runtime_invoke(IntPtr method, IntPtr obj, void** param, ref IntPtr exc)
        {
            try
            {
                NativeHandle.From<NativeMethod>(method).Body(obj);
            }
            catch (Exception exception)
            {
                exc = GCHandle.ToIntPtr(GCHandle.Alloc(exception));
            }
            return IntPtr.Zero;
        }

        public static void il2cpp_gc_wbarrier_set_field(IntPtr obj, IntPtr targetAddress, IntPtr value)
        {
            *(IntPtr*)targetAddress = value;
        }
    }
}

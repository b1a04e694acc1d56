/*
 * Wraps a native installer that derives from the plain Zenject Installer base rather than
 * MonoInstaller, so it is not a Unity component like the other installers here. Its constructor
 * and InstallBindings both forward to native methods. The pointers for those methods are resolved
 * once in the static constructor and read on every call after that.
 */
using Il2CppInterop.Common.Attributes;
using Il2CppInterop.Runtime.InteropTypes.Arrays;
using Zenject;
using UnityEngine;
using System;
using Il2CppInterop.Runtime;

namespace ST.Cameras.Installer
{
    public class CinemachineBindingInstaller : Zenject.Installer<CinemachineBindingInstaller>
    {
        [CallerCount(0)]
        [CachedScanResults(RefRangeStart = 0, RefRangeEnd = 0, XrefRangeStart = 906246, XrefRangeEnd = 906254, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
        public unsafe override void InstallBindings()
        {
            // The return value is unused; the call only confirms that this wrapper refers to a
            // native object.
            IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
            IntPtr exception = default(IntPtr);
            // Looking up the virtual method on the instance lets a native override further down
            // the hierarchy take effect. The argument list is null because the method takes no
            // parameters.
            IL2CPP.il2cpp_runtime_invoke(IL2CPP.il2cpp_object_get_virtual_method(IL2CPP.Il2CppObjectBaseToPtr(this), CinemachineBindingInstaller.NativeMethodInfoPtr_InstallBindings_Public_Virtual_Void_0), IL2CPP.Il2CppObjectBaseToPtrNotNull(this), null, ref exception);
            // Rethrows any exception the native call recorded.
            Il2CppException.RaiseExceptionIfNecessary(exception);
        }

        [CallerCount(0)]
        [CachedScanResults(RefRangeStart = 0, RefRangeEnd = 0, XrefRangeStart = 906254, XrefRangeEnd = 906257, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
        public unsafe CinemachineBindingInstaller() : this(IL2CPP.il2cpp_object_new(Il2CppClassPointerStore<CinemachineBindingInstaller>.NativeClassPtr))
        {
            IntPtr exception = default(IntPtr);
            // The native constructor runs on the object the initializer just allocated, after the
            // managed wrapper exists.
            IL2CPP.il2cpp_runtime_invoke(CinemachineBindingInstaller.NativeMethodInfoPtr__ctor_Public_Void_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), null, ref exception);
            Il2CppException.RaiseExceptionIfNecessary(exception);
        }

        static CinemachineBindingInstaller()
        {
            // The class is found by assembly file, namespace and type name, and every lookup below
            // is made against that class pointer.
            Il2CppClassPointerStore<CinemachineBindingInstaller>.NativeClassPtr = IL2CPP.GetIl2CppClass("ST.Cameras.Installer.dll", "ST.Cameras.Installer", "CinemachineBindingInstaller");
            IL2CPP.il2cpp_runtime_class_init(Il2CppClassPointerStore<CinemachineBindingInstaller>.NativeClassPtr);
            CinemachineBindingInstaller.NativeMethodInfoPtr_InstallBindings_Public_Virtual_Void_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<CinemachineBindingInstaller>.NativeClassPtr, 100663301);
            CinemachineBindingInstaller.NativeMethodInfoPtr__ctor_Public_Void_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<CinemachineBindingInstaller>.NativeClassPtr, 100663302);
        }

        /// <summary>
        /// For an existing native object: it is wrapped as is, without being constructed again.
        /// </summary>
        public CinemachineBindingInstaller(IntPtr pointer) : base(pointer)
        {
        }

        private static readonly IntPtr NativeMethodInfoPtr_InstallBindings_Public_Virtual_Void_0;

        private static readonly IntPtr NativeMethodInfoPtr__ctor_Public_Void_0;
    }
}

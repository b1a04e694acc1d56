/*
 * Exposes a native camera installer to managed code. Nothing runs in managed code: each call is
 * forwarded to the IL2CPP runtime. The static constructor finds the native class and its two
 * method pointers once, before any instance is used. Both the parameterless constructor and
 * InstallBindings depend on those cached pointers, so they only work after that lookup has run.
 */
using Il2CppInterop.Common.Attributes;
using Il2CppInterop.Runtime.InteropTypes.Arrays;
using Zenject;
using UnityEngine;
using System;
using Il2CppInterop.Runtime;

namespace ST.Cameras.Installer
{
    public class BaseCameraProjectInstaller : MonoInstaller
    {
        [CallerCount(0)]
        [CachedScanResults(RefRangeStart = 0, RefRangeEnd = 0, XrefRangeStart = 906178, XrefRangeEnd = 906205, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
        public unsafe override void InstallBindings()
        {
            // The returned pointer is thrown away. The call is kept only for its check that this
            // wrapper has a native object behind it.
            IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
            IntPtr exception = default(IntPtr);
            // The method is looked up on the object's own runtime class, so a native override in a
            // subclass is the one that runs. Null is passed as the argument list because
            // InstallBindings takes no parameters.
            IL2CPP.il2cpp_runtime_invoke(IL2CPP.il2cpp_object_get_virtual_method(IL2CPP.Il2CppObjectBaseToPtr(this), BaseCameraProjectInstaller.NativeMethodInfoPtr_InstallBindings_Public_Virtual_Void_0), IL2CPP.Il2CppObjectBaseToPtrNotNull(this), null, ref exception);
            // A native exception that the call hands back is rethrown here as a managed one.
            Il2CppException.RaiseExceptionIfNecessary(exception);
        }

        [CallerCount(12)]
        [CachedScanResults(RefRangeStart = 75368, RefRangeEnd = 75380, XrefRangeStart = 75368, XrefRangeEnd = 75380, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
        public unsafe BaseCameraProjectInstaller() : this(IL2CPP.il2cpp_object_new(Il2CppClassPointerStore<BaseCameraProjectInstaller>.NativeClassPtr))
        {
            IntPtr exception = default(IntPtr);
            IL2CPP.il2cpp_runtime_invoke(BaseCameraProjectInstaller.NativeMethodInfoPtr__ctor_Public_Void_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), null, ref exception);
            Il2CppException.RaiseExceptionIfNecessary(exception);
        }

        static BaseCameraProjectInstaller()
        {
            Il2CppClassPointerStore<BaseCameraProjectInstaller>.NativeClassPtr = IL2CPP.GetIl2CppClass("ST.Cameras.Installer.dll", "ST.Cameras.Installer", "BaseCameraProjectInstaller");
            // Class initialisation runs before the method lookups below, so the native type is set
            // up before anything is resolved against it.
            IL2CPP.il2cpp_runtime_class_init(Il2CppClassPointerStore<BaseCameraProjectInstaller>.NativeClassPtr);
            BaseCameraProjectInstaller.NativeMethodInfoPtr_InstallBindings_Public_Virtual_Void_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<BaseCameraProjectInstaller>.NativeClassPtr, 100663297);
            BaseCameraProjectInstaller.NativeMethodInfoPtr__ctor_Public_Void_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<BaseCameraProjectInstaller>.NativeClassPtr, 100663298);
        }

        /// <summary>
        /// Wraps a native object that already exists; its native constructor is not run again.
        /// </summary>
        public BaseCameraProjectInstaller(IntPtr pointer) : base(pointer)
        {
        }

        private static readonly IntPtr NativeMethodInfoPtr_InstallBindings_Public_Virtual_Void_0;

        private static readonly IntPtr NativeMethodInfoPtr__ctor_Public_Void_0;
    }
}

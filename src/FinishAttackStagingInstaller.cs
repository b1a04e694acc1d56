/*
 * Gives managed code a handle on a native installer component, with no managed logic of its own.
 * Its static constructor resolves the class and the pointers for its two methods. The constructor
 * and InstallBindings then invoke those pointers through the runtime and raise any native
 * exception as a managed one. The type has no fields of its own, so its only state is those two
 * cached pointers.
 */
using Il2CppInterop.Common.Attributes;
using Il2CppInterop.Runtime.InteropTypes.Arrays;
using Zenject;
using UnityEngine;
using System;
using Il2CppInterop.Runtime;

namespace ST.Cameras.Installer
{
    public class FinishAttackStagingInstaller : MonoInstaller
    {
        [CallerCount(0)]
        [CachedScanResults(RefRangeStart = 0, RefRangeEnd = 0, XrefRangeStart = 906257, XrefRangeEnd = 906260, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
        public unsafe override void InstallBindings()
        {
            // Only the null check matters here; the pointer it returns is not used.
            IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
            IntPtr exception = default(IntPtr);
            // The method is resolved on the instance's runtime class, so native subclasses get
            // their own InstallBindings.
            IL2CPP.il2cpp_runtime_invoke(IL2CPP.il2cpp_object_get_virtual_method(IL2CPP.Il2CppObjectBaseToPtr(this), FinishAttackStagingInstaller.NativeMethodInfoPtr_InstallBindings_Public_Virtual_Void_0), IL2CPP.Il2CppObjectBaseToPtrNotNull(this), null, ref exception);
            // Turns a native exception reported by the call into a managed throw.
            Il2CppException.RaiseExceptionIfNecessary(exception);
        }

        [CallerCount(12)]
        [CachedScanResults(RefRangeStart = 75368, RefRangeEnd = 75380, XrefRangeStart = 75368, XrefRangeEnd = 75380, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
        public unsafe FinishAttackStagingInstaller() : this(IL2CPP.il2cpp_object_new(Il2CppClassPointerStore<FinishAttackStagingInstaller>.NativeClassPtr))
        {
            IntPtr exception = default(IntPtr);
            IL2CPP.il2cpp_runtime_invoke(FinishAttackStagingInstaller.NativeMethodInfoPtr__ctor_Public_Void_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), null, ref exception);
            Il2CppException.RaiseExceptionIfNecessary(exception);
        }

        static FinishAttackStagingInstaller()
        {
            Il2CppClassPointerStore<FinishAttackStagingInstaller>.NativeClassPtr = IL2CPP.GetIl2CppClass("ST.Cameras.Installer.dll", "ST.Cameras.Installer", "FinishAttackStagingInstaller");
            // Must come before the method lookups so the native class is initialised when they are
            // resolved.
            IL2CPP.il2cpp_runtime_class_init(Il2CppClassPointerStore<FinishAttackStagingInstaller>.NativeClassPtr);
            FinishAttackStagingInstaller.NativeMethodInfoPtr_InstallBindings_Public_Virtual_Void_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<FinishAttackStagingInstaller>.NativeClassPtr, 100663303);
            FinishAttackStagingInstaller.NativeMethodInfoPtr__ctor_Public_Void_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<FinishAttackStagingInstaller>.NativeClassPtr, 100663304);
        }

        /// <summary>
        /// Wraps an already existing native object; no native constructor call is made.
        /// </summary>
        public FinishAttackStagingInstaller(IntPtr pointer) : base(pointer)
        {
        }

        private static readonly IntPtr NativeMethodInfoPtr_InstallBindings_Public_Virtual_Void_0;

        private static readonly IntPtr NativeMethodInfoPtr__ctor_Public_Void_0;
    }
}

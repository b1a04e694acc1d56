/*
 * Wraps a native installer that holds two object references, a camera controller and a virtual
 * camera manager, and forwards InstallBindings and construction to native methods. The static
 * constructor resolves the class, both field descriptors and both method pointers. The properties
 * then use those descriptors to read and write the references directly in the native object's
 * memory. No copy is kept on the managed side, so every property read returns whatever the native
 * object holds at that moment.
 */
using Il2CppInterop.Common.Attributes;
using Il2CppInterop.Runtime.InteropTypes.Arrays;
using ST.Cameras.Components;
using Revertan.FungusExtensions.Cinemachine;
using Zenject;
using UnityEngine;
using System;
using Il2CppInterop.Runtime;

namespace ST.Cameras.Installer
{
    public class CameraInstaller : MonoInstaller<CameraInstaller>
    {
        [CallerCount(0)]
        [CachedScanResults(RefRangeStart = 0, RefRangeEnd = 0, XrefRangeStart = 906205, XrefRangeEnd = 906243, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
        public unsafe override void InstallBindings()
        {
            IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
            IntPtr exception = default(IntPtr);
            // Dispatch uses the object's actual runtime class, so the override that applies to
            // this particular instance is the one invoked.
            IL2CPP.il2cpp_runtime_invoke(IL2CPP.il2cpp_object_get_virtual_method(IL2CPP.Il2CppObjectBaseToPtr(this), CameraInstaller.NativeMethodInfoPtr_InstallBindings_Public_Virtual_Void_0), IL2CPP.Il2CppObjectBaseToPtrNotNull(this), null, ref exception);
            Il2CppException.RaiseExceptionIfNecessary(exception);
        }

        [CallerCount(0)]
        [CachedScanResults(RefRangeStart = 0, RefRangeEnd = 0, XrefRangeStart = 906243, XrefRangeEnd = 906246, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
        public unsafe CameraInstaller() : this(IL2CPP.il2cpp_object_new(Il2CppClassPointerStore<CameraInstaller>.NativeClassPtr))
        {
            IntPtr exception = default(IntPtr);
            IL2CPP.il2cpp_runtime_invoke(CameraInstaller.NativeMethodInfoPtr__ctor_Public_Void_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), null, ref exception);
            Il2CppException.RaiseExceptionIfNecessary(exception);
        }

        static CameraInstaller()
        {
            Il2CppClassPointerStore<CameraInstaller>.NativeClassPtr = IL2CPP.GetIl2CppClass("ST.Cameras.Installer.dll", "ST.Cameras.Installer", "CameraInstaller");
            IL2CPP.il2cpp_runtime_class_init(Il2CppClassPointerStore<CameraInstaller>.NativeClassPtr);
            // Fields are found by name here, but their offsets are fetched again on every property
            // access rather than cached.
            CameraInstaller.NativeFieldInfoPtr_cameraController = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<CameraInstaller>.NativeClassPtr, "cameraController");
            CameraInstaller.NativeFieldInfoPtr__defaultVirtualCameraManager = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<CameraInstaller>.NativeClassPtr, "_defaultVirtualCameraManager");
            CameraInstaller.NativeMethodInfoPtr_InstallBindings_Public_Virtual_Void_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<CameraInstaller>.NativeClassPtr, 100663299);
            CameraInstaller.NativeMethodInfoPtr__ctor_Public_Void_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<CameraInstaller>.NativeClassPtr, 100663300);
        }

        public CameraInstaller(IntPtr pointer) : base(pointer)
        {
        }

        public unsafe CameraController cameraController
        {
            get
            {
                // The field's address is the object's start plus the field offset. For example, an
                // object starting at byte 4096 with an offset of 24 is read at byte 4120, where
                // the stored reference sits.
                IntPtr fieldAddress = (IntPtr)((byte*)IL2CPP.Il2CppObjectBaseToPtrNotNull(this) + IL2CPP.il2cpp_field_get_offset(CameraInstaller.NativeFieldInfoPtr_cameraController));
                IntPtr storedPointer = *(IntPtr*)fieldAddress;
                CameraController result;
                // A zero pointer means the field holds nothing, and the getter reports that as
                // null instead of wrapping it.
                if (storedPointer == IntPtr.Zero)
                {
                    result = null;
                }
                else
                {
                    // A new wrapper is built on every read. Two reads of the same field therefore
                    // give different managed objects over one native object, so reference equality
                    // between them does not hold.
                    result = new CameraController(storedPointer);
                }
                return result;
            }
            set
            {
                IntPtr nativeObject = IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
                // The store goes through the GC write barrier so the collector sees the new
                // reference. A null value is written as a zero pointer.
                IL2CPP.il2cpp_gc_wbarrier_set_field(nativeObject, (IntPtr)((byte*)nativeObject + IL2CPP.il2cpp_field_get_offset(CameraInstaller.NativeFieldInfoPtr_cameraController)), IL2CPP.Il2CppObjectBaseToPtr(value));
            }
        }

        public unsafe VirtualCameraManager _defaultVirtualCameraManager
        {
            get
            {
                IntPtr fieldAddress = (IntPtr)((byte*)IL2CPP.Il2CppObjectBaseToPtrNotNull(this) + IL2CPP.il2cpp_field_get_offset(CameraInstaller.NativeFieldInfoPtr__defaultVirtualCameraManager));
                IntPtr storedPointer = *(IntPtr*)fieldAddress;
                VirtualCameraManager result;
                if (storedPointer == IntPtr.Zero)
                {
                    result = null;
                }
                else
                {
                    // Same pattern as cameraController: each read builds a new wrapper over the
                    // stored pointer.
                    result = new VirtualCameraManager(storedPointer);
                }
                return result;
            }
            set
            {
                IntPtr nativeObject = IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
                // The setter takes the offset from the same descriptor as the getter, so both
                // touch the same native slot.
                IL2CPP.il2cpp_gc_wbarrier_set_field(nativeObject, (IntPtr)((byte*)nativeObject + IL2CPP.il2cpp_field_get_offset(CameraInstaller.NativeFieldInfoPtr__defaultVirtualCameraManager)), IL2CPP.Il2CppObjectBaseToPtr(value));
            }
        }

        /// <summary>
        /// Assigned only by the static constructor; both cameraController accessors rely on it
        /// being set first.
        /// </summary>
        private static readonly IntPtr NativeFieldInfoPtr_cameraController;

        private static readonly IntPtr NativeFieldInfoPtr__defaultVirtualCameraManager;

        private static readonly IntPtr NativeMethodInfoPtr_InstallBindings_Public_Virtual_Void_0;

        private static readonly IntPtr NativeMethodInfoPtr__ctor_Public_Void_0;
    }
}

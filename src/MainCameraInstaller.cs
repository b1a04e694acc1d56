/*
 * Wraps a native installer that holds a Unity camera, a projection matrix converter, a Cinemachine
 * brain and an integer pixels-per-unit value. It forwards construction and InstallBindings to
 * native methods. The static constructor resolves the class, four field descriptors and two method
 * pointers, and every property and call depends on them. The three reference properties read and
 * write pointers through the GC write barrier, while pixelPerUnit is a plain four-byte integer
 * read and written in place.
 */
using Il2CppInterop.Common.Attributes;
using Il2CppInterop.Runtime.InteropTypes.Arrays;
using ST.Cameras.Components;
using Cinemachine;
using Zenject;
using UnityEngine;
using System;
using Il2CppInterop.Runtime;

namespace ST.Cameras.Installer
{
	public class MainCameraInstaller : MonoInstaller
	{
		[CallerCount(0)]
		[CachedScanResults(RefRangeStart = 0, RefRangeEnd = 0, XrefRangeStart = 906260, XrefRangeEnd = 906332, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
		public unsafe override void InstallBindings()
		{
			// Its result is discarded; the call is there only to check that the wrapper refers to
			// a native object.
			IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
			IntPtr exception = default(IntPtr);
			// Virtual lookup on the instance lets a subclass's native override run. Null stands
			// for the empty argument list.
			IL2CPP.il2cpp_runtime_invoke(IL2CPP.il2cpp_object_get_virtual_method(IL2CPP.Il2CppObjectBaseToPtr(this), MainCameraInstaller.NativeMethodInfoPtr_InstallBindings_Public_Virtual_Void_0), IL2CPP.Il2CppObjectBaseToPtrNotNull(this), null, ref exception);
			Il2CppException.RaiseExceptionIfNecessary(exception);
		}

		[CallerCount(0)]
		[CachedScanResults(RefRangeStart = 0, RefRangeEnd = 0, XrefRangeStart = 906332, XrefRangeEnd = 906333, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
		public unsafe MainCameraInstaller() : this(IL2CPP.il2cpp_object_new(Il2CppClassPointerStore<MainCameraInstaller>.NativeClassPtr))
		{
			IntPtr exception = default(IntPtr);
			IL2CPP.il2cpp_runtime_invoke(MainCameraInstaller.NativeMethodInfoPtr__ctor_Public_Void_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), null, ref exception);
			Il2CppException.RaiseExceptionIfNecessary(exception);
		}

		static MainCameraInstaller()
		{
			Il2CppClassPointerStore<MainCameraInstaller>.NativeClassPtr = IL2CPP.GetIl2CppClass("ST.Cameras.Installer.dll", "ST.Cameras.Installer", "MainCameraInstaller");
			IL2CPP.il2cpp_runtime_class_init(Il2CppClassPointerStore<MainCameraInstaller>.NativeClassPtr);
			// Each field descriptor is looked up by its native name and used by the property of
			// the same name. Offsets are fetched again on every access.
			MainCameraInstaller.NativeFieldInfoPtr_mainCamera = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<MainCameraInstaller>.NativeClassPtr, "mainCamera");
			MainCameraInstaller.NativeFieldInfoPtr_projectionMatrixConverter = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<MainCameraInstaller>.NativeClassPtr, "projectionMatrixConverter");
			MainCameraInstaller.NativeFieldInfoPtr__cinemachineBrain = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<MainCameraInstaller>.NativeClassPtr, "_cinemachineBrain");
			MainCameraInstaller.NativeFieldInfoPtr_pixelPerUnit = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<MainCameraInstaller>.NativeClassPtr, "pixelPerUnit");
			MainCameraInstaller.NativeMethodInfoPtr_InstallBindings_Public_Virtual_Void_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<MainCameraInstaller>.NativeClassPtr, 100663305);
			MainCameraInstaller.NativeMethodInfoPtr__ctor_Public_Void_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<MainCameraInstaller>.NativeClassPtr, 100663306);
		}

		/// <summary>
		/// Adopts an existing native object without running its constructor.
		/// </summary>
		public MainCameraInstaller(IntPtr pointer) : base(pointer)
		{
		}

		public unsafe Camera mainCamera
		{
			get
			{
				// Address is the object start plus the field offset. For example, at byte 8192
				// with an offset of 32, the camera reference is read from byte 8224.
				IntPtr fieldAddress = (IntPtr)((byte*)IL2CPP.Il2CppObjectBaseToPtrNotNull(this) + IL2CPP.il2cpp_field_get_offset(MainCameraInstaller.NativeFieldInfoPtr_mainCamera));
				IntPtr storedPointer = *(IntPtr*)fieldAddress;
				Camera result;
				// A stored zero means no camera is assigned, and the getter returns null for it.
				if (storedPointer == IntPtr.Zero)
				{
					result = null;
				}
				else
				{
					// Each read wraps the pointer in a new Camera, so two reads compare unequal by
					// reference even when they point at the same native camera.
					result = new Camera(storedPointer);
				}
				return result;
			}
			set
			{
				IntPtr nativeObject = IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
				// Written through the write barrier so the GC tracks the new reference. A null
				// value is stored as zero.
				IL2CPP.il2cpp_gc_wbarrier_set_field(nativeObject, (IntPtr)((byte*)nativeObject + IL2CPP.il2cpp_field_get_offset(MainCameraInstaller.NativeFieldInfoPtr_mainCamera)), IL2CPP.Il2CppObjectBaseToPtr(value));
			}
		}

		public unsafe ProjectionMatrixConverter projectionMatrixConverter
		{
			get
			{
				IntPtr fieldAddress = (IntPtr)((byte*)IL2CPP.Il2CppObjectBaseToPtrNotNull(this) + IL2CPP.il2cpp_field_get_offset(MainCameraInstaller.NativeFieldInfoPtr_projectionMatrixConverter));
				IntPtr storedPointer = *(IntPtr*)fieldAddress;
				ProjectionMatrixConverter result;
				if (storedPointer == IntPtr.Zero)
				{
					result = null;
				}
				else
				{
					// A new converter wrapper is created on every read of a non-zero pointer.
					result = new ProjectionMatrixConverter(storedPointer);
				}
				return result;
			}
			set
			{
				IntPtr nativeObject = IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
				IL2CPP.il2cpp_gc_wbarrier_set_field(nativeObject, (IntPtr)((byte*)nativeObject + IL2CPP.il2cpp_field_get_offset(MainCameraInstaller.NativeFieldInfoPtr_projectionMatrixConverter)), IL2CPP.Il2CppObjectBaseToPtr(value));
			}
		}

		public unsafe CinemachineBrain _cinemachineBrain
		{
			get
			{
				IntPtr fieldAddress = (IntPtr)((byte*)IL2CPP.Il2CppObjectBaseToPtrNotNull(this) + IL2CPP.il2cpp_field_get_offset(MainCameraInstaller.NativeFieldInfoPtr__cinemachineBrain));
				IntPtr storedPointer = *(IntPtr*)fieldAddress;
				CinemachineBrain result;
				if (storedPointer == IntPtr.Zero)
				{
					result = null;
				}
				else
				{
					// Like the other reference fields, the brain is wrapped afresh each time it is
					// read.
					result = new CinemachineBrain(storedPointer);
				}
				return result;
			}
			set
			{
				IntPtr nativeObject = IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
				// Uses the same descriptor and offset as the getter, so reads see exactly what
				// this writes.
				IL2CPP.il2cpp_gc_wbarrier_set_field(nativeObject, (IntPtr)((byte*)nativeObject + IL2CPP.il2cpp_field_get_offset(MainCameraInstaller.NativeFieldInfoPtr__cinemachineBrain)), IL2CPP.Il2CppObjectBaseToPtr(value));
			}
		}

		public unsafe int pixelPerUnit
		{
			get
			{
				IntPtr fieldAddress = (IntPtr)((byte*)IL2CPP.Il2CppObjectBaseToPtrNotNull(this) + IL2CPP.il2cpp_field_get_offset(MainCameraInstaller.NativeFieldInfoPtr_pixelPerUnit));
				// Reads four bytes at the field address as an int. No null check is needed because
				// a value type is stored inline.
				return *(int*)fieldAddress;
			}
			// The value is written straight into native memory with no write barrier, because an
			// int holds no object reference for the GC to track.
			set
			{
				*(int*)((byte*)IL2CPP.Il2CppObjectBaseToPtrNotNull(this) + IL2CPP.il2cpp_field_get_offset(MainCameraInstaller.NativeFieldInfoPtr_pixelPerUnit)) = value;
			}
		}

		private static readonly IntPtr NativeFieldInfoPtr_mainCamera;

		private static readonly IntPtr NativeFieldInfoPtr_projectionMatrixConverter;

		private static readonly IntPtr NativeFieldInfoPtr__cinemachineBrain;

		/// <summary>
		/// Resolved once in the static constructor. Both pixelPerUnit accessors read it to locate
		/// the integer.
		/// </summary>
		private static readonly IntPtr NativeFieldInfoPtr_pixelPerUnit;

		private static readonly IntPtr NativeMethodInfoPtr_InstallBindings_Public_Virtual_Void_0;

		private static readonly IntPtr NativeMethodInfoPtr__ctor_Public_Void_0;
	}
}

// Plays the game's part for the five installer proxies, on the stand-in runtime in stubs/: makes
// each installer, stores native objects in their fields and reads them back through a second
// wrapper, runs InstallBindings on each and prints what the runtime recorded.
using System;
using Cinemachine;
using GameRuntime;
using Il2CppInterop.Runtime;
using Revertan.FungusExtensions.Cinemachine;
using ST.Cameras.Components;
using ST.Cameras.Installer;
using UnityEngine;

// Looks up the class in an image named after its namespace plus ".dll", as NativeRuntime defines
// the classes the installers' fields hold, and returns a zeroed native object whose first word is
// that class; use it only for classes defined there.
static IntPtr NewNative(string namespaceName, string name) => IL2CPP.il2cpp_object_new(IL2CPP.GetIl2CppClass(namespaceName + ".dll", namespaceName, name));

var cameraInstaller = new CameraInstaller();
// The second wrapper made below reads these fields back, so a pointer printed there was found in
// the installer's native object, not kept by this wrapper.
cameraInstaller.cameraController = new CameraController(NewNative("ST.Cameras.Components", "CameraController"));
cameraInstaller._defaultVirtualCameraManager = new VirtualCameraManager(NewNative("Revertan.FungusExtensions.Cinemachine", "VirtualCameraManager"));
var mainCameraInstaller = new MainCameraInstaller();
mainCameraInstaller.mainCamera = new Camera(NewNative("UnityEngine", "Camera"));
mainCameraInstaller.projectionMatrixConverter = new ProjectionMatrixConverter(NewNative("ST.Cameras.Components", "ProjectionMatrixConverter"));
mainCameraInstaller._cinemachineBrain = new CinemachineBrain(NewNative("Cinemachine", "CinemachineBrain"));
// With 8-byte pointers the class takes bytes 0 to 7, the three object fields 8 to 31, and this int
// lands at offset 32, filling a 36-byte object.
mainCameraInstaller.pixelPerUnit = 32;

// Wrapping an existing pointer runs no native constructor, so these wrappers share the objects
// above and add no entries to Calls.
var cameraAgain = new CameraInstaller(IL2CPP.Il2CppObjectBaseToPtr(cameraInstaller));
var mainAgain = new MainCameraInstaller(IL2CPP.Il2CppObjectBaseToPtr(mainCameraInstaller));
// Prints the native address in hex; a field that reads back as null prints 0x0.
Console.WriteLine($"CameraInstaller.cameraController: 0x{IL2CPP.Il2CppObjectBaseToPtr(cameraAgain.cameraController):x}");
Console.WriteLine($"CameraInstaller._defaultVirtualCameraManager: 0x{IL2CPP.Il2CppObjectBaseToPtr(cameraAgain._defaultVirtualCameraManager):x}");
Console.WriteLine($"MainCameraInstaller.mainCamera: 0x{IL2CPP.Il2CppObjectBaseToPtr(mainAgain.mainCamera):x}");
Console.WriteLine($"MainCameraInstaller.projectionMatrixConverter: 0x{IL2CPP.Il2CppObjectBaseToPtr(mainAgain.projectionMatrixConverter):x}");
Console.WriteLine($"MainCameraInstaller._cinemachineBrain: 0x{IL2CPP.Il2CppObjectBaseToPtr(mainAgain._cinemachineBrain):x}");
Console.WriteLine($"MainCameraInstaller.pixelPerUnit: {mainAgain.pixelPerUnit}");

// Calls is a first-in, first-out queue, so the lines printed below follow this order, preceded by
// the .ctor entries recorded when each installer was made with new.
new BaseCameraProjectInstaller().InstallBindings();
cameraInstaller.InstallBindings();
new CinemachineBindingInstaller().InstallBindings();
new FinishAttackStagingInstaller().InstallBindings();
mainCameraInstaller.InstallBindings();
foreach ((string className, string method, IntPtr obj) in NativeRuntime.Calls)
{
    Console.WriteLine($"native {className}.{method} ran on 0x{obj:x}");
}

try
{
    // A wrapper over a zero pointer is expected to throw before any native method runs, so nothing
    // is added to Calls.
    new CameraInstaller(IntPtr.Zero).InstallBindings();
}
catch (NullReferenceException)
{
    Console.WriteLine("InstallBindings on a wrapper with no native object: NullReferenceException");
}

using System;
using System.Linq;
using Cinemachine;
using GameRuntime;
using Il2CppInterop.Runtime;
using Il2CppInterop.Runtime.InteropTypes;
using Revertan.FungusExtensions.Cinemachine;
using ST.Cameras.Components;
using ST.Cameras.Installer;
using UnityEngine;
using Xunit;

public unsafe class InstallerTests
{
    /// <summary>
    /// Each type's Name doubles as the native class name in ST.Cameras.Installer.dll, where
    /// NativeRuntime's static constructor defines all five.
    /// </summary>
    private static readonly Type[] Proxies = { typeof(BaseCameraProjectInstaller), typeof(CameraInstaller), typeof(CinemachineBindingInstaller), typeof(FinishAttackStagingInstaller), typeof(MainCameraInstaller) };

    private static IntPtr Ptr(Il2CppObjectBase proxy) => IL2CPP.Il2CppObjectBaseToPtr(proxy);

    private static IntPtr NewNative(string namespaceName, string name) => IL2CPP.il2cpp_object_new(IL2CPP.GetIl2CppClass(namespaceName + ".dll", namespaceName, name));

    /// <summary>
    /// Gives IntPtr.Zero for a name not defined in that image.
    /// </summary>
    private static IntPtr InstallerClass(string name) => IL2CPP.GetIl2CppClass("ST.Cameras.Installer.dll", "ST.Cameras.Installer", name);

    private static IntPtr NewInstaller(string name) => IL2CPP.il2cpp_object_new(InstallerClass(name));

    /// <summary>
    /// Il2CppObjectBase declares no InstallBindings, so dynamic binds the call to the proxy's
    /// runtime type.
    /// </summary>
    private static void InstallBindings(Il2CppObjectBase proxy) => ((dynamic)proxy).InstallBindings();

    /// <summary>
    /// Entries are matched by object address, so "CameraInstaller .ctor" is the class name, a
    /// space, then the method name.
    /// </summary>
    private static string[] CallsOn(IntPtr obj) => NativeRuntime.Calls.Where(call => call.Object == obj).Select(call => call.Class + " " + call.Method).ToArray();

    [Fact]
    public void NewMakesAnObjectOfItsNativeClassAndRunsTheNativeConstructorOnce()
    {
        foreach (Type type in Proxies)
        {
            IntPtr obj = Ptr((Il2CppObjectBase)Activator.CreateInstance(type));
            // A native object starts with a pointer to its class, so this compares the first word
            // of the new object.
            Assert.Equal(InstallerClass(type.Name), *(IntPtr*)obj);
            // Exactly one entry means the parameterless constructor ran the native .ctor once and
            // nothing else on this object.
            Assert.Equal(new[] { type.Name + " .ctor" }, CallsOn(obj));
        }
    }

    [Fact]
    public void WrappingRunsNoNativeConstructor()
    {
        foreach (Type type in Proxies)
        {
            IntPtr obj = NewInstaller(type.Name);
            // The wrapper should keep the given pointer as it stands.
            Assert.Equal(obj, Ptr((Il2CppObjectBase)Activator.CreateInstance(type, obj)));
            Assert.Empty(CallsOn(obj));
        }
    }

    [Fact]
    public void InstallBindingsRunsTheNativeMethodOnTheObject()
    {
        foreach (Type type in Proxies)
        {
            // The native object comes straight from il2cpp_object_new, so its only recorded call
            // can be the one made next.
            var proxy = (Il2CppObjectBase)Activator.CreateInstance(type, NewInstaller(type.Name));
            InstallBindings(proxy);
            Assert.Equal(new[] { type.Name + " InstallBindings" }, CallsOn(Ptr(proxy)));
        }
    }

    [Fact]
    public void CameraInstallerFieldsAreReadAndWrittenInNativeMemory()
    {
        var installer = new CameraInstaller();
        var again = new CameraInstaller(Ptr(installer));
        // A new native object is zeroed, so both pointer fields start out reading as null.
        Assert.Null(again.cameraController);
        Assert.Null(again._defaultVirtualCameraManager);
        IntPtr controller = NewNative("ST.Cameras.Components", "CameraController");
        IntPtr manager = NewNative("Revertan.FungusExtensions.Cinemachine", "VirtualCameraManager");
        installer.cameraController = new CameraController(controller);
        installer._defaultVirtualCameraManager = new VirtualCameraManager(manager);
        // Written through one wrapper and read through the other, the pointers must have gone into
        // the shared native object.
        Assert.Equal(controller, Ptr(again.cameraController));
        Assert.Equal(manager, Ptr(again._defaultVirtualCameraManager));
        installer.cameraController = null;
        // Setting null should write zero into that field alone; the neighbouring field, 8 bytes
        // further on with 8-byte pointers, must keep its value.
        Assert.Null(again.cameraController);
        Assert.Equal(manager, Ptr(again._defaultVirtualCameraManager));
    }

    [Fact]
    public void MainCameraInstallerFieldsAreReadAndWrittenInNativeMemory()
    {
        var installer = new MainCameraInstaller();
        var again = new MainCameraInstaller(Ptr(installer));
        Assert.Null(again.mainCamera);
        Assert.Null(again.projectionMatrixConverter);
        Assert.Null(again._cinemachineBrain);
        // The int field starts at zero like the rest of the zeroed object.
        Assert.Equal(0, again.pixelPerUnit);
        IntPtr camera = NewNative("UnityEngine", "Camera");
        IntPtr converter = NewNative("ST.Cameras.Components", "ProjectionMatrixConverter");
        IntPtr brain = NewNative("Cinemachine", "CinemachineBrain");
        installer.mainCamera = new Camera(camera);
        installer.projectionMatrixConverter = new ProjectionMatrixConverter(converter);
        installer._cinemachineBrain = new CinemachineBrain(brain);
        // -1 checks that the 4-byte int comes back signed rather than as a large unsigned value.
        installer.pixelPerUnit = -1;
        Assert.Equal(camera, Ptr(again.mainCamera));
        Assert.Equal(converter, Ptr(again.projectionMatrixConverter));
        Assert.Equal(brain, Ptr(again._cinemachineBrain));
        Assert.Equal(-1, again.pixelPerUnit);
        // Clearing the middle pointer field and the int must leave the fields on both sides of
        // them unchanged.
        installer.projectionMatrixConverter = null;
        installer.pixelPerUnit = 0;
        Assert.Null(again.projectionMatrixConverter);
        Assert.Equal(camera, Ptr(again.mainCamera));
        Assert.Equal(brain, Ptr(again._cinemachineBrain));
    }

    [Fact]
    public void InstallBindingsRunsANativeSubclassOverride()
    {
        // The subclass adds no fields and its own InstallBindings with no body, so calling it
        // records an entry under the subclass's name. The runtime's virtual lookup starts at the
        // object's own class and matches by name, so it finds this method before
        // MainCameraInstaller's.
        IntPtr subclass = NativeRuntime.DefineClass("Tests.dll", "Tests", "OverridingInstaller", InstallerClass("MainCameraInstaller"), new (string, int)[0], ("InstallBindings", 1, null));
        IntPtr obj = IL2CPP.il2cpp_object_new(subclass);
        new MainCameraInstaller(obj).InstallBindings();
        Assert.Equal(new[] { "OverridingInstaller InstallBindings" }, CallsOn(obj));
    }

    [Fact]
    public void ANativeExceptionComesBackAsIl2CppException()
    {
        // The body throws; il2cpp_runtime_invoke catches the exception and hands it back through
        // its exception pointer instead of letting it propagate.
        IntPtr subclass = NativeRuntime.DefineClass("Tests.dll", "Tests", "ThrowingInstaller", InstallerClass("CameraInstaller"), new (string, int)[0], ("InstallBindings", 1, _ => throw new InvalidOperationException("no container")));
        var exception = Assert.Throws<Il2CppException>(() => new CameraInstaller(IL2CPP.il2cpp_object_new(subclass)).InstallBindings());
        // Il2CppException takes its message from the native exception, so the text survives the
        // round trip.
        Assert.Equal("no container", exception.Message);
    }

    [Fact]
    public void AWrapperWithNoNativeObjectThrowsBeforeAnyNativeCall()
    {
        foreach (Type type in Proxies)
        {
            var proxy = (Il2CppObjectBase)Activator.CreateInstance(type, IntPtr.Zero);
            Assert.Throws<NullReferenceException>(() => InstallBindings(proxy));
        }
        // Field getters on a zero pointer are expected to throw too.
        Assert.Throws<NullReferenceException>(() => new CameraInstaller(IntPtr.Zero).cameraController);
        Assert.Throws<NullReferenceException>(() => new MainCameraInstaller(IntPtr.Zero).pixelPerUnit);
        // No entry for address zero shows that no native method ran on the empty wrappers.
        Assert.Empty(CallsOn(IntPtr.Zero));
    }
}

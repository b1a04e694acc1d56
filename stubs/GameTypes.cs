// Stand-ins for the game's other interop types, which are not to be had here: each wraps a native
// object, and the installer bases declare the InstallBindings that the proxies override.
using System;
using Il2CppInterop.Runtime.InteropTypes;

namespace Zenject
{
    public abstract class MonoInstaller : Il2CppObjectBase
    {
        public MonoInstaller(IntPtr pointer) : base(pointer)
        {
        }

        /// <summary>
        /// Abstract here; Zenject's MonoInstaller declares InstallBindings virtual, throwing
        /// NotImplementedException when a subclass does not override it.
        /// </summary>
        public abstract void InstallBindings();
    }

    public abstract class MonoInstaller<TDerived> : MonoInstaller
    {
        public MonoInstaller(IntPtr pointer) : base(pointer)
        {
        }
    }

    public abstract class Installer<TDerived> : Il2CppObjectBase
    {
        public Installer(IntPtr pointer) : base(pointer)
        {
        }

        public abstract void InstallBindings();
    }
}

namespace UnityEngine
{
    public class Camera : Il2CppObjectBase
    {
        public Camera(IntPtr pointer) : base(pointer)
        {
        }
    }
}

namespace Cinemachine
{
    public class CinemachineBrain : Il2CppObjectBase
    {
        public CinemachineBrain(IntPtr pointer) : base(pointer)
        {
        }
    }
}

namespace ST.Cameras.Components
{
    public class CameraController : Il2CppObjectBase
    {
        public CameraController(IntPtr pointer) : base(pointer)
        {
        }
    }

    public class ProjectionMatrixConverter : Il2CppObjectBase
    {
        public ProjectionMatrixConverter(IntPtr pointer) : base(pointer)
        {
        }
    }
}

namespace Revertan.FungusExtensions.Cinemachine
{
    public class VirtualCameraManager : Il2CppObjectBase
    {
        public VirtualCameraManager(IntPtr pointer) : base(pointer)
        {
        }
    }
}

// Stand-ins for the game's other Il2CppInterop wrappers, over native objects of the game's classes
// (GameAssembly). The two getters dispatch to the object's own class, as IPlayerInitialize.SetPlayerData does.
using System;
using Il2CppInterop.Runtime;
using Il2CppInterop.Runtime.InteropTypes;
using UnityEngine;

namespace ST.Geometry.Domain
{
    public class IMovingPosition(IntPtr pointer) : Il2CppObjectBase(pointer)
    {
        private static readonly IntPtr NativeMethodInfoPtr_GetCurrentPosition =
            IL2CPP.GetIl2CppMethodByToken(IL2CPP.GetIl2CppClass("ST.Geometry.Domain.dll", "ST.Geometry.Domain", "IMovingPosition"), 100663297);

        public virtual Vector3 GetCurrentPosition() => VirtualCall.Invoke<Vector3>(this, NativeMethodInfoPtr_GetCurrentPosition);
    }

    public class IDirectionGetter(IntPtr pointer) : Il2CppObjectBase(pointer)
    {
        private static readonly IntPtr NativeMethodInfoPtr_GetDirection =
            IL2CPP.GetIl2CppMethodByToken(IL2CPP.GetIl2CppClass("ST.Geometry.Domain.dll", "ST.Geometry.Domain", "IDirectionGetter"), 100663298);

        public virtual Vector2 GetDirection() => VirtualCall.Invoke<Vector2>(this, NativeMethodInfoPtr_GetDirection);
    }

    public class IDirectionSetter(IntPtr pointer) : Il2CppObjectBase(pointer);

    public class ICharacterPositionSetter(IntPtr pointer) : Il2CppObjectBase(pointer);

    internal static unsafe class VirtualCall
    {
        /// <summary>Runs the object's own override of an argument-less method and copies out its value.</summary>
        internal static T Invoke<T>(Il2CppObjectBase self, IntPtr method) where T : unmanaged
        {
            IntPtr obj = IL2CPP.Il2CppObjectBaseToPtrNotNull(self);
            IntPtr exc = default;
            IntPtr result = IL2CPP.il2cpp_runtime_invoke(IL2CPP.il2cpp_object_get_virtual_method(obj, method), obj, null, ref exc);
            Il2CppException.RaiseExceptionIfNecessary(exc);
            return *(T*)IL2CPP.il2cpp_object_unbox(result);
        }
    }
}

namespace ST.Input.Domain
{
    public class IFieldInputSwitch(IntPtr pointer) : Il2CppObjectBase(pointer);

    public class IUIInputSwitch(IntPtr pointer) : Il2CppObjectBase(pointer);
}

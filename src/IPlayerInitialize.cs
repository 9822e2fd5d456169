/*
 * Exposes a native IL2CPP interface type to managed code so that its player-setup method can be
 * called. The static constructor resolves the native class, then the method by metadata token.
 * SetPlayerData converts its four arguments to native pointers, dispatches to the override on the
 * object's runtime class, and rethrows any native exception.
 */
using System;
using Il2CppInterop.Common.Attributes;
using Il2CppInterop.Runtime;
using Il2CppInterop.Runtime.InteropTypes;
using ST.Geometry.Domain;
using ST.Input.Domain;

namespace MELRERO.Scenes.PlayerCreator
{
	public class IPlayerInitialize : Il2CppObjectBase
	{
		private static readonly global::System.IntPtr NativeMethodInfoPtr_SetPlayerData_Public_Abstract_Virtual_New_Void_IMovingPosition_IDirectionGetter_IDirectionGetter_IFieldInputSwitch_0;

		[CallerCount(0)]
		public virtual unsafe void SetPlayerData(IMovingPosition movingPosition, IDirectionGetter direction, IDirectionGetter faceDirection, IFieldInputSwitch fieldInputSwitch)
		{
			Il2CppInterop.Runtime.IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
			IntPtr exc = default(IntPtr);
			// Slot order must match the native parameter order, and the runtime reads exactly four
			// entries.
			IntPtr* ptr = stackalloc IntPtr[4];
			ptr[0] = Il2CppInterop.Runtime.IL2CPP.Il2CppObjectBaseToPtr(movingPosition);
			ptr[1] = Il2CppInterop.Runtime.IL2CPP.Il2CppObjectBaseToPtr(direction);
			ptr[2] = Il2CppInterop.Runtime.IL2CPP.Il2CppObjectBaseToPtr(faceDirection);
			ptr[3] = Il2CppInterop.Runtime.IL2CPP.Il2CppObjectBaseToPtr(fieldInputSwitch);
			// The method is abstract, so the override is found on this object's actual class
			// before the call is made.
			Il2CppInterop.Runtime.IL2CPP.il2cpp_runtime_invoke(Il2CppInterop.Runtime.IL2CPP.il2cpp_object_get_virtual_method(Il2CppInterop.Runtime.IL2CPP.Il2CppObjectBaseToPtr(this), IPlayerInitialize.NativeMethodInfoPtr_SetPlayerData_Public_Abstract_Virtual_New_Void_IMovingPosition_IDirectionGetter_IDirectionGetter_IFieldInputSwitch_0), Il2CppInterop.Runtime.IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)ptr, ref exc);
			// exc stays zero unless the native call threw.
			global::Il2CppInterop.Runtime.Il2CppException.RaiseExceptionIfNecessary(exc);
		}

		public IPlayerInitialize(IntPtr pointer) : base(pointer)
		{
		}

		static IPlayerInitialize()
		{
			Il2CppClassPointerStore<IPlayerInitialize>.NativeClassPtr = Il2CppInterop.Runtime.IL2CPP.GetIl2CppClass("ST.Scenes.PlayerCreator.dll", "ST.Scenes.PlayerCreator", "IPlayerInitialize");
			// This must follow the class lookup, because the method is found inside that class
			// pointer.
			IPlayerInitialize.NativeMethodInfoPtr_SetPlayerData_Public_Abstract_Virtual_New_Void_IMovingPosition_IDirectionGetter_IDirectionGetter_IFieldInputSwitch_0 = Il2CppInterop.Runtime.IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<IPlayerInitialize>.NativeClassPtr, 100663297);
		}
	}
}

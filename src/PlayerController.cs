/*
 * Lets managed code drive a native IL2CPP player controller object by calling its methods and
 * reading or writing its fields through the IL2CPP runtime. The static constructor runs before any
 * member is used and resolves the native class pointer, four field handles (by name) and five
 * method handles (by metadata token) into static fields. Each method call turns this wrapper into
 * its native object pointer, invokes a method handle with an argument pointer array and rethrows
 * any native exception. Each field property adds the field's runtime offset to the object's base
 * address and reads or writes the reference stored there.
 */
using Il2CppInterop.Common.Attributes;
using Il2CppInterop.Runtime;
using ST.Geometry.Domain;
using System;
using UnityEngine;

namespace MELRERO.Scenes.PlayerCreator
{
    /// <summary>
    /// A managed instance only holds a pointer to its native object; all state lives on the native
    /// side.
    /// </summary>
    public class PlayerController : MonoBehaviour
    {
        [CallerCount(0)]
        [CachedScanResults(RefRangeStart = 0, RefRangeEnd = 0, XrefRangeStart = 906851, XrefRangeEnd = 906854, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
        public unsafe virtual Vector3 GetCurrentPosition()
        {
            // Gets the native object pointer that this wrapper stands for.
            IntPtr thisPtr = IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
            IntPtr exc = default(IntPtr);
            // No arguments are passed because the native method takes none. The runtime writes any
            // thrown exception into exc.
            IntPtr result = IL2CPP.il2cpp_runtime_invoke(PlayerController.NativeMethodInfoPtr_GetCurrentPosition_Public_Virtual_Final_New_Vector3_0, thisPtr, null, ref exc);
            // The exception is raised before unboxing, so a failed call never goes on to
            // dereference its result.
            Il2CppException.RaiseExceptionIfNecessary(exc);
            // The runtime returns a boxed Vector3; unboxing gives a pointer to its data, and
            // dereferencing copies the three floats out.
            return *(Vector3*)IL2CPP.il2cpp_object_unbox(result);
        }

        [CallerCount(0)]
        public virtual void SetPosition(Vector3 position)
        {
            // The position is passed by address through the shared helper below; the same pattern
            // serves both Vector2 setters.
            InvokeWithValue(PlayerController.NativeMethodInfoPtr_SetPosition_Public_Virtual_Final_New_Void_Vector3_0, position);
        }

        [CallerCount(0)]
        public virtual void SetDirection(Vector2 direction)
        {
            InvokeWithValue(PlayerController.NativeMethodInfoPtr_SetDirection_Public_Virtual_Final_New_Void_Vector2_0, direction);
        }

        [CallerCount(0)]
        public virtual void SetFaceDirection(Vector2 faceDirection)
        {
            InvokeWithValue(PlayerController.NativeMethodInfoPtr_SetFaceDirection_Public_Virtual_Final_New_Void_Vector2_0, faceDirection);
        }

        /// <summary>
        /// The unmanaged constraint lets the code take the address of value. The pointer is only
        /// valid during this call, because value is a copy in this stack frame. Any return value
        /// from the native method is discarded.
        /// </summary>
        private unsafe void InvokeWithValue<T>(IntPtr method, T value) where T : unmanaged
        {
            IntPtr thisPtr = IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
            IntPtr exc = default(IntPtr);
            // One slot for the one argument: a value type goes in as a pointer to the value, as the
            // native method takes it.
            void** ptr = stackalloc void*[1];
            ptr[0] = &value;
            IL2CPP.il2cpp_runtime_invoke(method, thisPtr, ptr, ref exc);
            // A native exception surfaces here as a managed exception, after the call has
            // returned.
            Il2CppException.RaiseExceptionIfNecessary(exc);
        }

        /// <summary>
        /// Chaining to the pointer constructor allocates a fresh native object first, so thisPtr is
        /// valid when the native constructor runs on it in the body.
        /// </summary>
        [CallerCount(290)]
        [CachedScanResults(RefRangeStart = 19025, RefRangeEnd = 19315, XrefRangeStart = 19025, XrefRangeEnd = 19315, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
        public unsafe PlayerController()
            : this(IL2CPP.il2cpp_object_new(Il2CppClassPointerStore<PlayerController>.NativeClassPtr))
        {
            IntPtr thisPtr = IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
            IntPtr exc = default(IntPtr);
            IL2CPP.il2cpp_runtime_invoke(PlayerController.NativeMethodInfoPtr__ctor_Public_Void_0, thisPtr, null, ref exc);
            Il2CppException.RaiseExceptionIfNecessary(exc);
        }

        /// <summary>
        /// This and the three handles below are resolved once. At each access the handle is passed
        /// to il2cpp_field_get_offset to find the field inside a given instance.
        /// </summary>
        private static readonly IntPtr NativeFieldInfoPtr__directionSetter;

        private static readonly IntPtr NativeFieldInfoPtr__faceDirectionSetter;

        private static readonly IntPtr NativeFieldInfoPtr__characterPositionSetter;

        private static readonly IntPtr NativeFieldInfoPtr__movingPosition;

        /// <summary>
        /// This and the four handles below identify native methods and are passed to
        /// il2cpp_runtime_invoke.
        /// </summary>
        private static readonly IntPtr NativeMethodInfoPtr_GetCurrentPosition_Public_Virtual_Final_New_Vector3_0;

        private static readonly IntPtr NativeMethodInfoPtr_SetPosition_Public_Virtual_Final_New_Void_Vector3_0;

        private static readonly IntPtr NativeMethodInfoPtr_SetDirection_Public_Virtual_Final_New_Void_Vector2_0;

        private static readonly IntPtr NativeMethodInfoPtr_SetFaceDirection_Public_Virtual_Final_New_Void_Vector2_0;

        private static readonly IntPtr NativeMethodInfoPtr__ctor_Public_Void_0;

        static PlayerController()
        {
            // The class pointer must be stored first, because every lookup after it takes this
            // pointer.
            Il2CppClassPointerStore<PlayerController>.NativeClassPtr = IL2CPP.GetIl2CppClass("MELRERO.Scenes.PlayerCreator.dll", "MELRERO.Scenes.PlayerCreator", "PlayerController");
            // Runs the native class's own initialization before any of its fields or methods are
            // reached through the handles.
            IL2CPP.il2cpp_runtime_class_init(Il2CppClassPointerStore<PlayerController>.NativeClassPtr);
            // Fields are found by their native names, so these strings must match the native class
            // exactly.
            PlayerController.NativeFieldInfoPtr__directionSetter = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<PlayerController>.NativeClassPtr, "_directionSetter");
            PlayerController.NativeFieldInfoPtr__faceDirectionSetter = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<PlayerController>.NativeClassPtr, "_faceDirectionSetter");
            PlayerController.NativeFieldInfoPtr__characterPositionSetter = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<PlayerController>.NativeClassPtr, "_characterPositionSetter");
            PlayerController.NativeFieldInfoPtr__movingPosition = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<PlayerController>.NativeClassPtr, "_movingPosition");
            // Methods are found by metadata token rather than by name, so each token must match
            // the native method that its handle's name describes.
            PlayerController.NativeMethodInfoPtr_GetCurrentPosition_Public_Virtual_Final_New_Vector3_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<PlayerController>.NativeClassPtr, 100663298);
            PlayerController.NativeMethodInfoPtr_SetPosition_Public_Virtual_Final_New_Void_Vector3_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<PlayerController>.NativeClassPtr, 100663299);
            PlayerController.NativeMethodInfoPtr_SetDirection_Public_Virtual_Final_New_Void_Vector2_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<PlayerController>.NativeClassPtr, 100663300);
            PlayerController.NativeMethodInfoPtr_SetFaceDirection_Public_Virtual_Final_New_Void_Vector2_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<PlayerController>.NativeClassPtr, 100663301);
            PlayerController.NativeMethodInfoPtr__ctor_Public_Void_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<PlayerController>.NativeClassPtr, 100663302);
        }

        /// <summary>
        /// Wraps an existing native object without allocating one or running its native
        /// constructor.
        /// </summary>
        public PlayerController(IntPtr pointer)
            : base(pointer)
        {
        }

        /// <summary>
        /// Reads and writes the native field directly, with no managed copy; the next three
        /// properties follow the same steps.
        /// </summary>
        public unsafe IDirectionSetter _directionSetter
        {
            get
            {
                IntPtr intPtr = IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
                // The field's address is the object base plus the field offset, and the value
                // stored there is a native object pointer.
                IntPtr intPtr2 = *(IntPtr*)((byte*)intPtr + (int)IL2CPP.il2cpp_field_get_offset(PlayerController.NativeFieldInfoPtr__directionSetter));
                // A zero pointer means the field holds no object and maps to null. Otherwise every
                // read builds a new wrapper, so two reads give two distinct wrapper objects over
                // the same native object.
                return (intPtr2 == IntPtr.Zero) ? null : new IDirectionSetter(intPtr2);
            }
            set
            {
                IntPtr intPtr = IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
                // The write goes through the GC write barrier rather than a plain store, so the
                // collector records the new reference held by this object.
                IL2CPP.il2cpp_gc_wbarrier_set_field(intPtr, (IntPtr)((byte*)intPtr + (int)IL2CPP.il2cpp_field_get_offset(PlayerController.NativeFieldInfoPtr__directionSetter)), IL2CPP.Il2CppObjectBaseToPtr(value));
            }
        }

        public unsafe IDirectionSetter _faceDirectionSetter
        {
            get
            {
                IntPtr intPtr = IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
                // Same offset arithmetic as above, using the face direction field handle.
                IntPtr intPtr2 = *(IntPtr*)((byte*)intPtr + (int)IL2CPP.il2cpp_field_get_offset(PlayerController.NativeFieldInfoPtr__faceDirectionSetter));
                return (intPtr2 == IntPtr.Zero) ? null : new IDirectionSetter(intPtr2);
            }
            set
            {
                IntPtr intPtr = IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
                IL2CPP.il2cpp_gc_wbarrier_set_field(intPtr, (IntPtr)((byte*)intPtr + (int)IL2CPP.il2cpp_field_get_offset(PlayerController.NativeFieldInfoPtr__faceDirectionSetter)), IL2CPP.Il2CppObjectBaseToPtr(value));
            }
        }

        public unsafe ICharacterPositionSetter _characterPositionSetter
        {
            get
            {
                IntPtr intPtr = IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
                // The stored pointer is wrapped as ICharacterPositionSetter, the type this field
                // is declared with.
                IntPtr intPtr2 = *(IntPtr*)((byte*)intPtr + (int)IL2CPP.il2cpp_field_get_offset(PlayerController.NativeFieldInfoPtr__characterPositionSetter));
                return (intPtr2 == IntPtr.Zero) ? null : new ICharacterPositionSetter(intPtr2);
            }
            set
            {
                IntPtr intPtr = IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
                IL2CPP.il2cpp_gc_wbarrier_set_field(intPtr, (IntPtr)((byte*)intPtr + (int)IL2CPP.il2cpp_field_get_offset(PlayerController.NativeFieldInfoPtr__characterPositionSetter)), IL2CPP.Il2CppObjectBaseToPtr(value));
            }
        }

        public unsafe IMovingPosition _movingPosition
        {
            get
            {
                IntPtr intPtr = IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
                IntPtr intPtr2 = *(IntPtr*)((byte*)intPtr + (int)IL2CPP.il2cpp_field_get_offset(PlayerController.NativeFieldInfoPtr__movingPosition));
                // A zero pointer again maps to null, and a non-zero one is wrapped as
                // IMovingPosition.
                return (intPtr2 == IntPtr.Zero) ? null : new IMovingPosition(intPtr2);
            }
            set
            {
                IntPtr intPtr = IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
                // Same barrier-based write as the other setters, targeting the moving position
                // field.
                IL2CPP.il2cpp_gc_wbarrier_set_field(intPtr, (IntPtr)((byte*)intPtr + (int)IL2CPP.il2cpp_field_get_offset(PlayerController.NativeFieldInfoPtr__movingPosition)), IL2CPP.Il2CppObjectBaseToPtr(value));
            }
        }
    }
}

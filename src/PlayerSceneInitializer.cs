/*
 * Lets managed code reach a native IL2CPP MonoBehaviour: it reads and writes the object's five
 * reference fields and runs its Awake and parameterless constructor. The static constructor finds
 * the native class, runs its class initializer, and caches one info pointer per field and per
 * method. Every accessor and call below depends on those cached pointers. Field getters add the
 * field's offset to the object's base address, read the stored pointer, and wrap it. Setters store
 * through the runtime's write barrier. Both methods go through il2cpp_runtime_invoke with no
 * arguments.
 */
#pragma warning disable CS1591
#pragma warning disable CS0108

using System;
using System.Runtime.CompilerServices;
using Il2CppInterop.Common.Attributes;
using Il2CppInterop.Runtime;
using Il2CppInterop.Runtime.InteropTypes;
using ST.Geometry.Domain;
using ST.Input.Domain;

namespace MELRERO.Scenes.PlayerCreator
{
    // Namespace: ST.Scenes.PlayerCreator
    public class PlayerSceneInitializer : UnityEngine.MonoBehaviour
    {
        /// <summary>
        /// Wraps an existing native object at pointer without allocating or running any native
        /// constructor; the parameterless constructor chains here after allocating.
        /// </summary>
        public PlayerSceneInitializer(IntPtr pointer) : base(pointer)
        {
        }
        
        /// <summary>
        /// Native field info for _playerInitialize, set once by the static constructor; its offset
        /// is asked for again on every get and set.
        /// </summary>
        private unsafe static readonly IntPtr NativeFieldInfoPtr__playerInitialize;
        
        public unsafe IPlayerInitialize _playerInitialize
        {
            get
            {
                // The slot address is the object's base plus the field's byte offset: an object at
                // 0x1000 with offset 0x18 gives a slot at 0x1018.
                IntPtr ptr = IL2CPP.Il2CppObjectBaseToPtrNotNull(this) + (int) IL2CPP.il2cpp_field_get_offset(PlayerSceneInitializer.NativeFieldInfoPtr__playerInitialize);
                IntPtr obj = *((IntPtr*) ptr);
                // A zero slot reads as null; otherwise a new wrapper is built on each read, so two
                // reads give different managed objects over the same native one.
                return (obj == IntPtr.Zero) ? null : new IPlayerInitialize(obj);
            }
            
            set
            {
                IntPtr thisPtr = IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
                IntPtr ptr = thisPtr + (int) IL2CPP.il2cpp_field_get_offset(PlayerSceneInitializer.NativeFieldInfoPtr__playerInitialize);
                // Storing through il2cpp_gc_wbarrier_set_field rather than writing the slot
                // directly lets the native garbage collector see the new reference; value is
                // converted without the NotNull check applied to this.
                IL2CPP.il2cpp_gc_wbarrier_set_field(thisPtr, ptr, IL2CPP.Il2CppObjectBaseToPtr(value));
            }
        }
        
        /// <summary>
        /// Field info for _movingPosition, resolved in the static constructor and read the same way
        /// as _playerInitialize.
        /// </summary>
        private unsafe static readonly IntPtr NativeFieldInfoPtr__movingPosition;
        
        public unsafe ST.Geometry.Domain.IMovingPosition _movingPosition
        {
            get
            {
                IntPtr ptr = IL2CPP.Il2CppObjectBaseToPtrNotNull(this) + (int) IL2CPP.il2cpp_field_get_offset(PlayerSceneInitializer.NativeFieldInfoPtr__movingPosition);
                IntPtr obj = *((IntPtr*) ptr);
                return (obj == IntPtr.Zero) ? null : new ST.Geometry.Domain.IMovingPosition(obj);
            }
            
            set
            {
                IntPtr thisPtr = IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
                IntPtr ptr = thisPtr + (int) IL2CPP.il2cpp_field_get_offset(PlayerSceneInitializer.NativeFieldInfoPtr__movingPosition);
                IL2CPP.il2cpp_gc_wbarrier_set_field(thisPtr, ptr, IL2CPP.Il2CppObjectBaseToPtr(value));
            }
        }
        
        /// <summary>
        /// Field info for _directionGetter; _faceDirectionGetter has the same type but its own slot
        /// and offset.
        /// </summary>
        private unsafe static readonly IntPtr NativeFieldInfoPtr__directionGetter;
        
        public unsafe ST.Geometry.Domain.IDirectionGetter _directionGetter
        {
            get
            {
                IntPtr ptr = IL2CPP.Il2CppObjectBaseToPtrNotNull(this) + (int) IL2CPP.il2cpp_field_get_offset(PlayerSceneInitializer.NativeFieldInfoPtr__directionGetter);
                IntPtr obj = *((IntPtr*) ptr);
                return (obj == IntPtr.Zero) ? null : new ST.Geometry.Domain.IDirectionGetter(obj);
            }
            
            set
            {
                IntPtr thisPtr = IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
                IntPtr ptr = thisPtr + (int) IL2CPP.il2cpp_field_get_offset(PlayerSceneInitializer.NativeFieldInfoPtr__directionGetter);
                IL2CPP.il2cpp_gc_wbarrier_set_field(thisPtr, ptr, IL2CPP.Il2CppObjectBaseToPtr(value));
            }
        }
        
        private unsafe static readonly IntPtr NativeFieldInfoPtr__faceDirectionGetter;
        
        /// <summary>
        /// Reading or writing this property touches only the _faceDirectionGetter slot, never
        /// _directionGetter, even though both hold IDirectionGetter.
        /// </summary>
        public unsafe ST.Geometry.Domain.IDirectionGetter _faceDirectionGetter
        {
            get
            {
                IntPtr ptr = IL2CPP.Il2CppObjectBaseToPtrNotNull(this) + (int) IL2CPP.il2cpp_field_get_offset(PlayerSceneInitializer.NativeFieldInfoPtr__faceDirectionGetter);
                IntPtr obj = *((IntPtr*) ptr);
                return (obj == IntPtr.Zero) ? null : new ST.Geometry.Domain.IDirectionGetter(obj);
            }
            
            set
            {
                IntPtr thisPtr = IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
                IntPtr ptr = thisPtr + (int) IL2CPP.il2cpp_field_get_offset(PlayerSceneInitializer.NativeFieldInfoPtr__faceDirectionGetter);
                IL2CPP.il2cpp_gc_wbarrier_set_field(thisPtr, ptr, IL2CPP.Il2CppObjectBaseToPtr(value));
            }
        }
        
        /// <summary>
        /// Field info for _fieldInputSwitch, the only field here whose type comes from
        /// ST.Input.Domain.
        /// </summary>
        private unsafe static readonly IntPtr NativeFieldInfoPtr__fieldInputSwitch;
        
        public unsafe ST.Input.Domain.IFieldInputSwitch _fieldInputSwitch
        {
            get
            {
                IntPtr ptr = IL2CPP.Il2CppObjectBaseToPtrNotNull(this) + (int) IL2CPP.il2cpp_field_get_offset(PlayerSceneInitializer.NativeFieldInfoPtr__fieldInputSwitch);
                IntPtr obj = *((IntPtr*) ptr);
                return (obj == IntPtr.Zero) ? null : new ST.Input.Domain.IFieldInputSwitch(obj);
            }
            
            set
            {
                IntPtr thisPtr = IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
                IntPtr ptr = thisPtr + (int) IL2CPP.il2cpp_field_get_offset(PlayerSceneInitializer.NativeFieldInfoPtr__fieldInputSwitch);
                IL2CPP.il2cpp_gc_wbarrier_set_field(thisPtr, ptr, IL2CPP.Il2CppObjectBaseToPtr(value));
            }
        }
        
        /// <summary>
        /// Runs the native Awake on this object; the managed body only forwards the call and passes
        /// no arguments.
        /// </summary>
        [CallerCount(0)]
        [CachedScanResults(RefRangeStart = 0, RefRangeEnd = 0, XrefRangeStart = 906905, XrefRangeEnd = 906908, MetadataInitTokenRva = 0x0, MetadataInitFlagRva = 0x0)]
        public unsafe void Awake()
        {
            // The return value is discarded; the call throws before the invoke if this wrapper has
            // no native object behind it.
            IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
            IntPtr exc = default;
            IL2CPP.il2cpp_runtime_invoke(PlayerSceneInitializer.NativeMethodInfoPtr_Awake_Private_Void_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), null, ref exc);
            // exc receives any exception the native call threw, and it is rethrown here as a
            // managed exception.
            Il2CppException.RaiseExceptionIfNecessary(exc);
        }

        /// <summary>
        /// Method info for the native Awake, filled in by the static constructor before any call
        /// can use it.
        /// </summary>
        private static readonly IntPtr NativeMethodInfoPtr_Awake_Private_Void_0;
        
        /// <summary>
        /// Allocates a native instance of the class, wraps it through the pointer constructor, then
        /// runs the native parameterless constructor on it. Allocation must come first, since the
        /// constructor needs an object to run on.
        /// </summary>
        [CallerCount(290)]
        [CachedScanResults(RefRangeStart = 19025, RefRangeEnd = 19315, XrefRangeStart = 19025, XrefRangeEnd = 19315, MetadataInitTokenRva = 0x0, MetadataInitFlagRva = 0x0)]
        public unsafe PlayerSceneInitializer() : this(IL2CPP.il2cpp_object_new(Il2CppClassPointerStore<MELRERO.Scenes.PlayerCreator.PlayerSceneInitializer>.NativeClassPtr))
        {
            IntPtr exc = default;
            IL2CPP.il2cpp_runtime_invoke(PlayerSceneInitializer.NativeMethodInfoPtr__ctor_Public_Void_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), null, ref exc);
            Il2CppException.RaiseExceptionIfNecessary(exc);
        }
        
        /// <summary>
        /// Method info for the native parameterless constructor, set in the static constructor.
        /// </summary>
        private static readonly IntPtr NativeMethodInfoPtr__ctor_Public_Void_0;
        
        /// <summary>
        /// The class pointer must be stored first, because the field and method lookups that follow
        /// all read it.
        /// </summary>
        static PlayerSceneInitializer()
        {
            // The native class is found by assembly, namespace and class name as strings, so its
            // namespace differs from this wrapper's managed namespace.
            Il2CppClassPointerStore<MELRERO.Scenes.PlayerCreator.PlayerSceneInitializer>.NativeClassPtr = IL2CPP.GetIl2CppClass("ST.Scenes.PlayerCreator.dll", "ST.Scenes.PlayerCreator", "PlayerSceneInitializer");
            // Runs the native class initializer before fields or methods are looked up or used.
            IL2CPP.il2cpp_runtime_class_init(Il2CppClassPointerStore<MELRERO.Scenes.PlayerCreator.PlayerSceneInitializer>.NativeClassPtr);
            // Fields are matched by their native names, so a renamed native field would not be
            // found here.
            PlayerSceneInitializer.NativeFieldInfoPtr__playerInitialize = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<MELRERO.Scenes.PlayerCreator.PlayerSceneInitializer>.NativeClassPtr, "_playerInitialize");
            PlayerSceneInitializer.NativeFieldInfoPtr__movingPosition = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<MELRERO.Scenes.PlayerCreator.PlayerSceneInitializer>.NativeClassPtr, "_movingPosition");
            PlayerSceneInitializer.NativeFieldInfoPtr__directionGetter = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<MELRERO.Scenes.PlayerCreator.PlayerSceneInitializer>.NativeClassPtr, "_directionGetter");
            PlayerSceneInitializer.NativeFieldInfoPtr__faceDirectionGetter = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<MELRERO.Scenes.PlayerCreator.PlayerSceneInitializer>.NativeClassPtr, "_faceDirectionGetter");
            PlayerSceneInitializer.NativeFieldInfoPtr__fieldInputSwitch = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<MELRERO.Scenes.PlayerCreator.PlayerSceneInitializer>.NativeClassPtr, "_fieldInputSwitch");
            // Unlike the fields, the methods are found by metadata token rather than by name.
            PlayerSceneInitializer.NativeMethodInfoPtr_Awake_Private_Void_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<MELRERO.Scenes.PlayerCreator.PlayerSceneInitializer>.NativeClassPtr, 100663307);
            PlayerSceneInitializer.NativeMethodInfoPtr__ctor_Public_Void_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<MELRERO.Scenes.PlayerCreator.PlayerSceneInitializer>.NativeClassPtr, 100663308);
        }
    }
}

// Stand-in for the game's compiled code in the IL2CPP build. As this module loads, and so before any
// wrapper resolves its pointers, it registers the native classes, fields and method tokens that the
// wrappers ask for, with bodies that do the game's work; and it makes the game's objects for a caller.
using System;
using System.Runtime.CompilerServices;
using Il2CppInterop.Runtime;
using ST.Geometry.Domain;
using ST.Input.Domain;
using UnityEngine;

public static unsafe class GameAssembly
{
    private const string Scenes = "ST.Scenes.PlayerCreator", Geometry = "ST.Geometry.Domain";

    private static IntPtr _positionClass, _directionClass, _inputSwitchClass;

#pragma warning disable CA2255 // the runtime loads the game's code with it
    [ModuleInitializer]
    internal static void Load()
    {
        IntPtr initializer = IL2CPP.RegisterClass(Scenes + ".dll", Scenes, "PlayerSceneInitializer",
            "_playerInitialize", "_movingPosition", "_directionGetter", "_faceDirectionGetter", "_fieldInputSwitch");
        IL2CPP.RegisterMethod(initializer, 100663307, "Awake", (self, _) => IL2CPP.Invoke(IL2CPP.Field(self, "_playerInitialize"), "SetPlayerData",
            IL2CPP.Field(self, "_movingPosition"), IL2CPP.Field(self, "_directionGetter"), IL2CPP.Field(self, "_faceDirectionGetter"), IL2CPP.Field(self, "_fieldInputSwitch")));
        IL2CPP.RegisterMethod(initializer, 100663308, ".ctor", Nothing);
        IL2CPP.RegisterMethod(IL2CPP.RegisterClass(Scenes + ".dll", Scenes, "IPlayerInitialize"), 100663297, "SetPlayerData", null);

        IntPtr controller = IL2CPP.RegisterClass("MELRERO.Scenes.PlayerCreator.dll", "MELRERO.Scenes.PlayerCreator", "PlayerController",
            "_directionSetter", "_faceDirectionSetter", "_characterPositionSetter", "_movingPosition");
        IL2CPP.RegisterMethod(controller, 100663298, "GetCurrentPosition", (self, _) => IL2CPP.Invoke(IL2CPP.Field(self, "_movingPosition"), "GetCurrentPosition"));
        IL2CPP.RegisterMethod(controller, 100663299, "SetPosition", (self, args) => IL2CPP.Invoke(IL2CPP.Field(self, "_characterPositionSetter"), "SetPosition", (IntPtr)args[0]));
        IL2CPP.RegisterMethod(controller, 100663300, "SetDirection", (self, args) => IL2CPP.Invoke(IL2CPP.Field(self, "_directionSetter"), "SetDirection", (IntPtr)args[0]));
        IL2CPP.RegisterMethod(controller, 100663301, "SetFaceDirection", (self, args) => IL2CPP.Invoke(IL2CPP.Field(self, "_faceDirectionSetter"), "SetDirection", (IntPtr)args[0]));
        IL2CPP.RegisterMethod(controller, 100663302, ".ctor", Nothing);

        // The interfaces' methods are abstract: a call reaches the part's own method of the same name.
        IL2CPP.RegisterMethod(IL2CPP.RegisterClass(Geometry + ".dll", Geometry, "IMovingPosition"), 100663297, "GetCurrentPosition", null);
        IL2CPP.RegisterMethod(IL2CPP.RegisterClass(Geometry + ".dll", Geometry, "IDirectionGetter"), 100663298, "GetDirection", null);
        _positionClass = Part<Vector3>("Position", "GetCurrentPosition", "SetPosition");
        _directionClass = Part<Vector2>("Direction", "GetDirection", "SetDirection");
        _inputSwitchClass = IL2CPP.RegisterClass("ST.Input.Domain.dll", "ST.Input.Domain", "InputSwitch");
    }

    private static IntPtr Nothing(IntPtr self, void** args) => IntPtr.Zero;

    /// <summary>A class that holds one value of T, boxed in its field, with a getter and a setter.</summary>
    private static IntPtr Part<T>(string className, string getter, string setter) where T : unmanaged
    {
        IntPtr klass = IL2CPP.RegisterClass(Geometry + ".dll", Geometry, className, "_value");
        IL2CPP.RegisterMethod(klass, 1, getter, (self, _) => IL2CPP.Box(*(T*)IL2CPP.il2cpp_object_unbox(IL2CPP.Field(self, "_value"))));
        IL2CPP.RegisterMethod(klass, 2, setter, (self, args) =>
        {
            *(T*)IL2CPP.il2cpp_object_unbox(IL2CPP.Field(self, "_value")) = *(T*)args[0];
            return IntPtr.Zero;
        });
        return klass;
    }

    private static IntPtr NewPart<T>(IntPtr klass, T value) where T : unmanaged
    {
        IntPtr part = IL2CPP.il2cpp_object_new(klass);
        IL2CPP.Field(part, "_value") = IL2CPP.Box(value);
        return part;
    }

    /// <summary>A position part: an IMovingPosition and an ICharacterPositionSetter.</summary>
    public static IntPtr NewPosition(Vector3 position) => NewPart(_positionClass, position);

    /// <summary>A direction part: an IDirectionGetter and an IDirectionSetter.</summary>
    public static IntPtr NewDirection(Vector2 direction) => NewPart(_directionClass, direction);

    public static IntPtr NewInputSwitch() => IL2CPP.il2cpp_object_new(_inputSwitchClass);

    /// <summary>An IPlayerInitialize whose SetPlayerData runs the given managed code, as an injected class would.</summary>
    public static IntPtr NewPlayerInitialize(Action<IMovingPosition, IDirectionGetter, IDirectionGetter, IFieldInputSwitch> setPlayerData)
    {
        IntPtr klass = IL2CPP.RegisterClass("", "Injected", "PlayerInitialize");
        IL2CPP.RegisterMethod(klass, 1, "SetPlayerData", (self, args) =>
        {
            setPlayerData(Wrap<IMovingPosition>(args[0]), Wrap<IDirectionGetter>(args[1]), Wrap<IDirectionGetter>(args[2]), Wrap<IFieldInputSwitch>(args[3]));
            return IntPtr.Zero;
        });
        return IL2CPP.il2cpp_object_new(klass);
    }

    private static T Wrap<T>(void* pointer) => pointer == null ? default : (T)Activator.CreateInstance(typeof(T), (IntPtr)pointer);
}

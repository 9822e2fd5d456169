using System;
using System.Collections.Generic;
using Il2CppInterop.Runtime;
using MELRERO.Scenes.PlayerCreator;
using ST.Geometry.Domain;
using ST.Input.Domain;
using UnityEngine;
using Xunit;

// The stand-in runtime's tables are process-wide: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class PlayerCreatorTests
{
    [Fact]
    public void Awake_hands_the_scenes_sources_in_order_to_the_player_initialize()
    {
        IntPtr position = GameAssembly.NewPosition(new Vector3(1, 2, 3));
        IntPtr direction = GameAssembly.NewDirection(new Vector2(1, 0));
        IntPtr faceDirection = GameAssembly.NewDirection(new Vector2(0, 1));
        IntPtr inputSwitch = GameAssembly.NewInputSwitch();
        var handed = new List<IntPtr>();
        var initializer = new PlayerSceneInitializer();
        Assert.Null(initializer._fieldInputSwitch);

        initializer._playerInitialize = new IPlayerInitialize(GameAssembly.NewPlayerInitialize((m, d, f, s) =>
            handed.AddRange([m.Pointer, d.Pointer, f.Pointer, s.Pointer])));
        initializer._movingPosition = new IMovingPosition(position);
        initializer._directionGetter = new IDirectionGetter(direction);
        initializer._faceDirectionGetter = new IDirectionGetter(faceDirection);
        initializer._fieldInputSwitch = new IFieldInputSwitch(inputSwitch);
        Assert.Equal([position, direction, faceDirection, inputSwitch], new[] { initializer._movingPosition.Pointer,
            initializer._directionGetter.Pointer, initializer._faceDirectionGetter.Pointer, initializer._fieldInputSwitch.Pointer });
        initializer.Awake();

        Assert.Equal([position, direction, faceDirection, inputSwitch], handed);
    }

    [Fact]
    public void SetPlayerData_runs_the_objects_own_class_with_its_four_arguments_and_raises_its_exception()
    {
        IntPtr position = GameAssembly.NewPosition(new Vector3(1, 2, 3));
        IntPtr direction = GameAssembly.NewDirection(new Vector2(1, 0));
        IntPtr inputSwitch = GameAssembly.NewInputSwitch();
        var handed = new List<IntPtr>();
        var playerInitialize = new IPlayerInitialize(GameAssembly.NewPlayerInitialize((m, d, f, s) =>
        {
            handed.AddRange([m.Pointer, d.Pointer, f?.Pointer ?? IntPtr.Zero, s.Pointer]);
            throw new InvalidOperationException("refused");
        }));

        var thrown = Assert.Throws<Il2CppException>(() => playerInitialize.SetPlayerData(
            new IMovingPosition(position), new IDirectionGetter(direction), null, new IFieldInputSwitch(inputSwitch)));

        Assert.Equal([position, direction, IntPtr.Zero, inputSwitch], handed);
        Assert.IsType<InvalidOperationException>(thrown.InnerException);
    }

    [Fact]
    public void PlayerController_moves_and_turns_the_player_through_its_parts()
    {
        IntPtr position = GameAssembly.NewPosition(new Vector3(1, 2, 3));
        IntPtr direction = GameAssembly.NewDirection(new Vector2(1, 0));
        IntPtr faceDirection = GameAssembly.NewDirection(new Vector2(1, 0));
        var controller = new PlayerController
        {
            _movingPosition = new IMovingPosition(position),
            _characterPositionSetter = new ICharacterPositionSetter(position),
            _directionSetter = new IDirectionSetter(direction),
            _faceDirectionSetter = new IDirectionSetter(faceDirection),
        };
        Assert.Equal([position, position, direction, faceDirection], new[] { controller._movingPosition.Pointer,
            controller._characterPositionSetter.Pointer, controller._directionSetter.Pointer, controller._faceDirectionSetter.Pointer });

        Vector3 before = controller.GetCurrentPosition();
        controller.SetPosition(new Vector3(7, 8, 9));
        controller.SetDirection(new Vector2(0, 1));
        controller.SetFaceDirection(new Vector2(-1, 0));

        Assert.Equal(new Vector3(1, 2, 3), before);
        Assert.Equal(new Vector3(7, 8, 9), controller.GetCurrentPosition());
        Assert.Equal(new Vector2(0, 1), new IDirectionGetter(direction).GetDirection());
        Assert.Equal(new Vector2(-1, 0), new IDirectionGetter(faceDirection).GetDirection());
    }
}

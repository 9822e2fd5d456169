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
        var controller = Wire(new PlayerController(), position, direction, faceDirection);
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

    [Fact]
    public void InstantiatePlayer_rebuilds_the_player_as_it_stood_at_the_snapshot()
    {
        IntPtr position = GameAssembly.NewPosition(new Vector3(1, 2, 3));
        IntPtr direction = GameAssembly.NewDirection(new Vector2(1, 0));
        IntPtr faceDirection = GameAssembly.NewDirection(new Vector2(1, 0));
        var player = Wire(new PlayerController(), position, direction, faceDirection);
        IntPtr prefabPosition = GameAssembly.NewPosition(new Vector3(0, 0, 0));
        IntPtr prefabDirection = GameAssembly.NewDirection(new Vector2(0, 0));
        IntPtr prefabFaceDirection = GameAssembly.NewDirection(new Vector2(0, 0));
        var prefab = new GameObject();
        Wire(prefab.AddComponent<PlayerController>(), prefabPosition, prefabDirection, prefabFaceDirection);
        var repository = new PlayerRecorderStateRepository(prefab, null);
        new PlayerSceneInitializer
        {
            _playerInitialize = new IPlayerInitialize(GameAssembly.NewPlayerInitialize(repository.SetPlayerData)),
            _movingPosition = new IMovingPosition(position),
            _directionGetter = new IDirectionGetter(direction),
            _faceDirectionGetter = new IDirectionGetter(faceDirection),
        }.Awake();

        player.SetPosition(new Vector3(4, 5, 6));
        player.SetDirection(new Vector2(0, 1));
        player.SetFaceDirection(new Vector2(0, -1));
        repository.SnapShot();
        player.SetPosition(new Vector3(9, 9, 9));
        player.SetDirection(new Vector2(-1, 0));
        player.SetFaceDirection(new Vector2(-1, 0));
        repository.InstantiatePlayer(new Zenject.DiContainer());

        // The rebuilt player's fields point at the prefab's parts.
        Assert.Equal(new Vector3(4, 5, 6), new IMovingPosition(prefabPosition).GetCurrentPosition());
        Assert.Equal(new Vector2(0, 1), new IDirectionGetter(prefabDirection).GetDirection());
        Assert.Equal(new Vector2(0, -1), new IDirectionGetter(prefabFaceDirection).GetDirection());
    }

    private static PlayerController Wire(PlayerController controller, IntPtr position, IntPtr direction, IntPtr faceDirection)
    {
        controller._movingPosition = new IMovingPosition(position);
        controller._characterPositionSetter = new ICharacterPositionSetter(position);
        controller._directionSetter = new IDirectionSetter(direction);
        controller._faceDirectionSetter = new IDirectionSetter(faceDirection);
        return controller;
    }
}

/*
 * Checks the player creator's scene code against the game's native objects. A scene initializer's
 * Awake must pass its four sources, in order, to the player initialize. The player controller must
 * move and turn through its parts. The recorder repository must rebuild the player from its prefab
 * at the snapshot's values. Each test builds native parts with GameAssembly, wires wrappers to
 * them and reads values back through the getters, which dispatch to the part's own class.
 */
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
        var (position, direction, faceDirection) = NewParts(new Vector3(1, 2, 3), new Vector2(1, 0));
        IntPtr inputSwitch = GameAssembly.NewInputSwitch();
        // Collects each argument's native pointer in the order the injected SetPlayerData receives
        // them, so the last assert checks both identity and order.
        var handed = new List<IntPtr>();
        var initializer = new PlayerSceneInitializer();
        Assert.Null(initializer._fieldInputSwitch);

        initializer._playerInitialize = new IPlayerInitialize(GameAssembly.NewPlayerInitialize((m, d, f, s) =>
            handed.AddRange([m.Pointer, d.Pointer, f.Pointer, s.Pointer])));
        initializer._movingPosition = new IMovingPosition(position);
        initializer._directionGetter = new IDirectionGetter(direction);
        initializer._faceDirectionGetter = new IDirectionGetter(faceDirection);
        initializer._fieldInputSwitch = new IFieldInputSwitch(inputSwitch);
        // Reading the fields back before Awake shows each one holds the pointer it was given, so
        // the final assert tests only the hand-off.
        Assert.Equal([position, direction, faceDirection, inputSwitch], new[] { initializer._movingPosition.Pointer,
            initializer._directionGetter.Pointer, initializer._faceDirectionGetter.Pointer, initializer._fieldInputSwitch.Pointer });
        initializer.Awake();

        Assert.Equal([position, direction, faceDirection, inputSwitch], handed);
    }

    [Fact]
    public void SetPlayerData_runs_the_objects_own_class_with_its_four_arguments_and_raises_its_exception()
    {
        var (position, direction, _) = NewParts(new Vector3(1, 2, 3), new Vector2(1, 0));
        IntPtr inputSwitch = GameAssembly.NewInputSwitch();
        var handed = new List<IntPtr>();
        var playerInitialize = new IPlayerInitialize(GameAssembly.NewPlayerInitialize((m, d, f, s) =>
        {
            // The null face direction reaches the delegate as null, because GameAssembly's Wrap
            // turns a null argument slot into the default wrapper, so IntPtr.Zero is recorded in
            // its place.
            handed.AddRange([m.Pointer, d.Pointer, f?.Pointer ?? IntPtr.Zero, s.Pointer]);
            throw new InvalidOperationException("refused");
        }));

        // The runtime invoke catches the delegate's exception and returns its handle, so it
        // surfaces as an Il2CppException whose inner exception is the original.
        var thrown = Assert.Throws<Il2CppException>(() => playerInitialize.SetPlayerData(
            new IMovingPosition(position), new IDirectionGetter(direction), null, new IFieldInputSwitch(inputSwitch)));

        Assert.Equal([position, direction, IntPtr.Zero, inputSwitch], handed);
        Assert.IsType<InvalidOperationException>(thrown.InnerException);
    }

    [Fact]
    public void PlayerController_moves_and_turns_the_player_through_its_parts()
    {
        var parts = NewParts(new Vector3(1, 2, 3), new Vector2(1, 0));
        // Wire points both the position getter and the position setter at the same part, so
        // GetCurrentPosition sees what SetPosition wrote.
        var controller = Wire(new PlayerController(), parts);
        Assert.Equal([parts.Position, parts.Position, parts.Direction, parts.FaceDirection], new[] { controller._movingPosition.Pointer,
            controller._characterPositionSetter.Pointer, controller._directionSetter.Pointer, controller._faceDirectionSetter.Pointer });

        Vector3 before = controller.GetCurrentPosition();
        Move(controller, new Vector3(7, 8, 9), new Vector2(0, 1), new Vector2(-1, 0));

        Assert.Equal(new Vector3(1, 2, 3), before);
        Assert.Equal(new Vector3(7, 8, 9), controller.GetCurrentPosition());
        // Direction and face direction are separate parts, so each keeps its own value: (0, 1) and
        // (-1, 0).
        Assert.Equal(new Vector2(0, 1), new IDirectionGetter(parts.Direction).GetDirection());
        Assert.Equal(new Vector2(-1, 0), new IDirectionGetter(parts.FaceDirection).GetDirection());
    }

    [Fact]
    public void InstantiatePlayer_rebuilds_the_player_as_it_stood_at_the_snapshot()
    {
        var live = NewParts(new Vector3(1, 2, 3), new Vector2(1, 0));
        var player = Wire(new PlayerController(), live);
        var prefab = new GameObject();
        // The prefab's parts start at zero, so a nonzero value read from them at the end can only
        // have been written after the rebuild.
        var prefabParts = NewParts(new Vector3(0, 0, 0), new Vector2(0, 0));
        Wire(prefab.AddComponent<PlayerController>(), prefabParts);
        var repository = new PlayerRecorderStateRepository(prefab, null);
        new PlayerSceneInitializer
        {
            _playerInitialize = new IPlayerInitialize(GameAssembly.NewPlayerInitialize(repository.SetPlayerData)),
            _movingPosition = new IMovingPosition(live.Position),
            _directionGetter = new IDirectionGetter(live.Direction),
            _faceDirectionGetter = new IDirectionGetter(live.FaceDirection),
        }.Awake();

        // The snapshot is taken at (4, 5, 6), and the later move to (9, 9, 9) must not show in the
        // rebuilt player.
        Move(player, new Vector3(4, 5, 6), new Vector2(0, 1), new Vector2(0, -1));
        repository.SnapShot();
        Move(player, new Vector3(9, 9, 9), new Vector2(-1, 0), new Vector2(-1, 0));
        repository.InstantiatePlayer(new Zenject.DiContainer());

        // The rebuilt player's fields point at the prefab's parts.
        Assert.Equal(new Vector3(4, 5, 6), new IMovingPosition(prefabParts.Position).GetCurrentPosition());
        Assert.Equal(new Vector2(0, 1), new IDirectionGetter(prefabParts.Direction).GetDirection());
        Assert.Equal(new Vector2(0, -1), new IDirectionGetter(prefabParts.FaceDirection).GetDirection());
    }

    private record Parts(IntPtr Position, IntPtr Direction, IntPtr FaceDirection);

    /// <summary>
    /// Both directions start with the same value but are distinct native objects, so setting one
    /// leaves the other unchanged.
    /// </summary>
    private static Parts NewParts(Vector3 position, Vector2 direction) =>
        new(GameAssembly.NewPosition(position), GameAssembly.NewDirection(direction), GameAssembly.NewDirection(direction));

    /// <summary>
    /// Lets the one position part serve as both getter and setter, matching how the example program
    /// wires its controllers.
    /// </summary>
    private static PlayerController Wire(PlayerController controller, Parts parts)
    {
        controller._movingPosition = new IMovingPosition(parts.Position);
        controller._characterPositionSetter = new ICharacterPositionSetter(parts.Position);
        controller._directionSetter = new IDirectionSetter(parts.Direction);
        controller._faceDirectionSetter = new IDirectionSetter(parts.FaceDirection);
        return controller;
    }

    private static void Move(PlayerController player, Vector3 position, Vector2 direction, Vector2 faceDirection)
    {
        player.SetPosition(position);
        player.SetDirection(direction);
        player.SetFaceDirection(faceDirection);
    }
}

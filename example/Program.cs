// The start: plays the engine's part on the stand-ins. It makes the live player and the scene's objects,
// wakes the scene, moves and turns the player, takes a snapshot, moves the player on, and rebuilds it
// from its prefab, printing each step's values read back through the wrappers.
using System;
using MELRERO.Scenes.PlayerCreator;
using ST.Geometry.Domain;
using ST.Input.Domain;
using UnityEngine;
using Zenject;

IntPtr position = GameAssembly.NewPosition(new Vector3(0, 0, 0));
IntPtr direction = GameAssembly.NewDirection(new Vector2(0, 1));
IntPtr faceDirection = GameAssembly.NewDirection(new Vector2(0, 1));
var player = Controller(new GameObject(), position, direction, faceDirection);

// The prefab's player controller points at fresh parts, away from the live player.
var prefab = new GameObject();
IntPtr prefabPosition = GameAssembly.NewPosition(new Vector3(100, 0, 100));
IntPtr prefabDirection = GameAssembly.NewDirection(new Vector2(0, -1));
IntPtr prefabFaceDirection = GameAssembly.NewDirection(new Vector2(0, -1));
Controller(prefab, prefabPosition, prefabDirection, prefabFaceDirection);

var repository = new PlayerRecorderStateRepository(prefab, new IUIInputSwitch(GameAssembly.NewInputSwitch()));
var initializer = new PlayerSceneInitializer
{
    _playerInitialize = new IPlayerInitialize(GameAssembly.NewPlayerInitialize(repository.SetPlayerData)),
    _movingPosition = new IMovingPosition(position),
    _directionGetter = new IDirectionGetter(direction),
    _faceDirectionGetter = new IDirectionGetter(faceDirection),
    _fieldInputSwitch = new IFieldInputSwitch(GameAssembly.NewInputSwitch()),
};
initializer.Awake();
Console.WriteLine($"After Awake:     position {repository._movingPosition.GetCurrentPosition()}");

Move(new Vector3(3, 0, 4), new Vector2(1, 0), new Vector2(0, -1));
Console.WriteLine($"Moved, turned:   position {player.GetCurrentPosition()}, direction {repository._directionGetter.GetDirection()}, face direction {repository._faceDirectionGetter.GetDirection()}");

repository.SnapShot();
Console.WriteLine($"Snapshot:        position {repository._position}, direction {repository._direction}, face direction {repository._faceDirection}");

Move(new Vector3(-5, 0, 2), new Vector2(-1, 0), new Vector2(-1, 0));
Console.WriteLine($"Moved on:        position {player.GetCurrentPosition()}");

repository.InstantiatePlayer(new DiContainer());
Console.WriteLine($"Rebuilt player:  position {new IMovingPosition(prefabPosition).GetCurrentPosition()}, direction {new IDirectionGetter(prefabDirection).GetDirection()}, face direction {new IDirectionGetter(prefabFaceDirection).GetDirection()}");

void Move(Vector3 to, Vector2 towards, Vector2 facing)
{
    player.SetPosition(to);
    player.SetDirection(towards);
    player.SetFaceDirection(facing);
}

static PlayerController Controller(GameObject gameObject, IntPtr position, IntPtr direction, IntPtr faceDirection)
{
    var controller = gameObject.AddComponent<PlayerController>();
    controller._movingPosition = new IMovingPosition(position);
    controller._characterPositionSetter = new ICharacterPositionSetter(position);
    controller._directionSetter = new IDirectionSetter(direction);
    controller._faceDirectionSetter = new IDirectionSetter(faceDirection);
    return controller;
}

/*
 * Records a player's position, movement direction and facing direction, then builds a new player
 * from a prefab with those values. SetPlayerData must supply the sources before SnapShot reads
 * them, and InstantiatePlayer applies whatever the last SnapShot stored.
 */
using ST.Geometry.Domain;
using ST.Input.Domain;
using UnityEngine;
using Zenject;

namespace MELRERO.Scenes.PlayerCreator
{
    public class PlayerRecorderStateRepository
    {
        public IMovingPosition _movingPosition;
        public IDirectionGetter _directionGetter;
        public IDirectionGetter _faceDirectionGetter;
        public IFieldInputSwitch _fieldInputSwitch;
        public IUIInputSwitch _uiInputSwitch;

        public bool _isSubscribed;

        public GameObject _playerPrefab;

        /// <summary>
        /// These hold the latest snapshot, and each SnapShot call overwrites all three.
        /// </summary>
        public Vector3 _position;
        public Vector2 _direction;
        public Vector2 _faceDirection;

        public PlayerRecorderStateRepository(GameObject playerPrefab, IUIInputSwitch uiInputSwitch)
        {
            _playerPrefab = playerPrefab;
            _uiInputSwitch = uiInputSwitch;
        }

        /// <summary>
        /// Reads all three sources at this moment; if SetPlayerData has not set them, the first
        /// read throws a NullReferenceException.
        /// </summary>
        public virtual void SnapShot()
        {
            _position = _movingPosition.GetCurrentPosition();
            _direction = _directionGetter.GetDirection();
            _faceDirection = _faceDirectionGetter.GetDirection();
        }

        /// <summary>
        /// Creates the prefab through the Zenject container so its dependencies are injected, then
        /// applies the stored state; before any SnapShot that state is zero vectors.
        /// </summary>
        public virtual void InstantiatePlayer(DiContainer diContainer)
        {
            var playerController = diContainer.InstantiatePrefab(_playerPrefab).GetComponent<PlayerController>();
            playerController.SetPosition(_position);
            playerController.SetDirection(_direction);
            playerController.SetFaceDirection(_faceDirection);
        }

        public virtual void SetPlayerData(IMovingPosition movingPosition, IDirectionGetter direction,
            IDirectionGetter faceDirection,
            IFieldInputSwitch fieldInputSwitch)
        {
            _movingPosition = movingPosition;
            _directionGetter = direction;
            _faceDirectionGetter = faceDirection;
            _fieldInputSwitch = fieldInputSwitch;

            
        }
    }
}

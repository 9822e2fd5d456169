// Stand-in for the Unity engine and Zenject: the value types, components and prefab instantiation that
// the scene's code uses. A component is an Il2CppInterop wrapper over its native object.
using System;
using System.Collections.Generic;
using System.Linq;
using Il2CppInterop.Runtime;
using Il2CppInterop.Runtime.InteropTypes;

namespace UnityEngine
{
    public struct Vector2(float x, float y)
    {
        public float x = x, y = y;

        public override string ToString() => FormattableString.Invariant($"({x:F2}, {y:F2})");
    }

    public struct Vector3(float x, float y, float z)
    {
        public float x = x, y = y, z = z;

        public override string ToString() => FormattableString.Invariant($"({x:F2}, {y:F2}, {z:F2})");
    }

    public class MonoBehaviour(IntPtr pointer) : Il2CppObjectBase(pointer);

    public class GameObject
    {
        internal readonly List<MonoBehaviour> Components = new();

        /// <summary>Makes the component with its constructor, so natively.</summary>
        public T AddComponent<T>() where T : MonoBehaviour, new()
        {
            var component = new T();
            Components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : MonoBehaviour => Components.OfType<T>().FirstOrDefault();
    }
}

namespace Zenject
{
    public class DiContainer
    {
        /// <summary>
        /// A new GameObject holding a copy of each of the prefab's components' native objects, in the
        /// same wrapper type: the copies' fields point at the same parts as the prefab's.
        /// </summary>
        public UnityEngine.GameObject InstantiatePrefab(UnityEngine.GameObject prefab)
        {
            var instance = new UnityEngine.GameObject();
            foreach (var component in prefab.Components)
                instance.Components.Add((UnityEngine.MonoBehaviour)Activator.CreateInstance(component.GetType(), IL2CPP.Clone(component.Pointer)));
            return instance;
        }
    }
}

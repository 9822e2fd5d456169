// Stand-in for Il2CppInterop and the IL2CPP runtime behind it, with the members that the wrappers call.
// A native object is a zeroed block of unmanaged memory: slot 0 holds its class, then one pointer-sized
// slot per field. Classes, fields and methods are managed records behind GCHandle pointers, registered by
// the game's side (GameAssembly).
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Il2CppInterop.Runtime.InteropTypes;

namespace Il2CppInterop.Common.Attributes
{
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Constructor)]
    public sealed class CallerCountAttribute(int count) : Attribute
    {
        public int Count { get; } = count;
    }

    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Constructor)]
    public sealed class CachedScanResultsAttribute : Attribute
    {
        public int RefRangeStart, RefRangeEnd, XrefRangeStart, XrefRangeEnd;
        public long MetadataInitTokenRva, MetadataInitFlagRva;
    }
}

namespace Il2CppInterop.Runtime.InteropTypes
{
    public class Il2CppObjectBase(IntPtr pointer)
    {
        public IntPtr Pointer { get; } = pointer;
    }
}

namespace Il2CppInterop.Runtime
{
    public static class Il2CppClassPointerStore<T>
    {
        public static IntPtr NativeClassPtr;
    }

    /// <summary>An exception thrown inside a native call; the native exception is its inner one.</summary>
    public class Il2CppException(IntPtr exception)
        : Exception(Native(exception).Message, Native(exception))
    {
        private static Exception Native(IntPtr exception) => (Exception)GCHandle.FromIntPtr(exception).Target;

        public static void RaiseExceptionIfNecessary(IntPtr returnedException)
        {
            if (returnedException != IntPtr.Zero) throw new Il2CppException(returnedException);
        }
    }

    /// <summary>The body of a native method: the object it runs on and its argument slots.</summary>
    public unsafe delegate IntPtr NativeMethodBody(IntPtr self, void** args);

    public static unsafe class IL2CPP
    {
        private sealed record ClassInfo(Dictionary<string, IntPtr> Fields, Dictionary<int, IntPtr> ByToken, Dictionary<string, IntPtr> ByName);
        private sealed record FieldInfo(uint Offset);
        private sealed record MethodInfo(string Name, NativeMethodBody Body);

        private static readonly Dictionary<string, IntPtr> Classes = new();

        private static IntPtr Handle(object target) => GCHandle.ToIntPtr(GCHandle.Alloc(target));

        private static T Target<T>(IntPtr pointer) =>
            pointer == IntPtr.Zero ? throw new NullReferenceException() : (T)GCHandle.FromIntPtr(pointer).Target;

        private static ClassInfo ClassOf(IntPtr obj) => Target<ClassInfo>(obj == IntPtr.Zero ? IntPtr.Zero : *(IntPtr*)obj);

        private static string Key(string assemblyName, string namespaze, string className) => $"{assemblyName}/{namespaze}.{className}";

        private static int SizeOf(IntPtr klass) => (1 + Target<ClassInfo>(klass).Fields.Count) * IntPtr.Size;

        public static IntPtr GetIl2CppClass(string assemblyName, string namespaze, string className) =>
            Classes.GetValueOrDefault(Key(assemblyName, namespaze, className));

        public static IntPtr GetIl2CppField(IntPtr klass, string fieldName) =>
            klass == IntPtr.Zero ? IntPtr.Zero : Target<ClassInfo>(klass).Fields.GetValueOrDefault(fieldName);

        public static IntPtr GetIl2CppMethodByToken(IntPtr klass, int token) =>
            klass == IntPtr.Zero ? IntPtr.Zero : Target<ClassInfo>(klass).ByToken.GetValueOrDefault(token);

        public static uint il2cpp_field_get_offset(IntPtr field) => Target<FieldInfo>(field).Offset;

        public static IntPtr il2cpp_object_new(IntPtr klass)
        {
            int size = SizeOf(klass);
            IntPtr obj = Marshal.AllocHGlobal(size);
            new Span<byte>((void*)obj, size).Clear();
            *(IntPtr*)obj = klass;
            return obj;
        }

        public static void il2cpp_gc_wbarrier_set_field(IntPtr obj, IntPtr targetAddress, IntPtr value) => *(IntPtr*)targetAddress = value;

        public static void il2cpp_runtime_class_init(IntPtr klass)
        {
        }

        /// <summary>The method of the same name in the object's own class, else the one asked for.</summary>
        public static IntPtr il2cpp_object_get_virtual_method(IntPtr obj, IntPtr method) =>
            ClassOf(obj).ByName.GetValueOrDefault(Target<MethodInfo>(method).Name, method);

        public static IntPtr il2cpp_runtime_invoke(IntPtr method, IntPtr obj, void** param, ref IntPtr exc)
        {
            try
            {
                return Target<MethodInfo>(method).Body(obj, param);
            }
            catch (Exception e)
            {
                exc = Handle(e);
                return IntPtr.Zero;
            }
        }

        public static IntPtr il2cpp_object_unbox(IntPtr obj) => obj + IntPtr.Size;

        public static IntPtr Il2CppObjectBaseToPtr(Il2CppObjectBase obj) => obj?.Pointer ?? IntPtr.Zero;

        public static IntPtr Il2CppObjectBaseToPtrNotNull(Il2CppObjectBase obj) => obj?.Pointer ?? throw new NullReferenceException();

        // The game's side: what its compiled code registers and does.

        public static IntPtr RegisterClass(string assemblyName, string namespaze, string className, params string[] fields)
        {
            var offsets = new Dictionary<string, IntPtr>();
            for (int i = 0; i < fields.Length; i++) offsets[fields[i]] = Handle(new FieldInfo((uint)((i + 1) * IntPtr.Size)));
            return Classes[Key(assemblyName, namespaze, className)] = Handle(new ClassInfo(offsets, new(), new()));
        }

        public static void RegisterMethod(IntPtr klass, int token, string name, NativeMethodBody body)
        {
            IntPtr method = Handle(new MethodInfo(name, body));
            Target<ClassInfo>(klass).ByToken[token] = method;
            Target<ClassInfo>(klass).ByName[name] = method;
        }

        public static ref IntPtr Field(IntPtr obj, string name) =>
            ref *(IntPtr*)(obj + (int)il2cpp_field_get_offset(ClassOf(obj).Fields[name]));

        /// <summary>Runs the named method of the object's class; an exception goes on to the outer invoke.</summary>
        public static IntPtr Invoke(IntPtr obj, string name, params IntPtr[] args)
        {
            fixed (IntPtr* slots = args) return Target<MethodInfo>(ClassOf(obj).ByName[name]).Body(obj, (void**)slots);
        }

        public static IntPtr Box<T>(T value) where T : unmanaged
        {
            IntPtr box = Marshal.AllocHGlobal(IntPtr.Size + sizeof(T));
            *(IntPtr*)box = IntPtr.Zero;
            *(T*)il2cpp_object_unbox(box) = value;
            return box;
        }

        /// <summary>A new object of the same class with the same field values.</summary>
        public static IntPtr Clone(IntPtr obj)
        {
            int size = SizeOf(*(IntPtr*)obj);
            IntPtr copy = il2cpp_object_new(*(IntPtr*)obj);
            Buffer.MemoryCopy((void*)obj, (void*)copy, size, size);
            return copy;
        }
    }
}

// Stand-in for Unity's Object (no engine here): names, "destroyed == null", Instantiate (a copy of an object tree), Destroy, Find.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        string objectName = "";
        internal bool destroyed;

        // Set while Instantiate copies fields: original object -> its copy.
        internal static Dictionary<Object, Object> cloneMap;

        public virtual string name { get { return objectName; } set { objectName = value; } }
        public override string ToString() { return name + " (" + GetType().FullName + ")"; }

        static bool IsNull(Object o) { return (object)o == null || o.destroyed; }
        public static implicit operator bool(Object o) { return !IsNull(o); }
        public static bool operator ==(Object a, Object b)
        {
            bool aNull = IsNull(a), bNull = IsNull(b);
            return aNull || bNull ? aNull && bNull : (object)a == (object)b;
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) { return Clone(original, true, position, rotation); }
        public static T Instantiate<T>(T original) where T : Object { return (T)Clone(original, false, Vector3.zero, Quaternion.identity); }

        static Object Clone(Object original, bool placed, Vector3 position, Quaternion rotation)
        {
            if (IsNull(original)) throw new ArgumentException("The thing you want to instantiate is null.");
            GameObject source = original as GameObject ?? (original is Component ? ((Component)original).gameObject : null);
            if (source == null)
            {
                // Any other Object is copied member by member, so reference fields such as a
                // Material's dictionaries stay shared with the original, whereas Unity's
                // Instantiate gives an independent copy.
                Object copy = (Object)original.MemberwiseClone();
                copy.name = original.name + "(Clone)";
                return copy;
            }
            var map = new Dictionary<Object, Object>();
            GameObject root = CopyTree(source, map);
            cloneMap = map;
            try
            {
                foreach (KeyValuePair<Object, Object> pair in map)
                    if (pair.Key is Component) pair.Value.CopyFrom(pair.Key);
            }
            finally { cloneMap = null; }
            root.name = source.name + "(Clone)";
            root.transform.position = placed ? position : source.transform.position;
            root.transform.rotation = placed ? rotation : source.transform.rotation;
            Host.Sync(root);
            return map[original];
        }

        static GameObject CopyTree(GameObject source, Dictionary<Object, Object> map)
        {
            var copy = new GameObject(source.name);
            copy.tag = source.tag;
            copy.layer = source.layer;
            copy.activeSelfValue = source.activeSelfValue;
            map[source] = copy;
            map[source.transform] = copy.transform;
            foreach (Component c in source.components)
                if (!(c is Transform)) map[c] = copy.AttachComponent(c.GetType());
            foreach (Transform child in source.transform)
                CopyTree(child.gameObject, map).transform.Attach(copy.transform);
            return copy;
        }

        // Instantiate's field copy: engine components copy every field; scripts copy their serialized fields
        // (the others keep what their constructor gave). Links into the copied tree point to the copies.
        protected internal virtual void CopyFrom(Object source)
        {
            for (Type t = GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component) && t != typeof(Object); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (!(this is MonoBehaviour) || Serialization.IsSerialized(f))
                        f.SetValue(this, CopyValue(f.GetValue(source), this is MonoBehaviour, 0));
        }

        static object CopyValue(object value, bool deep, int depth)
        {
            if (value == null) return null;
            if (value is Object)
            {
                Object mapped;
                return cloneMap.TryGetValue((Object)value, out mapped) ? mapped : value;
            }
            Type type = value.GetType();
            if (type.IsArray)
            {
                var source = (Array)value;
                Array copy = Array.CreateInstance(type.GetElementType(), source.Length);
                for (int i = 0; i < source.Length; i++) copy.SetValue(CopyValue(source.GetValue(i), deep, depth), i);
                return copy;
            }
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
            {
                var copy = (IList)Activator.CreateInstance(type);
                foreach (object item in (IList)value) copy.Add(CopyValue(item, deep, depth));
                return copy;
            }
            if (deep && depth < 10 && type.IsClass && type != typeof(string) && Serialization.IsSerializableClass(type))
            {
                object copy = Serialization.Create(type);
                foreach (FieldInfo f in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                    if (Serialization.IsSerialized(f)) f.SetValue(copy, CopyValue(f.GetValue(value), deep, depth + 1));
                return copy;
            }
            return value;
        }

        public static void Destroy(Object obj) { Host.QueueDestroy(obj, 0); }
        public static void Destroy(Object obj, float t) { Host.QueueDestroy(obj, t); }
        public static void DestroyImmediate(Object obj) { if (!IsNull(obj)) Host.DestroyNow(obj); }

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? (target is Component ? ((Component)target).gameObject : null);
            if (go != null) go.transform.root.gameObject.kept = true;
        }

        public static Object FindObjectOfType(Type type)
        {
            Object[] found = FindObjectsOfType(type);
            return found.Length > 0 ? found[0] : null;
        }

        public static Object[] FindObjectsOfType(Type type)
        {
            var found = new List<Object>();
            foreach (GameObject g in Host.AllObjects())
            {
                if (!g.activeInHierarchy) continue;
                if (type.IsInstanceOfType(g)) found.Add(g);
                foreach (Component c in g.components) if (type.IsInstanceOfType(c)) found.Add(c);
            }
            return found.ToArray();
        }
    }

    // Unity's serializer rules, as far as the stand-in needs them: which fields it keeps, and the values
    // it gives to null ones (empty strings, arrays and lists, new instances of [Serializable] classes).
    internal static class Serialization
    {
        /// <summary>
        /// Only public fields count here, while Unity also keeps private fields marked
        /// [SerializeField]; such fields are neither copied by Instantiate nor given defaults in
        /// this stub.
        /// </summary>
        internal static bool IsSerialized(FieldInfo f)
        {
            return f.IsPublic && !f.IsStatic && !f.IsInitOnly && !f.IsDefined(typeof(NonSerializedAttribute), false) && IsSerializableType(f.FieldType);
        }

        static bool IsSerializableType(Type t)
        {
            if (t.IsArray) return t.GetArrayRank() == 1 && IsSerializableElement(t.GetElementType());
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return IsSerializableElement(t.GetGenericArguments()[0]);
            return IsSerializableElement(t);
        }

        static bool IsSerializableElement(Type t)
        {
            if (t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t)) return true;
            if (t.IsValueType) return t.Namespace == "UnityEngine" || t.IsDefined(typeof(SerializableAttribute), false);
            return IsSerializableClass(t);
        }

        internal static bool IsSerializableClass(Type t)
        {
            return t.IsClass && t.IsDefined(typeof(SerializableAttribute), false) && !t.IsAbstract && !t.IsGenericType && !typeof(Object).IsAssignableFrom(t)
                && !typeof(Delegate).IsAssignableFrom(t) && t != typeof(string);
        }

        internal static object Create(Type t)
        {
            return t.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null
                ? Activator.CreateInstance(t, true)
                : System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(t);
        }

        internal static void FillDefaults(object target, List<Type> filling)
        {
            Type type = target.GetType();
            filling.Add(type);
            for (Type t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(object); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
                {
                    if (!IsSerialized(f)) continue;
                    Type ft = f.FieldType;
                    object value = f.GetValue(target);
                    if (value == null)
                    {
                        if (ft == typeof(string)) value = "";
                        else if (ft.IsArray) value = Array.CreateInstance(ft.GetElementType(), 0);
                        else if (ft.IsGenericType) value = Activator.CreateInstance(ft);
                        else if (IsSerializableClass(ft) && !filling.Contains(ft)) value = Create(ft);
                        if (value != null) f.SetValue(target, value);
                    }
                    if (value != null && IsSerializableClass(ft) && !filling.Contains(ft)) FillDefaults(value, filling);
                }
            filling.RemoveAt(filling.Count - 1);
        }
    }
}

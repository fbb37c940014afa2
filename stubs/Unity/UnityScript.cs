// Stand-in for the UnityScript runtime (no engine here): late-bound calls by reflection, the JavaScript-style Array and array helpers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using Boo.Lang.Runtime;

namespace UnityScript.Lang
{
    public static class UnityRuntimeServices
    {
        // Calls the public method of that name whose parameters take the arguments; a System.Type target means a static method.
        public static object Invoke(object target, string name, object[] args, Type scriptBaseType)
        {
            Type type = target as Type ?? target.GetType();
            object instance = target is Type ? null : target;
            foreach (MethodInfo m in type.GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.FlattenHierarchy))
            {
                ParameterInfo[] ps = m.GetParameters();
                if (m.Name != name || ps.Length != args.Length) continue;
                object[] call = new object[args.Length];
                try { for (int i = 0; i < args.Length; i++) call[i] = RuntimeServices.Coerce(args[i], ps[i].ParameterType); }
                catch (InvalidCastException) { continue; }
                return m.Invoke(instance, call);
            }
            throw new MissingMethodException(type.FullName, name);
        }

        public static object GetProperty(object target, string name) { return RuntimeServices.GetMember(target, name); }

        public static IEnumerator GetEnumerator(object obj)
        {
            if (obj is IEnumerator e) return e;
            return ((IEnumerable)obj).GetEnumerator();
        }

        // Writes changed value-type copies back to their owners, in order, stopping at the first value that is not a value type.
        public static void PropagateValueTypeChanges(ValueTypeChange[] changes)
        {
            foreach (ValueTypeChange change in changes)
            {
                if (!(change.Value is ValueType)) break;
                change.Propagate();
            }
        }

        public abstract class ValueTypeChange
        {
            public object Target, Value;
            protected ValueTypeChange(object target, object value) { Target = target; Value = value; }
            public abstract void Propagate();
        }

        public class MemberValueTypeChange : ValueTypeChange
        {
            public string Member;
            public MemberValueTypeChange(object target, string member, object value) : base(target, value) { Member = member; }
            public override void Propagate() { RuntimeServices.SetProperty(Target, Member, Value); }
        }
    }

    // UnityScript's growable Array of objects.
    public class Array : IEnumerable
    {
        readonly List<object> items;
        public Array() { items = new List<object>(); }
        public Array(params object[] items) { this.items = new List<object>(items); }
        public static implicit operator Array(System.Array array)
        {
            Array result = new Array();
            foreach (object o in array) result.items.Add(o);
            return result;
        }
        public int length { get { return items.Count; } }
        public object this[int index] { get { return items[index]; } set { items[index] = value; } }
        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
    }

    public static class Extensions
    {
        public static int get_length(this System.Array array) { return array.Length; }
    }

    public static class UnityBuiltins
    {
        public static int parseInt(string value) { return int.Parse(value); }
    }
}

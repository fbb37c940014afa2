// Stand-in for the Boo runtime (no engine here): the late-bound helpers that decompiled UnityScript calls, done by reflection.
using System;
using System.Reflection;

namespace Boo.Lang
{
    internal class _Ns { }
}

namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        const BindingFlags Members = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.FlattenHierarchy;

        // A System.Type target means a static member of that type.
        internal static MemberInfo FindMember(object target, string name, out object instance)
        {
            Type type = target as Type ?? target.GetType();
            instance = target is Type ? null : target;
            MemberInfo[] found = type.GetMember(name, MemberTypes.Field | MemberTypes.Property, Members);
            foreach (MemberInfo m in found)
                if (!(m is PropertyInfo p) || p.GetIndexParameters().Length == 0) return m;
            throw new MissingMemberException(type.FullName, name);
        }

        internal static object GetMember(object target, string name)
        {
            object instance;
            MemberInfo m = FindMember(target, name, out instance);
            return m is FieldInfo f ? f.GetValue(instance) : ((PropertyInfo)m).GetValue(instance);
        }

        // Sets a field or property by name; a boxed value type target is changed in its box.
        public static object SetProperty(object target, string name, object value)
        {
            object instance;
            MemberInfo m = FindMember(target, name, out instance);
            if (m is FieldInfo f) f.SetValue(instance, Coerce(value, f.FieldType));
            else ((PropertyInfo)m).SetValue(instance, Coerce(value, ((PropertyInfo)m).PropertyType));
            return value;
        }

        // Reads the member, then indexes it: an array by position, anything else through its default member (Item).
        public static object GetSlice(object target, string name, object[] args)
        {
            object value = name == "" ? target : GetMember(target, name);
            if (value is Array array) return array.GetValue(Array.ConvertAll(args, a => (int)Coerce(a, typeof(int))));
            foreach (PropertyInfo p in value.GetType().GetProperties())
                if (p.Name == "Item" && p.GetIndexParameters().Length == args.Length)
                {
                    ParameterInfo[] ps = p.GetIndexParameters();
                    object[] index = new object[args.Length];
                    for (int i = 0; i < args.Length; i++) index[i] = Coerce(args[i], ps[i].ParameterType);
                    return p.GetValue(value, index);
                }
            throw new MissingMemberException(value.GetType().FullName, "Item");
        }

        public static object Coerce(object value, Type toType)
        {
            if (value == null || toType.IsInstanceOfType(value)) return value;
            if (value is IConvertible && toType.IsPrimitive) return Convert.ChangeType(value, toType);
            foreach (Type t in new[] { value.GetType(), toType })
                foreach (MethodInfo op in t.GetMethods(BindingFlags.Public | BindingFlags.Static))
                    if ((op.Name == "op_Implicit" || op.Name == "op_Explicit") && op.ReturnType == toType
                        && op.GetParameters()[0].ParameterType.IsInstanceOfType(value))
                        return op.Invoke(null, new[] { value });
            throw new InvalidCastException("Cannot cast from '" + value.GetType().FullName + "' to '" + toType.FullName + "'.");
        }

        public static bool ToBool(object value)
        {
            if (value == null) return false;
            if (value is bool b) return b;
            if (IsNumeric(value)) return Convert.ToDouble(value) != 0;
            return true;
        }

        public static bool UnboxBoolean(object value) { return Convert.ToBoolean(value); }
        // IConvertible rounds a float to the nearest integer (half to even).
        public static int UnboxInt32(object value) { return Convert.ToInt32(value); }
        public static float UnboxSingle(object value) { return Convert.ToSingle(value); }

        public static string op_Addition(string lhs, string rhs) { return lhs + rhs; }
        public static string op_Addition(string lhs, object rhs) { return lhs + rhs; }
        public static string op_Addition(object lhs, string rhs) { return lhs + rhs; }

        static bool IsNumeric(object o) { return o is int || o is float || o is double || o is long || o is short || o is byte || o is uint || o is ulong || o is ushort || o is sbyte || o is decimal; }

        public static bool EqualityOperator(object lhs, object rhs)
        {
            if (lhs == rhs) return true;
            if (lhs == null || rhs == null) return false;
            if (IsNumeric(lhs) && IsNumeric(rhs)) return Convert.ToDouble(lhs) == Convert.ToDouble(rhs);
            MethodInfo op = lhs.GetType().GetMethod("op_Equality", new[] { lhs.GetType(), rhs.GetType() });
            return op != null ? (bool)op.Invoke(null, new[] { lhs, rhs }) : lhs.Equals(rhs);
        }

        // Numbers are promoted as in Boo: double, else float, else int (int / int stays int).
        public static object InvokeBinaryOperator(string operatorName, object lhs, object rhs)
        {
            if (IsNumeric(lhs) && IsNumeric(rhs))
            {
                if (lhs is double || rhs is double || lhs is float || rhs is float)
                {
                    double a = Convert.ToDouble(lhs), b = Convert.ToDouble(rhs);
                    object r = Arithmetic(operatorName, a, b);
                    return r is double d && !(lhs is double || rhs is double) ? (object)(float)d : r;
                }
                int x = Convert.ToInt32(lhs), y = Convert.ToInt32(rhs);
                switch (operatorName)
                {
                    case "op_Addition": return x + y;
                    case "op_Subtraction": return x - y;
                    case "op_Multiply": return x * y;
                    case "op_Division": return x / y;
                    case "op_Modulus": return x % y;
                }
                return Arithmetic(operatorName, x, y);
            }
            if (operatorName == "op_Addition" && (lhs is string || rhs is string)) return string.Concat(lhs, rhs);
            foreach (Type t in new[] { lhs.GetType(), rhs.GetType() })
            {
                MethodInfo op = t.GetMethod(operatorName, BindingFlags.Public | BindingFlags.Static, null, new[] { lhs.GetType(), rhs.GetType() }, null);
                if (op != null) return op.Invoke(null, new[] { lhs, rhs });
            }
            throw new MissingMethodException(lhs.GetType().FullName, operatorName);
        }

        static object Arithmetic(string operatorName, double a, double b)
        {
            switch (operatorName)
            {
                case "op_Addition": return a + b;
                case "op_Subtraction": return a - b;
                case "op_Multiply": return a * b;
                case "op_Division": return a / b;
                case "op_Modulus": return a % b;
                case "op_LessThan": return a < b;
                case "op_LessThanOrEqual": return a <= b;
                case "op_GreaterThan": return a > b;
                case "op_GreaterThanOrEqual": return a >= b;
                case "op_Equality": return a == b;
                case "op_Inequality": return a != b;
            }
            throw new MissingMethodException("System.Double", operatorName);
        }
    }
}

// Stand-in for Unity 4's UnityScript and Boo runtimes: the members that the game's scripts call.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using UnityEngine;

namespace UnityScript.Lang
{
    // UnityScript's untyped, growing array.
    public class Array
    {
        readonly List<object> items = new List<object>();
        public int length => items.Count;
        public object this[int index] { get => items[index]; set => items[index] = value; }
        public void Add(object value) => items.Add(value);
    }

    public static class UnityBuiltins
    {
        public static int parseInt(string value) => int.Parse(value, NumberStyles.Integer, CultureInfo.InvariantCulture);
    }

    // Late-bound calls, by reflection.
    public static class UnityRuntimeServices
    {
        const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        public static object Invoke(object target, string name, object[] args, Type scriptBaseType)
        {
            // scriptBaseType is ignored here, and the method is looked up only by the exact
            // runtime types of args.
            MethodInfo method = target.GetType().GetMethod(name, Members, null, Type.GetTypeArray(args), null);
            try { return method.Invoke(target, args); }
            catch (TargetInvocationException e) { throw StandIn.Unwrap(e); }
        }

        public static object GetProperty(object target, string name)
        {
            PropertyInfo property = target.GetType().GetProperty(name, Members);
            return property != null ? property.GetValue(target) : target.GetType().GetField(name, Members).GetValue(target);
        }
    }
}

namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        public static string op_Addition(string lhs, object rhs) => lhs + Convert.ToString(rhs, CultureInfo.InvariantCulture);
    }
}

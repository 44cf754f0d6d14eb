// The start: a console host that does Unity's part for the game's scripts. It puts them on
// objects, wires their fields as the Inspector does, plays frames, hands them keys, axes, clicks and
// contacts, and prints what their GUI drew. Commands come from a file or standard input, one a line.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;
using Object = UnityEngine.Object;

/// <summary>
/// Reads commands one per line and carries each out on the scene that StandIn holds, then prints a
/// value, the frames' output or one error line.
/// </summary>
public static class Program
{
    /// <summary>
    /// Only public members, instance or static, can be reached by set and print, so a script's
    /// private field can be neither read nor written.
    /// </summary>
    const BindingFlags Members = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static;
    /// <summary>
    /// The game's assembly comes first for three reasons: ComponentType picks a script over a Unity
    /// type of the same name, Main tags errors thrown from it, and print looks up UnityEngine's
    /// static types in the second entry.
    /// </summary>
    static readonly Assembly[] assemblies = { typeof(menu).Assembly, typeof(GameObject).Assembly };

    public static void Main(string[] args)
    {
        // With a path as the first argument, commands come from that file; otherwise they come
        // from standard input until it ends.
        TextReader input = args.Length > 0 ? File.OpenText(args[0]) : Console.In;
        for (string line; (line = input.ReadLine()) != null;)
        {
            // A quoted run becomes one word without its quotes, so set A.B.c "two words" gives
            // set, A.B.c and two words; everything else splits at white space.
            List<string> words = Regex.Matches(line, "\"([^\"]*)\"|(\\S+)").Select(m => m.Groups[1].Success ? m.Groups[1].Value : m.Value).ToList();
            // Blank lines and lines whose first word starts with # are skipped.
            if (words.Count == 0 || words[0].StartsWith("#")) continue;
            // A failing command prints one error line and the next line still runs; when the
            // throwing method belongs to the game's assembly, its type and method name are added.
            try { Run(words[0], words.Skip(1).ToList()); }
            catch (Exception e) { Console.WriteLine("error: " + e.Message + (e.TargetSite?.DeclaringType?.Assembly == assemblies[0] ? " (in " + e.TargetSite.DeclaringType.Name + "." + e.TargetSite.Name + ")" : "")); }
        }
    }

    static void Run(string command, List<string> a)
    {
        switch (command)
        {
            case "object": MakeObject(a); break;
            // The first two parts name the object and the component, so set Plane.hit.score 5
            // walks only the member score of that object's hit component.
            case "set": Set(Target(a[0]), a[0].Split('.').Skip(2).ToArray(), 0, a[1]); break;
            case "send":
                GameObject self = Find(a[0]);
                // The optional third word names the other object, which must have a collider;
                // OnCollision messages get a Collision built from both objects, and any other
                // message gets the collider, or null with no third word.
                Collider other = a.Count > 2 ? Find(a[2]).collider ?? throw new Exception(a[2] + " has no collider") : null;
                self.SendMessage(a[1], other != null && a[1].StartsWith("OnCollision") ? new Collision(self, other) : (object)other);
                break;
            case "key": StandIn.Hold(a[0]); break;
            case "unkey": StandIn.Release(a[0]); break;
            case "axis": StandIn.SetAxis(a[0], float.Parse(a[1], CultureInfo.InvariantCulture)); break;
            case "click": StandIn.Click(a[0], a.Count > 1 ? int.Parse(a[1]) : 1); break;
            case "frames":
                try
                {
                    // With no count, one frame is played; what the GUI drew is printed after the
                    // last frame.
                    for (int n = a.Count > 0 ? int.Parse(a[0]) : 1; n > 0; n--) StandIn.Frame();
                    foreach (string drawn in StandIn.drawn) Console.WriteLine(drawn);
                }
                finally
                {
                    // Events are printed even when a frame throws, so they appear before the error
                    // line that Main prints.
                    foreach (string happened in StandIn.TakeEvents()) Console.WriteLine(happened);
                }
                break;
            case "print":
                string[] path = a[0].Split('.');
                // When the first part names no object in the scene but does name a UnityEngine
                // type, the second part is that type's static member; an object with the same name
                // takes precedence.
                Type unity = path.Length > 1 && GameObject.Find(path[0]) == null ? assemblies[1].GetType("UnityEngine." + path[0]) : null;
                object value = unity != null ? Get(null, path[1], unity) : Target(a[0]);
                // Further parts walk down from the value, by member name or by list index.
                foreach (string member in path.Skip(2)) value = Get(value, member);
                Console.WriteLine(StandIn.Format(value));
                break;
            case "screen": Screen.SetResolution(int.Parse(a[0]), int.Parse(a[1]), true); break;
            default: throw new Exception("unknown command " + command);
        }
    }

    // object NAME [in PARENT] [cube|sphere] [COMPONENT ...]
    static void MakeObject(List<string> a)
    {
        // i marks where the shape and component words begin: right after the name, or after in
        // PARENT as well.
        int i = 1;
        Transform parent = a.Count > 2 && a[1] == "in" ? Find(a[2]).transform : null;
        if (parent != null) i = 3;
        // Every component name is resolved before the object is made, so an unknown name throws
        // before any object is added to the scene.
        List<Type> types = a.Skip(i).Where(w => w != "cube" && w != "sphere").Select(ComponentType).ToList();
        // cube is checked before sphere, so with both words a cube is made.
        GameObject g = a.Skip(i).Contains("cube") ? GameObject.CreatePrimitive(PrimitiveType.Cube)
            : a.Skip(i).Contains("sphere") ? GameObject.CreatePrimitive(PrimitiveType.Sphere) : new GameObject();
        g.name = a[0];
        if (parent != null) g.transform.parent = parent;
        foreach (Type t in types) g.AddComponent(t);
    }

    /// <summary>
    /// Both assemblies are searched in order by simple name only, so the first Component type with
    /// that name wins.
    /// </summary>
    static Type ComponentType(string name) =>
        assemblies.SelectMany(x => x.GetTypes()).FirstOrDefault(t => t.Name == name && typeof(Component).IsAssignableFrom(t))
        ?? throw new Exception("no component " + name);

    static GameObject Find(string name) => GameObject.Find(name) ?? throw new Exception("no object " + name);

    // NAME.COMPONENT: the object, its transform, or its component of that type.
    static object Target(string path)
    {
        string[] parts = path.Split('.');
        if (parts.Length < 2) throw new Exception("expected NAME.COMPONENT.PATH, not " + path);
        GameObject g = Find(parts[0]);
        // The word GameObject gives the object itself rather than one of its components.
        if (parts[1] == "GameObject") return g;
        return g.GetComponent(ComponentType(parts[1])) ?? throw new Exception(parts[0] + " has no " + parts[1]);
    }

    // With a type, member is that type's static one.
    static object Get(object owner, string member, Type type = null)
    {
        // A numeric member on an array or list is an index, so wheels.0 is the first element; an
        // index out of range throws.
        if (owner is IList list && int.TryParse(member, out int index)) return list[index];
        MemberInfo m = Member(owner, member, type);
        return m is FieldInfo f ? f.GetValue(owner) : ((PropertyInfo)m).GetValue(owner);
    }

    /// <summary>
    /// Members are looked up on the runtime type, fields before properties; when a type is given,
    /// the member is that type's static one and there is no owner.
    /// </summary>
    static MemberInfo Member(object owner, string name, Type type = null) =>
        owner == null && type == null ? throw new Exception("null has no " + name)
        : (MemberInfo)(type ??= owner.GetType()).GetField(name, Members) ?? type.GetProperty(name, Members)
        ?? throw new Exception(type.Name + " has no " + name);

    // Sets the member at path[i..] under owner; returns owner, changed, so that a struct is written back.
    static object Set(object owner, string[] path, int i, string text)
    {
        // A numeric part under an array is an index; the element is replaced by the parsed value,
        // or by itself after the rest of the path has been set in it.
        if (owner is IList list && int.TryParse(path[i], out int index))
        {
            Type element = list.GetType().GetElementType();
            list[index] = i == path.Length - 1 ? Value(element, text) : Set(list[index], path, i + 1, text);
            return owner;
        }
        MemberInfo m = Member(owner, path[i]);
        Type type = m is FieldInfo f ? f.FieldType : ((PropertyInfo)m).PropertyType;
        // Below the last part, the member's current value is fetched, changed by the recursion and
        // assigned back; for a struct such as a Vector3 property, Get returns a boxed copy, so
        // only this write-back makes the change stick.
        object value = i == path.Length - 1 ? Value(type, text) : Set(Get(owner, path[i]), path, i + 1, text);
        // A property without a setter is skipped only when it holds a reference object that was
        // changed in place; a struct or the last part that cannot be written throws.
        if (m is FieldInfo field) field.SetValue(owner, value);
        else if (((PropertyInfo)m).CanWrite) ((PropertyInfo)m).SetValue(owner, value);
        else if (type.IsValueType || i == path.Length - 1) throw new Exception(path[i] + " cannot be set");
        return owner;
    }

    // A VALUE for a member of this type, as the Inspector takes it.
    static object Value(Type type, string text)
    {
        // Every comma piece is parsed up front, and a piece that is not a number gives NaN, so
        // 1,2,3 gives the three numbers of a Vector3.
        float[] n = text.Split(',').Select(s => float.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out float v) ? v : float.NaN).ToArray();
        if (type == typeof(string)) return text;
        // bool is tested before IsPrimitive, which is also true for bool, so true and false are
        // parsed as words and not as numbers.
        if (type == typeof(bool)) return bool.Parse(text);
        if (type.IsEnum) return Enum.Parse(type, text, true);
        // A number must be exactly one piece; it is parsed as a float and then converted, which
        // rounds for integer types, so 3.7 gives 4.
        if (type.IsPrimitive) return Convert.ChangeType(n.Length == 1 && !float.IsNaN(n[0]) ? n[0] : throw new Exception(text + " is not a number"), type, CultureInfo.InvariantCulture);
        // Too few pieces throw from the array index, extra pieces are ignored, and a piece that is
        // not a number stays NaN.
        if (type == typeof(Vector2)) return new Vector2(n[0], n[1]);
        if (type == typeof(Vector3)) return new Vector3(n[0], n[1], n[2]);
        if (type == typeof(Vector4)) return new Vector4(n[0], n[1], n[2], n[3]);
        if (type == typeof(Rect)) return new Rect(n[0], n[1], n[2], n[3]);
        // Alpha is 1 when only three pieces are given.
        if (type == typeof(Color)) return new Color(n[0], n[1], n[2], n.Length > 3 ? n[3] : 1);
        // GameObject and component values are looked up by object name in the scene.
        if (type == typeof(GameObject)) return Find(text);
        if (typeof(Component).IsAssignableFrom(type))
            return Find(text).GetComponent(type) ?? throw new Exception(text + " has no " + type.Name);
        if (typeof(Object).IsAssignableFrom(type))
        {
            // Any other Unity object is made new and named after the text; asking for a Texture
            // makes a Texture2D.
            Object made = (Object)Activator.CreateInstance(type == typeof(Texture) ? typeof(Texture2D) : type, true);
            made.name = text;
            return made;
        }
        // For an array, the text gives its length.
        if (type.IsArray && int.TryParse(text, out int length))
        {
            Array array = Array.CreateInstance(type.GetElementType(), length);
            // Elements are filled only when the element type is a class with a parameterless
            // constructor, each made new and passed to SerializedDefaults; other arrays keep null
            // or zero elements.
            for (int i = 0; i < length && type.GetElementType().IsClass && type.GetElementType().GetConstructor(Type.EmptyTypes) != null; i++)
            {
                object element = Activator.CreateInstance(type.GetElementType());
                StandIn.SerializedDefaults(element, 1);
                array.SetValue(element, i);
            }
            return array;
        }
        throw new Exception("cannot make a " + type.Name + " of " + text);
    }
}

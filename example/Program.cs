// The start: does the engine's part for the scripts in src/ (builds the mission scene, runs frames)
// and takes typed commands, one a line; README.md lists them.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    public static void Main()
    {
        // Numbers in show and in echoed results print with a dot decimal point, matching the
        // invariant parsing below.
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        MissionScene.Begin();
        Console.WriteLine("Mission 1 loaded. Commands: run SECONDS | show | key Escape | pref KEY [= VALUE] | OBJECT METHOD [ARGS] | OBJECT|Type.PATH [VALUE]");
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            try
            {
                Execute(line);
            }
            catch (Exception e)
            {
                // Reflection wraps a script's exception in a TargetInvocationException, so the
                // inner message is printed; a failing line does not end the loop.
                Console.WriteLine("cannot run \"" + line + "\": " + (e.InnerException ?? e).Message);
            }
        }
    }

    public static void Execute(string line)
    {
        // Whitespace splits words, but a double-quoted run stays one word without its quotes: "FPS
        // Player" hitPoints 50 gives three words.
        string[] words = Regex.Matches(line, "\"[^\"]*\"|\\S+").Select(m => m.Value.Trim('"')).ToArray();
        if (words.Length == 0)
            return;
        switch (words[0])
        {
            case "run":
                EngineHost.Run(double.Parse(words[1], CultureInfo.InvariantCulture));
                return;
            case "show":
                Console.WriteLine("time scale " + Time.timeScale + ", volume " + AudioListener.volume);
                foreach (GameObject root in EngineHost.objects.Where(o => o.transform.parent == null).ToList())
                    Show(root, "");
                return;
            case "key":
                // The key reads as released through the next frame only, so at least one frame
                // must run for scripts to see it.
                EngineHost.Release(Enum.Parse<KeyCode>(words[1]));
                return;
            case "pref":
                // "pref Fov = 70" stores int 70, "pref Sens = 0.5" fails the int parse and stores
                // a float, and "pref Fov" alone prints the int if it is nonzero, else the float.
                string[] pref = line.Substring(5).Split(" = ");
                if (pref.Length == 2 && int.TryParse(pref[1], out int number))
                    PlayerPrefs.SetInt(pref[0], number);
                else if (pref.Length == 2)
                    PlayerPrefs.SetFloat(pref[0], float.Parse(pref[1], CultureInfo.InvariantCulture));
                else
                    Console.WriteLine(PlayerPrefs.GetInt(pref[0]) != 0 ? (object)PlayerPrefs.GetInt(pref[0]) : PlayerPrefs.GetFloat(pref[0]));
                return;
        }

        // A scene object by its name (or path), then a component, member or method; else a static
        // member of a type, as Type.member.
        GameObject target = EngineHost.objects.Find(o => ("/" + PathOf(o)).EndsWith("/" + words[0]));
        string[] path = (target == null ? words[0] : words.ElementAtOrDefault(1) ?? "").Split('.');
        string[] args = words.Skip(target == null ? 1 : 2).ToArray();
        object holder = target;
        int i = 0;
        if (target == null && path.Length < 2)
            throw new ArgumentException("no object " + words[0]);
        if (target == null)
        {
            // With no object, the head is a simple type name looked up in the assemblies of
            // GameObject and GP_manager, so Time.timeScale 0 sets a static field.
            holder = new[] { typeof(GameObject).Assembly, typeof(GP_manager).Assembly }.SelectMany(a => a.GetTypes())
                .FirstOrDefault(t => t.Name == path[0]) ?? throw new ArgumentException("no type " + path[0]);
            i = 1;
        }
        else if (target.GetComponents<Component>().FirstOrDefault(c => c.GetType().Name == path[0]) is Component named)
        {
            holder = named;
            i = 1;
        }
        else if (target.GetType().GetMember(path[0]).Length == 0)
        {
            // Otherwise the first component having the member holds it, so "FPS Player" hitPoints
            // reaches FPSPlayer.hitPoints.
            holder = target.GetComponents<Component>().FirstOrDefault(c => c.GetType().GetMember(path[0]).Length > 0)
                ?? throw new ArgumentException(target.name + " has no member " + path[0]);
        }
        // Middle segments are only read, never set.
        for (; i < path.Length - 1; i++)
            holder = Member(holder, path[i], null);
        Type type = holder as Type ?? holder.GetType();
        // A method is chosen only when its parameter count equals the argument count; otherwise
        // the last segment is treated as a field or property.
        MethodInfo method = type.GetMethods().FirstOrDefault(m => m.Name == path[^1] && m.GetParameters().Length == args.Length);
        if (method != null)
        {
            object result = method.Invoke(holder is Type ? null : holder, method.GetParameters().Select((p, k) => Parse(args[k], p.ParameterType)).ToArray());
            if (method.ReturnType != typeof(void))
                Console.WriteLine(result);
        }
        else
        {
            // Only the first argument is used as the value; any further ones are ignored.
            Console.WriteLine(Member(holder, path[^1], args.FirstOrDefault()));
        }
    }

    /// <summary>Reads a public field or property of an object (or a static one of a Type), after
    /// setting it when a value is given.</summary>
    private static object Member(object holder, string name, string value)
    {
        Type type = holder as Type ?? holder.GetType();
        object owner = holder is Type ? null : holder;
        FieldInfo field = type.GetField(name);
        PropertyInfo property = type.GetProperty(name);
        if (field == null && property == null)
            throw new ArgumentException(type.Name + " has no member " + name);
        // The value must convert to the member's type through Parse, or the command fails.
        if (value != null && field != null)
            field.SetValue(owner, Parse(value, field.FieldType));
        else if (value != null)
            property.SetValue(owner, Parse(value, property.PropertyType));
        return field != null ? field.GetValue(owner) : property.GetValue(owner);
    }

    /// <summary>
    /// Enums convert by name and other types through Convert: "true" gives a bool, "0.5" a float; a
    /// type without IConvertible, such as Vector3, throws.
    /// </summary>
    private static object Parse(string text, Type type) =>
        type.IsEnum ? Enum.Parse(type, text) : Convert.ChangeType(text, type, CultureInfo.InvariantCulture);

    private static string PathOf(GameObject o) => o.transform.parent == null ? o.name : PathOf(o.transform.parent.gameObject) + "/" + o.name;

    private static void Show(GameObject o, string indent)
    {
        Text text = o.GetComponent<Text>();
        Image image = o.GetComponent<Image>();
        // The mark reflects the object's own flag, so a child of an inactive object is not marked.
        Console.WriteLine(indent + o.name + (o.activeSelf ? "" : " (inactive)")
            + (text != null ? " \"" + text.text + "\"" : "") + (image != null ? " fill " + image.fillAmount : ""));
        foreach (Transform child in o.transform)
            Show(child.gameObject, indent + "  ");
    }
}

/*
 * Reads one console line, takes its first word as a command and its remaining words as arguments,
 * and passes the work to EngineHost or to one of the helpers below. Find turns object names into
 * GameObjects for enter, hit, place and inspect, printing a message and giving null so that the
 * command does nothing. Show and Inspect print the running scene: Show walks transforms from the
 * roots down, and Inspect reads component members by reflection, with Format turning each value
 * into text. Execute returns false on quit, or once EngineHost.quit has been set while a command
 * ran.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// The player's input and the editor's views, one command a line.
/// </summary>
public static class Commands {
    /// <summary>
    /// Printed after an unknown command and after arguments that are missing or not numbers.
    /// </summary>
    const string Usage = "Commands: wait S | click COMPONENT METHOD [ARG] | enter OBJECT OTHER | hit OBJECT OTHER | place OBJECT X Y Z [YAW] | key NAME | show | inspect OBJECT | gizmos | quit";

    /// <summary>Runs one command; false once the game should end.</summary>
    public static bool Execute(string line) {
        // Repeated spaces produce no empty words, so "wait  2" still gives two words, and a blank
        // line gives none and does nothing.
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return true;
        try {
            switch (words[0]) {
                case "quit": return false;
                // A missing argument throws IndexOutOfRangeException on words[1], and a non-number
                // throws FormatException; the catch below handles both.
                case "wait": EngineHost.Run(Number(words[1])); break;
                // Words after the method are joined again with single spaces into one argument, so
                // "click Shop Buy a b" passes "a b"; with only three words the argument is null.
                case "click": Click(words[1], words[2], words.Length > 3 ? string.Join(" ", words.Skip(3)) : null); break;
                // The patterns match only when both names resolve, and Find has already printed
                // any name it could not resolve; the message appears only when Trigger returns
                // false.
                case "enter": if (Find(words[1]) is GameObject obj && Find(words[2]) is GameObject other && !EngineHost.Trigger(obj, other)) Console.WriteLine(other.name + " has no collider"); break;
                case "hit": if (Find(words[1]) is GameObject hit && Find(words[2]) is GameObject by) EngineHost.Collide(hit, by); break;
                case "place": Place(words); break;
                case "key":
                    // Key names are matched without regard to case, so "key r" gives KeyCode.R.
                    if (Enum.TryParse(words[1], true, out KeyCode key)) EngineHost.ReleaseKey(key);
                    else Console.WriteLine("Unknown key: " + words[1]);
                    break;
                case "show": Show(); break;
                case "inspect": if (Find(words[1]) is GameObject go) Inspect(go); break;
                case "gizmos": EngineHost.DrawGizmos(); break;
                default: Console.WriteLine("Unknown command: " + words[0] + ". " + Usage); break;
            }
        } catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException) {
            Console.WriteLine("Bad arguments: " + line + ". " + Usage);
        }
        // A command can end the game without being quit; Application.Quit, for example, sets
        // EngineHost.quit.
        return !EngineHost.quit;
    }

    /// <summary>
    /// Invariant culture makes "1.5" parse the same way under any system locale; "1,5" throws
    /// FormatException.
    /// </summary>
    static float Number(string word) => float.Parse(word, CultureInfo.InvariantCulture);

    /// <summary>An active object first, else an inactive one of that name.</summary>
    static GameObject Find(string name) {
        // Active objects get sort key 0 and inactive ones key 1; OrderBy is stable, so among
        // equals the order of EngineHost.Objects decides.
        GameObject go = EngineHost.Objects.Where(g => g.name == name).OrderBy(g => g.activeInHierarchy ? 0 : 1).FirstOrDefault();
        if (go == null) Console.WriteLine("Unknown object: " + name);
        return go;
    }

    static void Click(string component, string method, string arg) {
        // Only components on active objects are searched, and the class name is compared without
        // regard to case, so "gamemanager" finds a GameManager; the first match in object order
        // and then component order wins.
        MonoBehaviour target = EngineHost.Objects.Where(g => g.activeInHierarchy).SelectMany(EngineHost.ComponentsOf)
            .OfType<MonoBehaviour>().FirstOrDefault(c => c.GetType().Name.Equals(component, StringComparison.OrdinalIgnoreCase));
        if (target == null) Console.WriteLine("Unknown component: " + component);
        else if (!EngineHost.Click(target, method, arg)) Console.WriteLine("Unknown method: " + component + "." + method);
    }

    static void Place(string[] words) {
        GameObject go = Find(words[1]);
        if (go == null) return;
        // All three coordinates are parsed before the assignment, so one bad number throws and
        // leaves the object where it was.
        go.transform.localPosition = new Vector3(Number(words[2]), Number(words[3]), Number(words[4]));
        // Only yaw is set, and pitch and roll are reset to zero; "place Boat 1 0 2 90" faces the
        // object along +X.
        if (words.Length > 5) go.transform.localRotation = Quaternion.Euler(0, Number(words[5]), 0);
    }

    static void Show() {
        Scene scene = SceneManager.GetActiveScene();
        Console.WriteLine("Scene " + scene.name + " (" + scene.buildIndex + "), timeScale " + Time.timeScale + ", volume " + AudioListener.volume);
        // Each root starts the recursion, which adds two spaces of indent per level of depth.
        foreach (GameObject go in EngineHost.Objects.Where(g => g.transform.parent == null)) Tree(go.transform, "  ");
        Console.WriteLine("PlayerPrefs: " + string.Join(", ", EngineHost.SavedPrefs.Select(kv => kv.Key + "=" + kv.Value)));
    }

    static void Tree(Transform t, string indent) {
        // Returning here also skips every child, so the whole subtree of a self-inactive object is
        // left out.
        if (!t.gameObject.activeSelf) return;
        Console.WriteLine(indent + t.name);
        for (int i = 0; i < t.childCount; i++) Tree(t.GetChild(i), indent + "  ");
    }

    /// <summary>As Unity's Inspector: each component with its public fields and properties, static ones included.</summary>
    static void Inspect(GameObject go) {
        Console.WriteLine(go.name + ": " + (go.activeInHierarchy ? "active" : "inactive") + ", tag " + go.tag
            + ", position " + go.transform.position + ", rotation " + go.transform.eulerAngles);
        foreach (Component c in EngineHost.ComponentsOf(go).Where(c => !(c is Transform))) {
            // The component's own text is printed only when the ToString found is not
            // UnityEngine.Object's, for example Animator's list of bools.
            bool described = c.GetType().GetMethod("ToString", Type.EmptyTypes).DeclaringType != typeof(UnityEngine.Object);
            Console.WriteLine("  " + c.GetType().Name + (c is Behaviour b && !b.enabled ? " (disabled)" : "") + (described ? ": " + c : ""));
            // Walks from the runtime type up through its base classes and stops at MonoBehaviour,
            // Behaviour or Component; DeclaredOnly makes each level list only its own members, so
            // none is printed twice.
            for (Type t = c.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
                foreach (MemberInfo m in t.GetMembers(BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly)) {
                    object value;
                    // Fields and readable properties without index parameters are printed, static
                    // ones read with a null target; methods, events and indexers are skipped.
                    if (m is FieldInfo f) value = f.GetValue(f.IsStatic ? null : c);
                    else if (m is PropertyInfo p && p.GetIndexParameters().Length == 0 && p.CanRead) value = p.GetValue(p.GetMethod.IsStatic ? null : c);
                    else continue;
                    Console.WriteLine("    " + m.Name + " = " + Format(value));
                }
        }
    }

    static string Format(object value) {
        // Uses Unity's bool conversion, so a null or destroyed object prints as "null".
        if (value is UnityEngine.Object o) return o ? o.ToString() : "null";
        if (value is string s) return "\"" + s + "\"";
        // String is tested first because a string is also IEnumerable and would otherwise print as
        // a list of characters; elements are formatted recursively, so int[] {1, 2} gives "[1,
        // 2]".
        if (value is IEnumerable list) return "[" + string.Join(", ", list.Cast<object>().Select(Format)) + "]";
        // Invariant culture prints floats with a dot, so 0.5 gives "0.5" in any locale.
        return value == null ? "null" : Convert.ToString(value, CultureInfo.InvariantCulture);
    }
}

// The host program: it does Unity's part and no more. It registers the build's scenes, loads the
// menu and reads the player's actions from standard input, a line each (see README).
using System;
using System.Globalization;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    /// <summary>
    /// Main loads scene 0 and runs one 0.02 step before any input is read. It then reads commands
    /// until input ends. A failing command prints its message and the loop goes on. For a failure
    /// raised inside a method called through reflection, the inner exception's message is printed,
    /// because that is the real error.
    /// </summary>
    public static void Main()
    {
        Console.OutputEncoding = System.Text.Encoding.UTF8;
        Scenes.Register();
        Host.Load(0);
        Host.Run(0.02f);
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            line = line.Trim();
            // Blank lines and lines starting with # are comments in the input script.
            if (line.Length == 0 || line.StartsWith("#")) continue;
            try { Do(line); }
            catch (Exception e) { Console.WriteLine("error: " + (e.InnerException ?? e).Message); }
        }
    }

    static void Do(string line)
    {
        // Splitting into at most three words keeps the rest of the line as words[2]. So "set
        // CurrentWeaponName Sniper Rifle" passes "Sniper Rifle" whole. A missing word throws an
        // index error, which Main prints.
        string[] words = line.Split(' ', 3);
        switch (words[0])
        {
            case "wait": Host.Run(float.Parse(words[1], CultureInfo.InvariantCulture)); return;
            case "key": Host.Press(Enum.Parse<KeyCode>(words[1])); return;
            case "set": Set(words[1], words[2]); return;
            // Substring(5) skips "show " and Substring(4) skips "tap ", so a path may hold spaces,
            // as in "show FPS Player".
            case "show": Show(Find(line.Substring(5)).transform, ""); return;
            case "tap": Tap(line.Substring(4)); return;
        }
        // A button click, or a message from the FPS framework.
        var call = Regex.Match(line, @"^(.+?)\.(\w+)\((.*)\)$");
        if (!call.Success) throw new ArgumentException("not understood: " + line);
        var go = Find(call.Groups[1].Value);
        string method = call.Groups[2].Value, arg = call.Groups[3].Value;
        if (method == "SetVivo" || method == "VideoHandleAds")
            throw new ArgumentException(method + " is the activity's grant after a payment; the player can't send it");
        // Empty parentheses mean no arguments. Otherwise the text is split on commas, so no single
        // argument can contain a comma.
        string[] args = arg.Length == 0 ? new string[0] : arg.Split(',');
        object receiver = null;
        MethodInfo m = null;
        // The first component with a method of that name and argument count wins, public or not,
        // in GetComponents order.
        foreach (var c in go.GetComponents<Component>())
        {
            m = Array.Find(c.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic),
                x => x.Name == method && x.GetParameters().Length == args.Length);
            if (m != null) { receiver = c; break; }
        }
        var values = new object[args.Length];
        // Arguments are converted only when a matching method was found; otherwise every entry of
        // values stays null.
        for (int i = 0; m != null && i < args.Length; i++) values[i] = Parse(args[i].Trim(), m.GetParameters()[i].ParameterType);
        // SendMessage carries one argument; the FPS framework calls a method of more (Amo) itself.
        if (args.Length > 1 && m != null) m.Invoke(receiver, values);
        else go.SendMessage(method, m != null && args.Length == 1 ? values[0] : null);
        // Each call ends with the same 0.02 step as tap, so its effects have run before the next
        // command.
        Host.Run(0.02f);
    }

    /// <summary>A tap on a toggle flips it, which runs what the scene wired to it.</summary>
    static void Tap(string path)
    {
        // A path without a Toggle throws, and Main prints the message.
        var toggle = Find(path).GetComponent<Toggle>() ?? throw new ArgumentException(path + " is no toggle");
        toggle.isOn = !toggle.isOn;
        Host.Run(0.02f);
    }

    /// <summary>What the FPS framework writes in play: kills, bullets, ammo, the current weapon.</summary>
    static void Set(string field, string text)
    {
        // Only these four PlayerPref fields can be written; any other name is rejected before
        // reflection.
        if (Array.IndexOf(new[] { "KillEnemy", "BulletLeft", "Ammo", "CurrentWeaponName" }, field) < 0)
            throw new ArgumentException("set writes only what the FPS framework writes in play, not " + field);
        var f = typeof(PlayerPref).GetField(field);
        // "set Ammo 30" stores the int 30. Non-numeric text for an int field throws, and Main
        // prints it.
        f.SetValue(null, Parse(text, f.FieldType));
    }

    static object Parse(string text, Type type)
    {
        // A GameObject argument is given as a path and found like the call's target. Other
        // non-string types use invariant-culture conversion, so "0.5" is read with a dot.
        if (type == typeof(GameObject)) return Find(text);
        if (type == typeof(string)) return text;
        return Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
    }

    static GameObject Find(string path)
    {
        // GameObject.Find sees only active objects, so a child of an inactive panel can't be found
        // until the panel is shown.
        return GameObject.Find(path) ?? throw new ArgumentException("no active object " + path);
    }

    /// <summary>
    /// Prints the object, then its children depth-first with two more spaces per level. Inactive
    /// objects are still listed, marked (off).
    /// </summary>
    static void Show(Transform t, string indent)
    {
        var go = t.gameObject;
        string s = indent + go.name + (go.activeSelf ? "" : " (off)");
        // The position is printed only off the origin, so the enemy at (0, 0, 10) shows it and
        // most UI objects don't.
        if (t.position.magnitude > 0) s += " at " + t.position;
        var text = go.GetComponent<Text>();
        if (text != null) s += " \"" + text.text + "\"" + (text.color == Color.red ? " red" : "");
        var image = go.GetComponent<Image>();
        if (image != null) s += " fill " + image.fillAmount.ToString(CultureInfo.InvariantCulture);
        var slider = go.GetComponent<Slider>();
        if (slider != null) s += " value " + slider.value.ToString(CultureInfo.InvariantCulture);
        var toggle = go.GetComponent<Toggle>();
        if (toggle != null) s += toggle.isOn ? " on" : " off";
        Console.WriteLine(s);
        foreach (Transform child in t) Show(child, indent + "  ");
    }
}

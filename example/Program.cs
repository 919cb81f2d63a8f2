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
            if (line.Length == 0 || line.StartsWith("#")) continue;
            try { Do(line); }
            catch (Exception e) { Console.WriteLine("error: " + (e.InnerException ?? e).Message); }
        }
    }

    static void Do(string line)
    {
        string[] words = line.Split(' ', 3);
        switch (words[0])
        {
            case "wait": Host.Run(float.Parse(words[1], CultureInfo.InvariantCulture)); return;
            case "key": Host.Press(Enum.Parse<KeyCode>(words[1])); return;
            case "set": Set(words[1], words[2]); return;
            case "show": Show(Find(line.Substring(5)).transform, ""); return;
        }
        // A button click, or a message from the Android activity or the FPS framework.
        var call = Regex.Match(line, @"^(.+?)\.(\w+)\((.*)\)$");
        if (!call.Success) throw new ArgumentException("not understood: " + line);
        var go = Find(call.Groups[1].Value);
        string method = call.Groups[2].Value, arg = call.Groups[3].Value;
        object value = null;
        if (arg.Length > 0)
            foreach (var c in go.GetComponents<Component>())
            {
                var m = c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (m != null && m.GetParameters().Length == 1) { value = Parse(arg, m.GetParameters()[0].ParameterType); break; }
            }
        go.SendMessage(method, value);
        Host.Run(0.02f);
    }

    /// <summary>What the FPS framework writes in play: kills, bullets, ammo, the current weapon.</summary>
    static void Set(string field, string text)
    {
        var f = typeof(PlayerPref).GetField(field) ?? throw new ArgumentException("PlayerPref has no " + field);
        f.SetValue(null, Parse(text, f.FieldType));
    }

    static object Parse(string text, Type type)
    {
        if (type == typeof(GameObject)) return Find(text);
        if (type == typeof(string)) return text;
        return Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
    }

    static GameObject Find(string path)
    {
        return GameObject.Find(path) ?? throw new ArgumentException("no active object " + path);
    }

    static void Show(Transform t, string indent)
    {
        var go = t.gameObject;
        string s = indent + go.name + (go.activeSelf ? "" : " (off)");
        if (t.position.magnitude > 0) s += " at " + t.position;
        var text = go.GetComponent<Text>();
        if (text != null) s += " \"" + text.text + "\"" + (text.color == Color.red ? " red" : "");
        var image = go.GetComponent<Image>();
        if (image != null) s += " fill " + image.fillAmount.ToString(CultureInfo.InvariantCulture);
        var slider = go.GetComponent<Slider>();
        if (slider != null) s += " value " + slider.value.ToString(CultureInfo.InvariantCulture);
        Console.WriteLine(s);
        foreach (Transform child in t) Show(child, indent + "  ");
    }
}

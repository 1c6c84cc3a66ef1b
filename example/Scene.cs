// Plays the host's part for the scripts in src/: reads a scene file, builds its objects and does
// its timed actions through the stand-in's host loop. README.md gives the file's format.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Parses the whole file in the constructor and gathers every fault with its line number. Run then
/// builds the objects and plays the actions. Run calls Build itself, so calling Build as well would
/// make each object twice.
/// </summary>
public class Scene {
    /// <summary>
    /// One object line: its components in file order with their starting enabled state, and at most
    /// one GameObject field with the name of the object it gets.
    /// </summary>
    class Thing {
        public string name;
        public List<(Type type, bool on)> parts = new List<(Type, bool)>();
        public FieldInfo field;
        public string target;
    }

    readonly List<Thing> things = new List<Thing>();
    readonly List<(double at, string verb, string name, string arg)> actions = new List<(double, string, string, string)>();
    public readonly List<string> Errors = new List<string>();

    /// <summary>
    /// Parsing goes on past a bad line, so one pass reports every fault. Trim also removes the '\r'
    /// of Windows line ends.
    /// </summary>
    public Scene (string text) {
        string[] lines = text.Split('\n');
        for (int i = 0; i < lines.Length; i++) {
            string line = lines[i].Trim();
            if (line == "" || line.StartsWith('#'))
                continue;
            string fault = line.StartsWith('@') ? ReadAction(line) : ReadObject(line);
            if (fault != null)
                Errors.Add($"line {i + 1}: {fault}");
        }
    }

    // name: Component -Component Field=object, where Field=object comes last and takes the rest.
    string ReadObject (string line) {
        int colon = line.IndexOf(':');
        if (colon < 0)
            return "no ':' after the object's name";
        var thing = new Thing { name = line[..colon].Trim() };
        string rest = line[(colon + 1)..].Trim();
        while (rest != "") {
            // rest is trimmed after each word, so runs of spaces between words are skipped.
            string word = rest.Split(' ')[0];
            if (word.Contains('=')) {
                string field = word[..word.IndexOf('=')];
                // The target is the rest of the line, so it may contain spaces: "Target=big door"
                // names "big door".
                thing.target = rest[(field.Length + 1)..].Trim();
                // Only components listed before the assignment are searched. The first one whose
                // public field of that name is a GameObject wins.
                thing.field = thing.parts.Select(p => p.type.GetField(field)).FirstOrDefault(f => f?.FieldType == typeof(GameObject));
                if (thing.field == null)
                    return $"no component here has a GameObject field {field}";
                // Known sees only earlier lines, and this object is not added yet, so the target
                // must be declared above it.
                if (!Known(thing.target))
                    return $"unknown object {thing.target}";
                break;
            }
            bool on = !word.StartsWith('-');
            string typeName = word.TrimStart('-');
            Type type = typeof(Subtitles).Assembly.GetType(typeName) ?? typeof(GameObject).Assembly.GetType("UnityEngine." + typeName);
            // Every GameObject already makes its own Transform, so listing one is refused.
            if (type == null || !typeof(Component).IsAssignableFrom(type) || type == typeof(Transform))
                return $"unknown component {typeName}";
            // A dash needs an enabled property: Collider, Renderer and any Behaviour pass,
            // ParticleSystem does not.
            if (!on && type.GetProperty("enabled") == null)
                return $"{typeName} can't start disabled";
            thing.parts.Add((type, on));
            rest = rest[word.Length..].Trim();
        }
        things.Add(thing);
        return null;
    }

    // @seconds enter name | call name: Method | key name | end
    string ReadAction (string line) {
        // The split limit of 3 keeps everything after the verb as one name: "@2 enter FINAL PORTAL
        // 1" gives the name "FINAL PORTAL 1".
        string[] words = line[1..].Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0 || !double.TryParse(words[0], NumberStyles.Float, CultureInfo.InvariantCulture, out double at))
            return $"no time in {line}";
        string verb = words.Length > 1 ? words[1] : "", name = words.Length > 2 ? words[2] : "", arg = null;
        if (verb == "call") {
            // The last colon splits off the method, so "@3 call main menu: QuitGame" gives the
            // object "main menu" and the method "QuitGame".
            int colon = name.LastIndexOf(':');
            if (colon < 0)
                return "call needs object: Method";
            arg = name[(colon + 1)..].Trim();
            name = name[..colon].Trim();
            // Only a public method taking no arguments, on one of the listed components, passes
            // this check. An unknown object is reported below instead.
            if (Known(name) && !things.First(t => t.name == name).parts.Any(p => p.type.GetMethod(arg, Type.EmptyTypes) != null))
                return $"{name} has no method {arg}";
        }
        if (verb is "enter" or "call" && !Known(name))
            return $"unknown object {name}";
        // A key action needs a key name. Words after end are kept but ignored.
        if (verb is not ("enter" or "call" or "key" or "end") || verb == "key" && name == "")
            return $"unknown action {line}";
        actions.Add((at, verb, name, arg));
        return null;
    }

    bool Known (string name) => things.Any(t => t.name == name);

    /// <summary>Makes the objects in the file's order, each component sent Awake as it is added.</summary>
    public void Build () {
        // Objects are made in file order, so every field target, always from an earlier line,
        // exists when Find looks for it.
        foreach (Thing thing in things) {
            var o = new GameObject(thing.name);
            foreach (var (type, on) in thing.parts) {
                Component c = o.AddComponent(type);
                // Awake has already run while the component was enabled. The switch to false then
                // goes through the logged setter.
                if (!on)
                    type.GetProperty("enabled").SetValue(c, false);
                if (thing.field != null && thing.field.DeclaringType.IsAssignableFrom(type))
                    thing.field.SetValue(c, GameObject.Find(thing.target));
            }
        }
    }

    /// <summary>Builds the scene and runs it, doing each action at its time, until end, quit or
    /// the last action.</summary>
    public void Run () {
        Build();
        // OrderBy is stable, so actions at the same time keep their file order. An action lands on
        // the first frame boundary at or after its time: with time scale 1, at 1.02 runs 21 frames
        // and acts at 1.05.
        foreach (var (at, verb, name, arg) in actions.OrderBy(a => a.at)) {
            Host.RunUntil(at);
            // If no end comes, Run returns after the last action without running further frames.
            if (Host.HasQuit || verb == "end")
                return;
            // The action is logged before it is done, so everything it causes appears below its
            // line.
            Host.Log($"> {verb} {name}{(arg == null ? "" : ": " + arg)}");
            if (verb == "enter")
                Host.Enter(GameObject.Find(name));
            else if (verb == "call")
                Host.Call(GameObject.Find(name), arg);
            else
                Host.Hold(name);
        }
    }
}

using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The scripts share the host's static scene and clock.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Builds a scene from scene-file text on an empty host, as the example does, and reads what the
/// host logged.
/// </summary>
public abstract class Play {
    StringWriter log;

    protected void Build (string scene) {
        Host.Reset();
        Host.Output = log = new StringWriter();
        var built = new Scene(scene);
        Assert.Empty(built.Errors);
        built.Build();
    }

    protected static void RunUntil (double seconds) => Host.RunUntil(seconds);
    protected static void Enter (string name) => Host.Enter(GameObject.Find(name));
    protected static void Call (string name, string method) => Host.Call(GameObject.Find(name), method);
    protected static bool Enabled (string name) => GameObject.Find(name).GetComponent<Collider>().enabled;
    protected string[] Lines => log.ToString().Split('\n');

    /// <summary>Asserts a log line at this time of the game clock that starts with this.</summary>
    protected void Saw (double at, string start) =>
        Assert.Contains(Lines, l => l.StartsWith(FormattableString.Invariant($"{at,8:0.00}  {start}")));

    protected int Count (string part) => Lines.Count(l => l.Contains(part));
}

// Starts the example: runs one scene file through the stand-in's host loop, printing its log, then
// each object still in the scene with its position and rotation.
using System;
using System.IO;
using UnityEngine;

static class Program {
    static int Main (string[] args) {
        if (args.Length != 1) {
            Console.Error.WriteLine("usage: dotnet run --project example -- FILE.scene");
            return 2;
        }
        var scene = new Scene(File.ReadAllText(args[0]));
        foreach (string error in scene.Errors)
            Console.Error.WriteLine($"{args[0]}: {error}");
        if (scene.Errors.Count > 0)
            return 1;
        scene.Run();
        Console.WriteLine("still in the scene:");
        foreach (GameObject o in Host.Scene) {
            var q = o.transform.rotation;
            double half = Math.Acos(Math.Clamp(q.W, -1f, 1f)), sin = Math.Sin(half);
            string turn = sin < 1e-6 ? "not turned" : FormattableString.Invariant(
                $"turned {half * 360 / Math.PI:0.0} degrees about ({q.X / sin:0.00}, {q.Y / sin:0.00}, {q.Z / sin:0.00})");
            Console.WriteLine($"  {o.name} at {o.transform.position}, {turn}");
        }
        return 0;
    }
}

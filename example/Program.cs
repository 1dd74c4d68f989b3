// Does the host's part that Unity does for these scripts, and no more: builds each scene's objects in
// code (from the names that the scripts look up; no scene files, no art), feeds the keys read from
// standard input frame by frame, sends the ball's trigger contacts that Unity's physics would send,
// and prints what moved and which ProBuilder faces are drawn in a colour other than white.
using System;
using System.Collections.Generic;
using System.Linq;
using ProBuilder2.Common;
using ProBuilder2.Examples;
using UnityEngine;

public static class Program
{
    const string Unmoved = "at (0.00, 0.00, 0.00) euler (0.00, 0.00, 0.00)";
    static Dictionary<GameObject, string> seen = new Dictionary<GameObject, string>();

    static Program()
    {
        Host.Scenes["Title"] = () =>
        {
            new GameObject("Title", typeof(TitleScreen));
            new GameObject("Teikyou", typeof(Renderer), typeof(Teikyou));
            new GameObject("Hantoumei", typeof(Renderer), typeof(Teikyou));
        };
        Host.Scenes["Game"] = BuildGame;
        Host.Scenes["HueCube"] = () => new GameObject("HueCube", typeof(HueCube));
        Host.Scenes["HighlightNearestFace"] = () =>
        {
            new GameObject("Main Camera", typeof(Camera)) { tag = "MainCamera" };
            new GameObject("Follower", typeof(HighlightNearestFace));
        };
    }

    static void BuildGame()
    {
        new GameObject("Main Camera", typeof(AudioSource), typeof(AudioBGMSE));
        foreach (string name in new[] { "SoundSuccess", "SoundMiss", "SoundEffect" })
            new GameObject(name, typeof(AudioSource), typeof(AudioSE));
        new GameObject("ClearYou", typeof(Animation), typeof(Illust));
        new GameObject("NotclearYou", typeof(Animation), typeof(ResultMove));
        for (int n = 1; n <= 6; n++)
            new GameObject("Illustration" + n, typeof(Animation), typeof(Illust));
        new GameObject("Board", typeof(KeyMove));
        new GameObject("Ball", typeof(Collider), typeof(BallStart)) { tag = "Ball" };
        new GameObject("Goal", typeof(Collider), typeof(GoalMove), typeof(Goal)).transform.position = new Vector3(-10, 0, 0);
        new GameObject("Trap", typeof(Collider), typeof(Trap));
        var checkpoints = new[] { typeof(IllustMove1), typeof(IllustMove2), typeof(IllustMove3), typeof(IllustMove4), typeof(IllustMove5), typeof(IllustMove6) };
        for (int n = 1; n <= 6; n++)
            new GameObject("Checkpoint" + n, typeof(Collider), checkpoints[n - 1]);
        // Set in the Inspector in Unity: IllustMove1 does not look its illustration up.
        GameObject.Find("Checkpoint1").GetComponent<IllustMove1>().GO = GameObject.Find("Illustration1");
    }

    public static void Main(string[] args)
    {
        Load(args.Length > 0 ? args[0] : "Title");
        for (string line; (line = Console.ReadLine()) != null;)
            Step(line);
    }

    public static void Load(string scene) => Host.Load(scene);

    /// <summary>
    /// Runs one input line, <c>[N] [key ...] [@Name ...]</c>: N frames (default 1) with the keys held,
    /// pressed on the first of them, when the ball also enters the trigger on each object named.
    /// </summary>
    public static void Step(string line)
    {
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries).ToList();
        int frames = 1;
        if (words.Count > 0 && int.TryParse(words[0], out int count))
        {
            frames = count;
            words.RemoveAt(0);
        }
        var keys = words.Where(w => !w.StartsWith("@")).ToArray();
        var entered = words.Where(w => w.StartsWith("@")).Select(w => w.Substring(1)).ToList();
        for (int frame = 0; frame < frames; frame++)
            Host.RunFrame(keys, frame == 0, frame == 0 ? () => entered.ForEach(Enter) : null);
        Report();
    }

    static void Enter(string name)
    {
        var ball = Host.Objects.Find(o => o.tag == "Ball");
        var target = GameObject.Find(name);
        if (target == null)
            Console.WriteLine("no object called " + name);
        else
            target.SendMessage("OnTriggerEnter", ball?.GetComponent<Collider>());
    }

    static void Report()
    {
        var now = Host.Objects.ToDictionary(o => o, o => $"at {o.transform.position} euler {o.transform.rotation.eulerAngles}");
        foreach (var (o, pose) in now)
            if (pose != (seen.TryGetValue(o, out string was) ? was : Unmoved))
                Console.WriteLine(o.name + " " + pose);
        seen = now;
        foreach (var pb in Host.Objects.Select(o => o.GetComponent<pb_Object>()).Where(pb => pb != null))
            foreach (var face in pb.faces.Where(f => f.distinctIndices.Any(i => !pb.mesh.colors[i].Equals(Color.white))))
                Console.WriteLine($"{pb.gameObject.name} face at {Centre(pb, face)} colour {pb.mesh.colors[face.distinctIndices[0]]}");
    }

    /// <summary>The centre of a face in the world: the mean of its vertices, placed by the object.</summary>
    public static Vector3 Centre(pb_Object pb, pb_Face face)
    {
        var sum = face.distinctIndices.Aggregate(Vector3.zero, (total, i) => total + pb.vertices[i]);
        return pb.transform.rotation * (sum * (1f / face.distinctIndices.Length)) + pb.transform.position;
    }
}

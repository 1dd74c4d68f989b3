using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Runs the example's scenes line by line, as its standard input would, and reads what it prints.</summary>
public abstract class Play
{
    readonly StringWriter printed = new StringWriter();

    protected Play() => Console.SetOut(printed);

    protected string Start(string scene, params string[] lines)
    {
        Program.Load(scene);
        return Then(lines);
    }

    protected string Then(params string[] lines)
    {
        foreach (string line in lines)
            Program.Step(line);
        return Printed();
    }

    protected string Printed()
    {
        string text = printed.ToString();
        printed.GetStringBuilder().Clear();
        return text;
    }

    /// <summary>The printed lines but those telling where objects moved.</summary>
    protected static string[] Effects(string text) =>
        text.Split('\n', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries).Where(l => !l.Contains(" euler ")).ToArray();

    protected static Transform At(string name) => GameObject.Find(name).transform;
}

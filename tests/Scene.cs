/*
 * Test helper that boots an example scene through Game, plays input lines while capturing what
 * Game prints, and finds scene objects by name. The tests share Game's and Engine's static state,
 * so parallel runs are turned off.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Loads one of the example's scenes and plays input lines through it, as the example does.</summary>
static class Scene
{
    public static void Boot(string name)
    {
        Assert.True(Game.Boot(name));
    }

    /// <summary>Plays the lines and returns what was printed.</summary>
    public static string Play(params string[] lines)
    {
        // Console.Out is restored even when a frame throws, so later tests print normally.
        TextWriter Before = Console.Out;
        StringWriter Printed = new StringWriter();
        Console.SetOut(Printed);
        try
        {
            foreach (string Line in lines)
            {
                Game.Play(Line);
            }
        }
        finally
        {
            Console.SetOut(Before);
        }
        return Printed.ToString();
    }

    public static GameObject Find(string name)
    {
        // Throws if no scene object has the name.
        return Engine.Objects.First(Each => Each.name == name);
    }

    public static int Count(string name)
    {
        return Engine.Objects.Count(Each => Each.name == name);
    }

    public static string Text(string name)
    {
        return Find(name).GetComponent<Text>().text;
    }

    public static void Near(float expected, float actual, float within = 0.01f)
    {
        Assert.InRange(actual, expected - within, expected + within);
    }
}

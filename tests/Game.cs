using System;
using System.IO;
using UnityEngine;
using Xunit;

// The game's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Game
{
    // A new player: an empty store, and the game started as the engine starts it.
    public static void NewGame()
    {
        PlayerPrefs.DeleteAll();
        StoriaGame.Instance.Start();
    }

    // What the action writes to the console (the tip and the analytics events).
    public static string Capture(Action action)
    {
        TextWriter oldOut = Console.Out;
        StringWriter writer = new StringWriter();
        Console.SetOut(writer);
        try
        {
            action();
        }
        finally
        {
            Console.SetOut(oldOut);
        }
        return writer.ToString();
    }
}

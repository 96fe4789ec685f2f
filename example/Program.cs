using System;

// Plays the engine's part: takes the game, starts it, runs one frame and shows what was loaded.
class Program
{
    static void Main()
    {
        StoriaGame game = StoriaGame.Instance;
        game.Start();
        game.Update();

        Console.WriteLine("Level " + SaveDataSystem.GetLevel() + ", money " + SaveDataSystem.GetMoney());
    }
}

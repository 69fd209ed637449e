// The start: loads level 0, then runs the commands read from standard input, one a line, and prints the status after each.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

// Any argument "android" picks the Android build.
Levels.Start(args.Contains("android"));
var keys = new Dictionary<string, KeyCode> { ["left"] = KeyCode.LeftArrow, ["right"] = KeyCode.RightArrow, ["escape"] = KeyCode.Escape };
// What tapping each UI button calls.
var clicks = new Dictionary<string, Action>
{
    ["start"] = () => Click<startButton>(b => b.startGame()),
    ["help"] = () => Click<startButton>(b => b.restart()),
    ["share"] = () => Click<shareButton>(b => b.twitterShare()),
    ["leaderboard"] = () => Click<leaderboards>(b => b.showLeaderboard()),
    ["restart"] = () => Click<GameStop>(b => b.test()),
};
Console.WriteLine(Levels.Status());
string line;
while ((line = Console.ReadLine()) != null)
{
    // Empty entries are dropped, so extra spaces between words are fine.
    var word = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    int n = 0;
    float x = 0, y = 0;
    // A wrong word count or a number that fails to parse falls to the help line, which prints no
    // status.
    if (word.Length == 2 && word[0] == "frames" && int.TryParse(word[1], out n))
    {
        Levels.Run(n);
    }
    else if (word.Length == 3 && word[0] == "hold" && keys.TryGetValue(word[1], out var key) && int.TryParse(word[2], out n))
    {
        Input.SetKey(key, true);
        Levels.Run(n);
        // Released after the run; GetKeyDown holds only in the first of those frames.
        Input.SetKey(key, false);
    }
    else if (word.Length == 4 && word[0] == "touch" && float.TryParse(word[1], out x) && float.TryParse(word[2], out y) && int.TryParse(word[3], out n))
    {
        // Touch y runs from the bottom; the touch lasts the n frames, then is cleared.
        Input.SetTouches(new Vector2(x, y));
        Levels.Run(n);
        Input.SetTouches();
    }
    else if (word.Length == 2 && word[0] == "click" && clicks.TryGetValue(word[1], out var click))
    {
        // Called outside any frame, so a level it asks for loads only at the end of the first
        // frame of the next command that runs frames.
        click();
    }
    else
    {
        Console.WriteLine("commands: frames N | hold left|right|escape N | touch X Y N | click start|help|share|leaderboard|restart");
        continue;
    }
    Console.WriteLine(Levels.Status());
}

static void Click<T>(Action<T> press) where T : Component
{
    // The first live one found, in creation order.
    var button = UnityEngine.Object.FindObjectOfType<T>();
    if (button == null)
    {
        Console.WriteLine("this level has no such button");
    }
    else
    {
        press(button);
    }
}

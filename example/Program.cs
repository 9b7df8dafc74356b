// The example host: it plays Unity's part, starting the game at the main menu and playing the
// commands typed on standard input, one a line, until the input ends.
using System;
using System.Globalization;
using UnityEngine;

public static class Program
{
    public static void Main()
    {
        // Register fills Player.Scenes with the six builders, Menu at index 0, before the first
        // Load, so Load(0) builds the main menu.
        Scenes.Register();
        Player.Load(0);
        string line;
        // ReadLine returns null once standard input ends, which stops the loop and the program.
        while ((line = Console.ReadLine()) != null)
        {
            // Empty entries are dropped, so repeated spaces add no empty words and a blank line
            // gives zero words and is skipped.
            string[] word = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (word.Length == 0) continue;
            try
            {
                // A missing argument (IndexOutOfRangeException), a badly formed number
                // (FormatException) or an unknown key name (ArgumentException) prints "? " and the
                // line, and the next line is read; other exceptions are not caught here.
                Run(word);
            }
            catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is ArgumentException)
            {
                Console.WriteLine("? " + line);
            }
        }
    }

    static float Number(string text)
    {
        // The invariant culture makes "0.5" read as one half whatever the machine's locale.
        return float.Parse(text, CultureInfo.InvariantCulture);
    }

    static void Run(string[] word)
    {
        switch (word[0])
        {
            case "scene": Player.Load(int.Parse(word[1])); break;
            case "wait": Player.Play(Number(word[1])); break;
            case "down": Player.Press(Number(word[1]), Number(word[2])); break;
            case "move": Player.Move(Number(word[1]), Number(word[2])); break;
            case "up": Player.Release(); break;
            // The key name is matched without regard to case, so "space" and "Space" give the same
            // KeyCode.
            case "key": Player.Key((KeyCode)Enum.Parse(typeof(KeyCode), word[1], true)); break;
            case "show": Show(word[1]); break;
            // Any unknown first word prints this list of commands.
            default: Console.WriteLine("commands: scene N, wait S, down X Y, move X Y, up, key NAME, show NAME"); break;
        }
    }

    static void Show(string name)
    {
        GameObject o = Player.Get(name);
        // Player.Get gives null for a name it cannot find, which is reported rather than thrown.
        if (o == null)
        {
            Console.WriteLine(name + ": not in the scene");
            return;
        }
        string text = name + " at " + o.transform.position + (o.activeInHierarchy ? ", active" : ", inactive");
        // The z angle is added only when it is not zero, with two decimals, for example "angle
        // 5.00".
        if (o.transform.eulerAngles.z != 0f) text += ", angle " + o.transform.eulerAngles.z.ToString("0.00", CultureInfo.InvariantCulture);
        tk2dSprite sprite = o.GetComponent<tk2dSprite>();
        if (sprite != null) text += ", sprite " + sprite.CurrentSprite.name + " alpha " + sprite.color.a.ToString("0.00", CultureInfo.InvariantCulture);
        AudioSource sound = o.GetComponent<AudioSource>();
        if (sound != null) text += sound.isPlaying ? ", sound playing" : ", sound stopped";
        ParticleSystem particles = o.GetComponent<ParticleSystem>();
        if (particles != null) text += particles.isPlaying ? ", particles playing" : ", particles stopped";
        Console.WriteLine(text);
    }
}

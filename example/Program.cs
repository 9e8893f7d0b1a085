/*
 * Runs the scenes from the console: Start registers the builders and loads index 0, and every line
 * goes to Step, which returns Screen's text. A click or hover becomes an input action that
 * Engine.Frame runs before the Updates of the first of sixty frames, so a scene load it asks for
 * takes effect when that frame ends. Mouse keeps the hovered object in over between lines.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// The host's part: loads scene 0, then for each typed line (click NAME, hover NAME or nothing)
/// moves the mouse, runs one second of frames and prints the screen.
/// </summary>
public static class Host
{
    /// <summary>
    /// Sixty frames of 1/60 s give one second of game time per line, so an Invoke of three seconds
    /// comes due on the third line.
    /// </summary>
    public const int FramesPerLine = 60;

    static GameObject over;

    public static void Main()
    {
        Start();
        Console.Write(Screen());
        string line;
        while ((line = Console.ReadLine()) != null) Console.Write(Step(line));
    }

    public static void Start()
    {
        Scenes.Register();
        // A fresh load empties Engine.objects, so the old hovered object must be forgotten.
        over = null;
        SceneManager.LoadScene(0);
    }

    public static string Step(string line)
    {
        var said = new StringBuilder();
        // At most two words, so a name with spaces stays whole; an empty line gives none and only
        // runs frames.
        var words = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
        Action input = null;
        if (words.Length == 2 && (words[0] == "click" || words[0] == "hover"))
            input = () => Mouse(words[1], words[0] == "click", said);
        else if (words.Length > 0)
            said.AppendLine("type click NAME, hover NAME or an empty line");
        Engine.Frame(1f / FramesPerLine, input);
        for (int n = 1; n < FramesPerLine; n++) Engine.Frame(1f / FramesPerLine);
        // The messages go ahead of the screen, where the tests look for them with StartsWith.
        return said + Screen();
    }

    /// <summary>Moves the mouse onto a shown object with an enabled collider, and clicks it if asked.</summary>
    static void Mouse(string name, bool click, StringBuilder said)
    {
        var target = Engine.objects.Find(o => o.name == name && o.activeInHierarchy
            && o.GetComponent<BoxCollider2D>() is { enabled: true });
        if (target != over)
        {
            // The old object may have been destroyed or left behind by a scene load since the last
            // line.
            if (over != null && Engine.objects.Contains(over)) over.SendMessage("OnMouseExit");
            over = target;
            target?.SendMessage("OnMouseEnter");
        }
        if (target == null) said.AppendLine($"nothing was {(click ? "clicked" : "hovered")}: {name} is not shown here or takes no clicks");
        else if (click) target.SendMessage("OnMouseDown");
    }

    /// <summary>The scene's index, the shown objects and, in the games, the 9x9 board.</summary>
    public static string Screen()
    {
        bool board = Engine.scene == 1 || Engine.scene == 2;
        var grid = new char[9, 9];
        var shown = new List<string>();
        foreach (var shape in Engine.objects)
        {
            if (!shape.activeInHierarchy) continue;
            var at = shape.transform.position;
            // Inverts the cell layout of Scenes.Board: a piece at (-1.1, 2.2) gives row 4 - 2 = 2
            // and column -1 + 4 = 3, and the char stored is x or o.
            if (board && (shape.name == "x(Clone)" || shape.name == "o(Clone)"))
                grid[4 - (int)MathF.Round(at.y / Scenes.CellSize), (int)MathF.Round(at.x / Scenes.CellSize) + 4] = shape.name[0];
            else if (shape.GetComponent<Text>() is Text text) shown.Add(shape.name + "=" + text.text);
            else if (shape.GetComponent<AudioSource>() is AudioSource music)
                shown.Add(shape.name + (music.isPlaying ? "(playing)" : "(stopped)"));
            else if (shape.name.EndsWith("(Clone)")) shown.Add($"{shape.name}@({at.x},{at.y})");
            else if (!board || shape.GetComponent<play>() == null) shown.Add(shape.name);
        }
        // The tests parse this line as the index, a colon, then the names; board cells are left
        // out of it because the grid shows them.
        var screen = new StringBuilder($"scene {Engine.scene}: {string.Join(" ", shown)}\n");
        for (int i = 0; board && i < 9; i++)
        {
            for (int j = 0; j < 9; j++) screen.Append(grid[i, j] == 0 ? '.' : grid[i, j]);
            screen.Append('\n');
        }
        return screen.ToString();
    }
}

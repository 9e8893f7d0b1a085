/*
 * Plays the example through Host.Step as typed lines and checks the text that Host.Screen returns,
 * kept in screen after every line. Scene, Shown and At parse that text into the index, the names
 * on the first line and a char of the 9x9 grid. Each test begins with Start, which clears
 * PlayerPrefs and reloads scene 0, since the engine's objects and the stored values are static and
 * shared between tests. Moves turns a two-digit move such as 44 into a click on c44, and CellName
 * and BoardOf convert between cells and the numbered small boards.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// The stand-in's scene and PlayerPrefs are static.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Drives the scenes that the example builds by typed lines, as a user would, and reads its screen.
/// Moves are cells written by row and column, two-player games start with x.
/// </summary>
public class JobTests
{
    // Whole two-player games, found by playing.
    const string XWins = "06 11 44 53 81 74 45 58 68 26 72 56 71 33 12 47 43 32 28 76 50 62 17 65 70";
    const string OWins = "02 17 45 56 72 47 44 54 85 76 52 78 48 37 25 77 35 26 71 55 05 08 00 12 58 57";
    const string Drawn = "06 00 11 54 85 76 41 45 47 55 66 01 05 27 74 35 17 77 64 04 15 57 84 26 60 02 08"
        + " 28 86 70 42 56 62 52 68 46 31 14 71 13 51 44 07 23 82 88 78 36 87 67 25";
    // The last move sends play to board 6, full with no line.
    const string FullBoard = "82 86 80 62 08 26 61 15 57 83 72 46 51 74 43 40 30 10 50 81 84 75 56 71 53 70 41"
        + " 45 58 66 21 63 20 60 01 13 31 23";

    /// <summary>
    /// Replaced after every line; all the readers below parse the latest one.
    /// </summary>
    static string screen;

    static void Start()
    {
        // Cleared first, since stored values outlive a test and the records tests expect zeros.
        PlayerPrefs.DeleteAll();
        Host.Start();
        screen = Host.Screen();
    }

    /// <summary>Starts and waits out the title splash.</summary>
    static void Menu()
    {
        Start();
        // Three seconds, the time the splash takes to give way to the menu.
        Type("", "", "");
    }

    static void Type(params string[] lines)
    {
        foreach (var line in lines) screen = Host.Step(line);
    }

    static void Click(params string[] names) => Type(names.Select(name => "click " + name).ToArray());

    /// <summary>
    /// Row then column: 44 clicks c44, the centre cell.
    /// </summary>
    static void Moves(string moves) => Click(moves.Split(' ').Select(move => "c" + move).ToArray());

    static int Scene => int.Parse(screen.Split(':')[0].Substring("scene ".Length));

    /// <summary>
    /// Skip(2) drops the word scene and the index with its colon.
    /// </summary>
    static string[] Shown => screen.Split('\n')[0].Split(' ').Skip(2).ToArray();

    /// <summary>The shown lan and hong overlays, each named with its board's number.</summary>
    static IEnumerable<string> Overlays => Shown.Where(name => name.StartsWith("lan") || name.StartsWith("hong"));

    static char At(int i, int j) => screen.Split('\n')[1 + i][j];

    /// <summary>
    /// Every listed name must be shown; others may be shown as well.
    /// </summary>
    static void AssertShown(params string[] names) => Assert.Subset(Shown.ToHashSet(), names.ToHashSet());

    static List<(int i, int j)> Cells(char piece)
    {
        var cells = new List<(int, int)>();
        for (int i = 0; i < 9; i++)
            for (int j = 0; j < 9; j++)
                if (At(i, j) == piece) cells.Add((i, j));
        return cells;
    }

    /// <summary>
    /// Small boards count row by row: cell (4, 7) is in board 1 * 3 + 2 = 5.
    /// </summary>
    static int BoardOf((int i, int j) cell) => cell.i / 3 * 3 + cell.j / 3;

    /// <summary>
    /// Inverse of BoardOf plus the place inside the board: board 5, place 7 gives row 3 + 2 = 5 and
    /// column 6 + 1 = 7, so c57.
    /// </summary>
    static string CellName(int board, int place) => $"c{board / 3 * 3 + place / 3}{board % 3 * 3 + place % 3}";

    [Fact]
    public void TitleSplashGivesWayToTheMenuAfterThreeSeconds()
    {
        Start();
        // After two seconds the splash is still up.
        Type("", "");
        Assert.Contains("CA", Shown);
        Assert.DoesNotContain("QP", Shown);
        Type("");
        Assert.DoesNotContain("CA", Shown);
        AssertShown("QP", "playAI", "oneplay", "gotohelp", "shuju", "Music(playing)");
    }

    [Theory]
    [InlineData("playAI", 1)]
    [InlineData("oneplay", 2)]
    [InlineData("gotohelp", 3)]
    [InlineData("shuju", 5)]
    public void MenuButtonOpensItsScene(string button, int scene)
    {
        Menu();
        Click(button);
        Assert.Equal(scene, Scene);
    }

    [Fact]
    public void MusicButtonStopsAndRestartsTheMusic()
    {
        Menu();
        Click("Music");
        AssertShown("Music(stopped)", "fa");
        Click("Music");
        Assert.Contains("Music(playing)", Shown);
        Assert.DoesNotContain("fa", Shown);
    }

    [Fact]
    public void TwoPlayersTakeTurnsInTheBoardThatTheLastCellSendsTo()
    {
        Menu();
        Click("oneplay", "c44");
        Assert.Equal('x', At(4, 4));
        Assert.Contains("tishi(Clone)@(-0.24,-0.03)", Shown);
        // c00 is closed: the click must not count, now or when board 0 opens.
        Click("c00", "c33");
        Assert.Equal('o', At(3, 3));
        Assert.Contains("tishi(Clone)@(-3.54,3.08)", Shown);
        // An extra second lets any delayed call run before c00 is checked.
        Type("");
        Assert.Equal('.', At(0, 0));
    }

    [Theory]
    [InlineData(1, "16", "11", 3, 4)]
    [InlineData(2, "16", "11", 4, 3)]
    [InlineData(2, "16 02 05 75 41 55", "37", 1, 3)]
    [InlineData(3, "16 02 05 75 41 55", "37", 2, 4)]
    public void TheComputerAnswersAtOnceByItsLevel(int level, string moves, string last, int i, int j)
    {
        Menu();
        Click("playAI");
        AssertShown("me", "first", "second");
        Click("first");
        AssertShown("t", "choose1", "choose2", "choose3");
        Assert.DoesNotContain("me", Shown);
        Click("choose" + level);
        AssertShown("gamemanger", "tishi(Clone)@(3.14,3.08)");
        Moves(moves);
        var before = Cells('x');
        Moves(last);
        // The computer plays x, so exactly one new x after the user's move shows it answered
        // within the same line.
        Assert.Equal((i, j), Assert.Single(Cells('x').Except(before)));
        // Equal counts show it answered every move, not only the last.
        Assert.Equal(Cells('x').Count, Cells('o').Count);
    }

    [Fact]
    public void TheComputerMovesFirstWhenTheUserChoosesSecond()
    {
        Menu();
        Click("playAI", "second", "choose1");
        // Its opening piece lands in small board 2.
        Assert.Equal(2, BoardOf(Assert.Single(Cells('x'))));
        Assert.Empty(Cells('o'));
    }

    [Fact]
    public void OnAFreeMoveTheComputerPlaysAnUndecidedBoard()
    {
        Menu();
        Click("playAI", "first", "choose1");
        Moves("06 10 05 46 43 73 77 14 16 44 26");
        // The last char of lan3 or hong3 gives 3, a small board already decided.
        var decided = Overlays.Select(name => name.Last() - '0').ToList();
        var before = Cells('x');
        // (7,0) sends the computer to board 3, which it has won.
        Assert.Contains(3, decided);
        Moves("70");
        var answer = Assert.Single(Cells('x').Except(before));
        Assert.DoesNotContain(BoardOf(answer), decided);
    }

    [Fact]
    public void RecordsShowTheStoredCountersAndTheirTotal()
    {
        Menu();
        PlayerPrefs.SetInt("Winnumber", 5);
        PlayerPrefs.SetInt("loosenumber", 3);
        PlayerPrefs.SetInt("pingnumber", 2);
        Click("shuju");
        // All is the sum 5 + 3 + 2 of the three counters.
        AssertShown("Win=5", "loose=3", "All=10");
    }

    [Fact]
    public void MissingRecordsStartAtZeroAndIszeroResetsThem()
    {
        Menu();
        Click("shuju");
        AssertShown("Win=0", "loose=0", "All=0");
        PlayerPrefs.SetInt("Winnumber", 5);
        PlayerPrefs.SetInt("pingnumber", 2);
        var records = GameObject.Find("canshu");
        // Engine runs Awake only once per script, so it is sent again by hand after setting
        // iszero.
        records.GetComponent<canshu>().iszero = true;
        records.SendMessage("Awake");
        // One line lets frames pass before the screen is read.
        Type("");
        AssertShown("Win=0", "loose=0", "All=0");
        // The reset reaches the stored value too, not only the text.
        Assert.Equal(0, PlayerPrefs.GetInt("pingnumber"));
    }

    [Fact]
    public void LeavingAGameAsksFirst()
    {
        Menu();
        Click("oneplay", "c44", "backtomin");
        AssertShown("tuichu", "yes", "no");
        Click("no");
        Assert.DoesNotContain("tuichu", Shown);
        Click("c33");
        Assert.Equal('o', At(3, 3));
        Click("backtomin", "yes");
        Assert.Equal(0, Scene);
    }

    [Fact]
    public void TutorialOneGoesOnByClicksAndThePracticeCell()
    {
        Menu();
        Click("gotohelp");
        Assert.Contains("step0", Shown);
        Click("Help", "Help");
        Assert.Contains("step2", Shown);
        Click("Help");
        // Help takes no clicks at this step, so the host reports that nothing was clicked.
        Assert.StartsWith("nothing was clicked", screen);
        Click("practice");
        AssertShown("step3", "x(Clone)@(-1.1,0)");
        Click("Help", "Help");
        AssertShown("step5", "o");
        Click("Help2");
        Assert.Equal(4, Scene);
    }

    [Fact]
    public void TutorialTwoNeedsAPieceOnEachSquare()
    {
        Menu();
        // Walks through tutorial one to reach scene 4.
        Click("gotohelp", "Help", "Help", "practice", "Help", "Help", "Help2");
        Assert.Contains("step0", Shown);
        Click("Help2");
        Assert.Contains("step1", Shown);
        Click("Help2");
        Assert.StartsWith("nothing was clicked", screen);
        Click("ceshi");
        AssertShown("step2", "x(Clone)@(-1.1,0)");
        Click("ceshi");
        Assert.StartsWith("nothing was clicked", screen);
        Click("Help2", "what");
        AssertShown("step4", "x(Clone)@(1.1,0)");
        Click("Help2");
        Assert.Equal(0, Scene);
    }

    [Theory]
    [InlineData('x', 4, new[] { 0, 1, 2 })]
    [InlineData('x', 4, new[] { 0, 3, 6 })]
    [InlineData('x', 2, new[] { 0, 4, 8 })]
    [InlineData('o', 4, new[] { 6, 7, 8 })]
    [InlineData('o', 4, new[] { 2, 5, 8 })]
    [InlineData('o', 0, new[] { 2, 4, 6 })]
    public void ASmallBoardIsWonByALineAndShowsItsOverlay(char player, int board, int[] line)
    {
        // Each piece of the line sends the other player to a board whose cell sends play back.
        var moves = new List<string>();
        if (player == 'o') moves.Add(CellName(Enumerable.Range(0, 9).First(q => q != board && !line.Contains(q)), board));
        foreach (var place in line)
        {
            moves.Add(CellName(board, place));
            // After the line's last piece no reply is needed; the overlay is checked at once.
            if (place != line.Last()) moves.Add(CellName(place, board));
        }
        Menu();
        Click("oneplay");
        Click(moves.ToArray());
        // Single means no other board was decided on the way.
        Assert.Equal((player == 'x' ? "lan" : "hong") + board, Assert.Single(Overlays));
    }

    [Theory]
    [InlineData(XWins, "xwin", "loosenumber")]
    [InlineData(OWins, "owin", "Winnumber")]
    [InlineData(Drawn, "ping", "pingnumber")]
    public void ALineOfWonBoardsOrNineDecidedBoardsEndTheGame(string moves, string result, string counter)
    {
        Menu();
        Click("oneplay");
        Moves(moves);
        Assert.Contains(result + "(Clone)@(0,0)", Shown);
        Assert.Equal(1, PlayerPrefs.GetInt(counter));
        // Exactly one counter was raised, the one named for this result.
        Assert.Equal(1, PlayerPrefs.GetInt("Winnumber") + PlayerPrefs.GetInt("loosenumber") + PlayerPrefs.GetInt("pingnumber"));
        Click(result + "(Clone)");
        Assert.Equal(0, Scene);
    }

    [Theory]
    [InlineData("33 11 34 14 35 17", 4)]
    [InlineData(FullBoard, 6)]
    public void ADecidedTargetBoardOpensEveryEmptyCell(string moves, int target)
    {
        Menu();
        Click("oneplay");
        Moves(moves);
        // No tishi, since play is not sent to one board.
        Assert.DoesNotContain(Shown, name => name.StartsWith("tishi"));
        for (int i = 0; i < 9; i++)
            for (int j = 0; j < 9; j++)
                Assert.Equal(At(i, j) == '.', GameObject.Find($"c{i}{j}").GetComponent<play>().canbedown);
        // A full board without a line gets no overlay; bian names are excluded because they end in
        // digits too.
        if (target == 6) Assert.DoesNotContain(Shown, name => name.EndsWith("6") && !name.StartsWith("bian"));
    }

    [Fact]
    public void TheHighlightShowsOnlyOnAPlayableCell()
    {
        Menu();
        Click("oneplay", "c44");
        Type("hover c33");
        Assert.Contains("bian33", Shown);
        // Moving to c00 sends OnMouseExit to c33 first, so c33's highlight goes, and c00's never
        // shows on a closed cell.
        Type("hover c00");
        Assert.DoesNotContain("bian00", Shown);
        Assert.DoesNotContain("bian33", Shown);
    }
}

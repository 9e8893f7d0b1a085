/*
 * Registers one builder per build index with Engine, and each builder creates its scene's
 * GameObjects through Make and Button and wires the scripts' fields to them. Objects that must
 * start hidden are made inactive or put under an inactive holder, since activeInHierarchy hides
 * children with their parent. Awake waits until the builder has finished, because Engine.WakeAll
 * does nothing while a load is in progress, so scripts see every field set here. Board spaces its
 * 81 cells by CellSize, which Host.Screen reverses.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds each scene in code, with the objects and fields that the scripts use, named as their
/// fields are. Build indexes: 0 menu, 1 game against the computer, 2 two-player game, 3 and 4
/// tutorial, 5 records.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Changing it moves every cell and clone, and the tests compare positions such as
    /// x(Clone)@(-1.1,0).
    /// </summary>
    public const float CellSize = 1.1f;

    /// <summary>
    /// Must run before the first LoadScene, since Engine.Load calls builders[index] with no check;
    /// assigning by index lets it run again.
    /// </summary>
    public static void Register()
    {
        Engine.builders[0] = Menu;
        Engine.builders[1] = () => Board(true);
        Engine.builders[2] = () => Board(false);
        Engine.builders[3] = Tutorial;
        Engine.builders[4] = Tutorial2;
        Engine.builders[5] = Records;
    }

    static GameObject Make(string name, GameObject parent = null, bool active = true, float x = 0, float y = 0)
    {
        // The constructor adds the object to Engine.objects, so everything made here belongs to
        // the scene being loaded.
        var made = new GameObject(name);
        if (parent != null) made.transform.SetParent(parent.transform);
        made.transform.position = new Vector3(x, y, 0);
        made.SetActive(active);
        return made;
    }

    /// <summary>A clickable object: it has a collider and the script T.</summary>
    static T Button<T>(string name, GameObject parent = null, float x = 0, float y = 0) where T : MonoBehaviour, new()
    {
        var made = Make(name, parent, true, x, y);
        // Host.Mouse only reaches objects with an enabled BoxCollider2D.
        made.AddComponent<BoxCollider2D>();
        return made.AddComponent<T>();
    }

    static GameObject[] Steps()
    {
        var steps = new GameObject[6];
        // Six hidden objects, step0 to step5, with no parent.
        for (int n = 0; n < steps.Length; n++) steps[n] = Make("step" + n, active: false);
        return steps;
    }

    static void Menu()
    {
        var begin = Make("Begin").AddComponent<Begin>();
        begin.CA = Make("CA");
        // The menu buttons are children of QP, so they stay hidden while QP is inactive.
        begin.QP = Make("QP", active: false);
        Button<playAI>("playAI", begin.QP);
        Button<oneplay>("oneplay", begin.QP);
        Button<gotohelp>("gotohelp", begin.QP);
        Button<shuju>("shuju", begin.QP);
        var music = Button<Music>("Music", begin.QP);
        // Playing from the start shows as Music(playing) on the screen.
        music.gameObject.AddComponent<AudioSource>().Play();
        music.fa = Make("fa", music.gameObject, active: false);
    }

    static void Board(bool withAI)
    {
        // Prefabs stay under a hidden holder, so only their clones show.
        var prefabs = Make("prefabs", active: false);
        var x = Make("x", prefabs);
        var o = Make("o", prefabs);
        // Against the computer the manager starts inactive, so it gets no Update or Awake until
        // something activates it; first and choose hold a reference to it.
        var manager = Make("gamemanger", active: !withAI);
        var game = manager.AddComponent<gamemanger>();
        game.withAI = withAI;
        game.tishi = Make("tishi", prefabs);
        game.xwin = Button<back>("xwin", prefabs).gameObject;
        game.owin = Button<back>("owin", prefabs).gameObject;
        game.ping = Button<back>("ping", prefabs).gameObject;
        // Indexed row by row: cell (i, j) is entry i * 9 + j, so c35 is entry 32.
        game.list = new GameObject[81];
        for (int i = 0; i < 9; i++)
        {
            for (int j = 0; j < 9; j++)
            {
                // Row i grows downward: c00 sits at (-4.4, 4.4) and c44 at the origin.
                var cell = Button<play>("c" + i + j, null, (j - 4) * CellSize, (4 - i) * CellSize);
                cell.i = i;
                cell.j = j;
                cell.x = x;
                cell.o = o;
                cell.bian = Make("bian" + i + j, cell.gameObject, false);
                cell.canbedown = !withAI;
                cell.isx = !withAI;
                game.list[i * 9 + j] = cell.gameObject;
            }
        }
        game.hong = new GameObject[9];
        game.lan = new GameObject[9];
        for (int n = 0; n < 9; n++)
        {
            // Entry n belongs to small board n; the tests read that digit from the name.
            game.hong[n] = Make("hong" + n, active: false);
            game.lan[n] = Make("lan" + n, active: false);
        }
        var tuichu = Make("tuichu", active: false);
        foreach (var isyes in new[] { true, false })
        {
            var answer = Button<ysorno>(isyes ? "yes" : "no", tuichu);
            answer.isyes = isyes;
            answer.tuichu = tuichu;
        }
        Button<backtomin>("backtomin").yesorno = tuichu;
        // The two-player scene needs none of the choice buttons below.
        if (!withAI) return;

        var me = Make("me");
        var t = Make("t", active: false);
        foreach (var isfirst in new[] { true, false })
        {
            var who = Button<first>(isfirst ? "first" : "second", me);
            who.isfirst = isfirst;
            who.gamemanger = manager;
            who.t = t;
            who.me = me;
        }
        for (int hard = 1; hard <= 3; hard++)
        {
            var level = Button<choose>("choose" + hard, t);
            level.hard = hard;
            level.gamemanger = manager;
            level.t = t;
        }
    }

    static void Tutorial()
    {
        var prefabs = Make("prefabs", active: false);
        var help = Button<Help>("Help");
        help.helplist = Steps();
        help.o = Make("o", active: false, x: CellSize);
        var practice = Button<play1>("practice", x: -CellSize);
        practice.is1 = true;
        practice.x = Make("x", prefabs);
        practice.Help = help.gameObject;
        var next = Button<play1>("Help2");
        // With the collider off, Host.Mouse cannot reach Help2 until its collider is enabled
        // again.
        next.GetComponent<BoxCollider2D>().enabled = false;
        help.Help2 = next.gameObject;
    }

    static void Tutorial2()
    {
        var x = Make("x", Make("prefabs", active: false));
        var help = Button<Help2>("Help2");
        help.helplist = Steps();
        foreach (var name in new[] { "ceshi", "what" })
        {
            var square = Button<ceshi>(name, x: name == "what" ? CellSize : -CellSize);
            square.x = x;
            square.Help = help.gameObject;
            if (name == "what") help.what = square.gameObject;
        }
        // Set by the loop on its second pass, so it is not null here.
        help.what.GetComponent<BoxCollider2D>().enabled = false;
    }

    static void Records()
    {
        var records = Make("canshu").AddComponent<canshu>();
        // Text components show on the screen as name=text.
        records.Win = Make("Win").AddComponent<Text>();
        records.loose = Make("loose").AddComponent<Text>();
        records.All = Make("All").AddComponent<Text>();
        Button<back>("back");
    }
}

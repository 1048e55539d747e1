/*
 * Start registers two build methods with Engine and loads scene 0 at once. Each builder creates
 * GameObjects, fills their serialized fields by name through Engine.Load, and subscribes listener
 * methods to VoidEvent assets, so that game logic runs only through those events. Play turns a
 * typed line into axis values and presses, then advances Engine frames. Describe reads the static
 * Game, which BuildGame sets and BuildTitle clears; it therefore reflects whichever scene Engine
 * built last.
 */
using System;
using System.IO;
using System.Linq;
using Lorsavel.Events.Events;
using UnityEngine;

/// <summary>
/// Builds the scenes with their serialized fields and event wiring, as Unity would load them from
/// the scene files, and plays them from typed lines.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Each played frame sets Time.deltaTime to this, so twenty frames make one second of game
    /// time.
    /// </summary>
    public const float FrameSeconds = 0.05f;

    // Which lamps of each board must be on.
    static readonly bool[][] Targets = { new[] { true, true, false }, new[] { true, false, true } };

    /// <summary>
    /// The game scene's objects while it is loaded; null on the title.
    /// </summary>
    public static GameScene Game { get; private set; }

    /// <summary>
    /// Keeps the objects the builder made, so Describe and the tests can read them without
    /// searching the scene.
    /// </summary>
    public class GameScene
    {
        public ClownMov clown;
        public Transform sprite;
        public Board[] boards;
        public LightButton[][] lamps;
        public BoardsManager manager;
        public FinalFade fade;
        public GameObject endText;
    }

    /// <summary>
    /// Registration must come before LoadScene(0), which runs the title builder right away; index 1
    /// is the scene the title's RestartToMenu is loaded with.
    /// </summary>
    public static void Start()
    {
        Engine.RegisterScene(0, BuildTitle);
        Engine.RegisterScene(1, BuildGame);
        Engine.LoadScene(0);
    }

    static void BuildTitle()
    {
        // Engine destroys the previous scene's objects before calling this, so a null Game is how
        // Describe tells the title apart.
        Game = null;
        Engine.Load(new GameObject().AddComponent<RestartToMenu>(), ("sceneToGo", 1));
    }

    static void BuildGame()
    {
        // Both arrays take their length from Targets, so board b, lamps[b] and Targets[b] always
        // share an index.
        var game = new GameScene { boards = new Board[Targets.Length], lamps = new LightButton[Targets.Length][] };
        // One finishJump is shared by every lamp of every board, and one finishBoard by every
        // board and by RestartEmergencia.
        var finishJump = ScriptableObject.CreateInstance<VoidEvent>();
        var finishBoard = ScriptableObject.CreateInstance<VoidEvent>();

        // The tag is set so the lamps react to this object; the tests show an untagged clown
        // toggles nothing.
        var clown = new GameObject { tag = "Player" };
        // With the lamps' radius of 0.25, Engine reports a touch when the two centres are less
        // than 0.45 apart.
        clown.AddComponent<CircleCollider2D>().radius = 0.2f;
        game.sprite = new GameObject().transform;
        game.sprite.SetParent(clown.transform);
        // The height goes 0 at the start, 1 at the midpoint and 0 at the end, so the sprite lands
        // back on its base.
        var jumpCurve = new AnimationCurve(new Keyframe(0, 0), new Keyframe(0.5f, 1), new Keyframe(1, 0));
        // Engine.Load matches private field names exactly; a renamed field in ClownMov makes it
        // throw ArgumentException.
        game.clown = Engine.Load(clown.AddComponent<ClownMov>(), ("_clownSprite", game.sprite), ("_speed", 0.1f),
            ("_jumpCurve", jumpCurve), ("_jumpTimeSeconds", 0.5f), ("_onFinishJump", finishJump));

        // Two boards of three lamps in a row, one unit apart; the second board, lower, starts hidden.
        for (int b = 0; b < Targets.Length; b++)
        {
            // Each board gets its own switch event, so a lamp makes only its own board check.
            var lampSwitch = ScriptableObject.CreateInstance<VoidEvent>();
            var board = new GameObject();
            // Only board 0 starts active; lamps of a hidden board get no Update and no trigger
            // messages, because Engine collects colliders from active objects only.
            board.SetActive(b == 0);
            game.lamps[b] = new LightButton[Targets[b].Length];
            for (int i = 0; i < Targets[b].Length; i++)
            {
                var lamp = new GameObject();
                lamp.transform.SetParent(board.transform);
                // Boards sit at the origin, so board 0's lamps are at x 1, 2, 3 and y 0, and board
                // 1's at the same x and y -2.
                lamp.transform.localPosition = new Vector3(i + 1, -2 * b);
                lamp.AddComponent<SpriteRenderer>();
                lamp.AddComponent<CircleCollider2D>().radius = 0.25f;
                var glow = new GameObject();
                glow.transform.SetParent(lamp.transform);
                // The glow starts hidden; the tests show it appears while its lamp is on.
                glow.SetActive(false);
                game.lamps[b][i] = Engine.Load(lamp.AddComponent<LightButton>(), ("shouldBeOn", Targets[b][i]),
                    ("_onButtonSwitch", lampSwitch), ("_glow", glow.AddComponent<SpriteRenderer>()));
                // Hidden boards' lamps are subscribed too, so each lamp hears every landing.
                finishJump.OnRaise += game.lamps[b][i].ClownFinishJump;
            }
            // The board is loaded after its lamp array is filled, since _allButtons takes that
            // array as it is.
            game.boards[b] = Engine.Load(board.AddComponent<Board>(), ("_allButtons", game.lamps[b]), ("_onFinishBoard", finishBoard));
            lampSwitch.OnRaise += game.boards[b].CheckBoard;
        }

        game.manager = Engine.Load(new GameObject().AddComponent<BoardsManager>(),
            ("onEndGame", ScriptableObject.CreateInstance<VoidEvent>()), ("allBoards", game.boards));
        // Every board raises the same finishBoard, so this single subscription hears each solved
        // board.
        finishBoard.OnRaise += game.manager.OnFinishBoard;

        var fade = new GameObject();
        var endSprite = fade.AddComponent<SpriteRenderer>();
        // Alpha 0 makes the end sprite invisible until FinalFade raises it.
        endSprite.color = new Color(0, 0, 0, 0);
        game.fade = Engine.Load(fade.AddComponent<FinalFade>(), ("spriteRenderer", endSprite), ("endFade", ScriptableObject.CreateInstance<VoidEvent>()));
        // The manager's event is read after Load has set it; a subscription made earlier would go
        // to an object that is then replaced.
        game.manager.onEndGame.OnRaise += game.fade.FadeFinal;

        // Wiring RestartEmergencia to finishBoard lets a skip take the same path as solving a
        // board.
        Engine.Load(new GameObject().AddComponent<RestartEmergencia>(), ("nextBoard", finishBoard));

        game.endText = new GameObject();
        // The end text stays hidden until endFade is raised; its RestartToMenu then leads back to
        // scene 0.
        game.endText.SetActive(false);
        Engine.Load(game.endText.AddComponent<RestartToMenu>(), ("sceneToGo", 0));
        game.fade.endFade.OnRaise += () => game.endText.SetActive(true);
        Game = game;
    }

    /// <summary>
    /// Plays one line: its keys held for N frames with a trailing xN, a button or key down on the
    /// first of them only.
    /// </summary>
    public static void Play(string line, TextWriter output)
    {
        // A line with no words, such as "", still plays one frame with no keys held, and "x5"
        // alone plays five.
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries).ToList();
        int frames = 1;
        // Only the last word can be a count; "x" alone or "xabc" fails to parse and is reported as
        // an unknown word. A count of 0 or less runs no frames.
        if (words.Count > 0 && words[^1].StartsWith("x") && int.TryParse(words[^1][1..], out int count))
        {
            frames = count;
            words.RemoveAt(words.Count - 1);
        }

        // Opposite keys cancel out: "left right" gives 0, while "up left" gives (-1, 1).
        float horizontal = 0, vertical = 0;
        foreach (var word in words)
        {
            switch (word)
            {
                case "left": horizontal -= 1; break;
                case "right": horizontal += 1; break;
                case "up": vertical += 1; break;
                case "down": vertical -= 1; break;
                // Presses are added once, before the frame loop; Engine clears them after each
                // frame, so only the first frame sees them.
                case "jump": Engine.PressButton("Jump"); break;
                case "p": Engine.PressKey(KeyCode.P); break;
                case "o": Engine.PressKey(KeyCode.O); break;
                default: output.WriteLine($"unknown word: {word}"); break;
            }
        }
        // Engine keeps an axis until it is set again, so both axes are reset on every line, to 0
        // if no key names them.
        Engine.SetAxis("Horizontal", horizontal);
        Engine.SetAxis("Vertical", vertical);
        for (int i = 0; i < frames; i++)
            Engine.Frame(FrameSeconds);
    }

    /// <summary>
    /// One line of what the screen shows.
    /// </summary>
    public static string Describe()
    {
        if (Game == null)
            return $"scene 0 frame {Time.frameCount} | title: jump to play";

        var clown = Game.clown.transform;
        // The shown board is the first active one.
        int shown = Array.FindIndex(Game.boards, board => board.gameObject.activeSelf);
        var lamps = Game.lamps[shown].Select(lamp => $"[{(lamp.IsOn ? "on" : "off")} {ColorName(lamp.GetComponent<SpriteRenderer>().color)}"
            + $"{(lamp.shouldBeOn ? " target" : "")}{(lamp._glow.gameObject.activeSelf ? " glow" : "")}]");
        return $"scene 1 frame {Time.frameCount} | clown ({clown.position.x:0.00}, {clown.position.y:0.00})"
            + $" height {Game.sprite.localPosition.y:0.00} scale {clown.localScale.x:0.00}{(Game.clown.Jumping ? " jumping" : "")}"
            + $" | board {shown + 1}: {string.Join(" ", lamps)} | fade {Game.fade.spriteRenderer.color.a:0.00}"
            + $" | end text {(Game.endText.activeSelf ? "shown" : "hidden")}";
    }

    /// <summary>
    /// Struct equality compares all four channels exactly, so any color in between, such as a
    /// half-faded one, reads as "other".
    /// </summary>
    static string ColorName(Color color) =>
        color.Equals(Color.green) ? "green" : color.Equals(Color.gray) ? "gray" : color.Equals(Color.white) ? "white" : "other";
}

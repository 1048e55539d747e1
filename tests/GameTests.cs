/*
 * xUnit builds a new GameTests for each test, so every test starts from a title that is built
 * afresh and then leaves it with a jump. Tests drive the game through Scenes.Play, one line per
 * call, and read Scenes.Game back. Solve switches lamps directly, without walking the clown to
 * them. Engine, Input and Time are process-wide statics, so these tests depend on the assembly
 * setting in LibraryTests that turns off parallel runs.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class GameTests
{
    /// <summary>
    /// Read afresh on each use, because each scene load replaces Scenes.Game.
    /// </summary>
    static Scenes.GameScene Game => Scenes.Game;

    // From the title, Jump starts the game, as a player would.
    public GameTests()
    {
        Scenes.Start();
        // The title reacts to the jump during this frame, and the game scene is built at the end
        // of that frame, so the clown never sees this press.
        Play("jump");
    }

    static void Play(params string[] lines)
    {
        foreach (var line in lines)
            Scenes.Play(line, TextWriter.Null);
    }

    static bool[] Lit(int board) => Game.lamps[board].Select(lamp => lamp.IsOn).ToArray();

    /// <summary>
    /// ButtonSwitch toggles, so this reaches a board's target only when all of its lamps are off.
    /// </summary>
    static void Solve(int board)
    {
        foreach (var lamp in Game.lamps[board].Where(lamp => lamp.shouldBeOn))
            lamp.ButtonSwitch();
    }

    [Fact]
    public void ArrowsWalkTheClownBySpeedEachFrame()
    {
        // Right x3 moves 0.3 at 0.1 per frame; each of the two diagonal frames then moves 0.1/√2
        // on both axes, giving x ≈ 0.159 and y ≈ 0.141.
        Play("right x3", "up left x2");
        // The diagonal is scaled to length 1, as fast as a straight step.
        Assert.Equal(0.3f - 0.2f / System.MathF.Sqrt(2), Game.clown.transform.position.x, 4);
        Assert.Equal(0.2f / System.MathF.Sqrt(2), Game.clown.transform.position.y, 4);
    }

    [Fact]
    public void JumpRisesAndLandsOnceThenRaisesFinishJumpGrounded()
    {
        var jumpingWhenFinished = new List<bool>();
        Game.clown._onFinishJump.OnRaise += () => jumpingWhenFinished.Add(Game.clown.Jumping);

        // One frame of the jump press, then five frames with no keys held.
        Play("jump", "x5");
        Assert.True(Game.clown.Jumping);
        Assert.True(Game.sprite.localPosition.y > 0.5f);
        Assert.True(Game.clown.transform.localScale.x < 0.6f);

        // The press in mid-air adds no second jump, so only one finish is heard, and by then
        // Jumping is already false.
        Play("jump", "x20");
        Assert.Equal(new[] { false }, jumpingWhenFinished);
        Assert.Equal(0, Game.sprite.localPosition.y, 4);
        Assert.Equal(1, Game.clown.transform.localScale.x, 4);
    }

    [Fact]
    public void WalkingIntoALampTogglesItAndShowsItsColourAndGlow()
    {
        var first = Game.lamps[0][0].GetComponent<SpriteRenderer>();
        // Targets make lamp 0 one that should be on (gray while off) and lamp 2 one that should
        // stay off (white).
        Assert.Equal(Color.gray, first.color);
        Assert.Equal(Color.white, Game.lamps[0][2].GetComponent<SpriteRenderer>().color);

        // After six frames the clown is at x 0.6, which is 0.4 from the lamp at x 1, inside the
        // 0.45 reach.
        Play("right x6");
        Assert.Equal(new[] { true, false, false }, Lit(0));
        Assert.Equal(Color.green, first.color);
        Assert.True(Game.lamps[0][0]._glow.gameObject.activeSelf);

        // Walking back to 0.3 leaves the lamp, and returning to 0.6 enters it again, which toggles
        // it off.
        Play("left x3", "right x3");
        Assert.Equal(new[] { false, false, false }, Lit(0));
        Assert.Equal(Color.gray, first.color);
        Assert.False(Game.lamps[0][0]._glow.gameObject.activeSelf);
    }

    [Fact]
    public void ALampEnteredInAJumpTogglesOnlyWhenTheClownLandsInIt()
    {
        // The jump starts at x 0.4 and the clown is at 0.9 after it, inside the lamp but still
        // airborne.
        Play("right x3", "right jump", "right x5");
        Assert.Equal(new[] { false, false, false }, Lit(0));

        // It lands at x 1.4, still 0.4 from the lamp, and the landing toggles it.
        Play("right x5");
        Assert.False(Game.clown.Jumping);
        Assert.Equal(new[] { true, false, false }, Lit(0));
    }

    [Fact]
    public void OnlyThePlayerTogglesLamps()
    {
        // The tag is read when a touch begins, so changing it after the scene is built is enough.
        Game.clown.gameObject.tag = "Untagged";
        Play("right x6");
        Assert.Equal(new[] { false, false, false }, Lit(0));
    }

    [Fact]
    public void ABoardIsSolvedOnlyWhenLampsThatMustStayOffAreOff()
    {
        // With lamp 2 on, solving the targets leaves all three on, which does not match the board.
        Game.lamps[0][2].ButtonSwitch();
        Solve(0);
        Assert.True(Game.boards[0].gameObject.activeSelf);

        // Turning lamp 2 off matches the board, and the next board is shown at once, without a
        // frame.
        Game.lamps[0][2].ButtonSwitch();
        Assert.False(Game.boards[0].gameObject.activeSelf);
        Assert.True(Game.boards[1].gameObject.activeSelf);
    }

    [Fact]
    public void TheLastBoardStaysShownAndEndsTheGameOnce()
    {
        int ends = 0;
        Game.manager.onEndGame.OnRaise += () => ends++;
        Solve(0);
        // One empty frame lets the newly shown board's behaviours get Start before its lamps are
        // switched.
        Play("");
        Solve(1);
        Assert.Equal(1, ends);
        Assert.False(Game.boards[0].gameObject.activeSelf);
        Assert.True(Game.boards[1].gameObject.activeSelf);
    }

    [Fact]
    public void TheEndSpriteFadesInFullyBeforeTheEndTextShows()
    {
        var alphaAtEnd = new List<float>();
        Game.fade.endFade.OnRaise += () => alphaAtEnd.Add(Game.fade.spriteRenderer.color.a);
        Solve(0);
        Play("");
        Solve(1);

        // Fifteen frames are 0.75 s; the alpha must still be mid-fade and the end text hidden.
        Play("x15");
        Assert.InRange(Game.fade.spriteRenderer.color.a, 0.4f, 0.6f);
        Assert.False(Game.endText.activeSelf);
        // By endFade the alpha is exactly 1, and the end text appears in the same step.
        Play("x20");
        Assert.Equal(new[] { 1f }, alphaAtEnd);
        Assert.True(Game.endText.activeSelf);
    }

    [Fact]
    public void OSkipsTheBoardAndPRestartsTheGame()
    {
        // O skips to board 1; P then leads to the title, so Game is null.
        Play("o");
        Assert.True(Game.boards[1].gameObject.activeSelf);
        Play("p");
        Assert.Null(Scenes.Game);
    }

    [Fact]
    public void JumpOnTheEndTextGoesBackToTheTitle()
    {
        Assert.NotNull(Scenes.Game);
        // The end text is shown directly here, so the test needs no fade first.
        Game.endText.SetActive(true);
        Play("jump");
        Assert.Null(Scenes.Game);
    }
}

/*
 * Drives the Title and Game scenes through Program.Step, as lines of standard input would, and
 * checks the objects' poses and the printed effects of keys and trigger contacts. Each test first
 * loads a scene, and the static host keeps its objects between the Then calls, so each step sees
 * the state the earlier ones left.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class GameTests : Play
{
    static bool Shown(string name) => GameObject.Find(name).GetComponent<Renderer>().enabled;
    /// <summary>
    /// The board's tilt in degrees, 0..360: a tilt of -5 reads as 355, because eulerAngles wraps
    /// negative angles.
    /// </summary>
    static float Tilt() => At("Board").localEulerAngles.z;

    [Fact]
    public void ReturnTogglesBothTitleOverlays()
    {
        Start("Title", "");
        Assert.False(Shown("Teikyou") || Shown("Hantoumei"));
        Then("return");
        Assert.True(Shown("Teikyou") && Shown("Hantoumei"));
        Then("return");
        Assert.False(Shown("Teikyou") || Shown("Hantoumei"));
    }

    [Fact]
    public void SpaceOnTitleStartsTheGameAndItsMusic()
    {
        Assert.Equal(new[] { "scene Title loaded", "Teikyou: hidden", "Hantoumei: hidden", "scene Game loaded", "Main Camera: audio played" },
            Effects(Start("Title", "space", "")));
    }

    [Fact]
    public void LeftTiltsTheBoardUpAndRightTheOtherWay()
    {
        Start("Game", "10 left");
        // Ten frames with left held give 5, so each such frame turns the board by 0.5 degree; 20
        // frames of right then end at -5, which reads as 355.
        Assert.Equal(5, Tilt(), 3);
        Then("20 right");
        Assert.Equal(355, Tilt(), 3);
    }

    [Fact]
    public void BoardStopsAtEachLimitWhereOnlyTheOppositeKeyMovesIt()
    {
        Start("Game", "40 left");
        Assert.Equal(15, Tilt(), 3);
        Then("left right");
        Assert.Equal(15, Tilt(), 3);
        Then("right");
        Assert.Equal(14.5, Tilt(), 3);
        Then("70 right");
        Assert.Equal(345, Tilt(), 3);
        Then("left right");
        Assert.Equal(345, Tilt(), 3);
        Then("left");
        Assert.Equal(345.5, Tilt(), 3);
    }

    [Fact]
    public void BallWaits179FramesThenRollsUntilPast09()
    {
        Start("Game", "179");
        Assert.Equal(0, At("Ball").position.x);
        Then("");
        Assert.Equal(0.8, At("Ball").position.x, 4);
        Then("10");
        Assert.Equal(1.6, At("Ball").position.x, 4);
    }

    [Fact]
    public void GoalSweepsBetweenMinus8AndMinus12()
    {
        Start("Game");
        // Each of the 600 frames advances Time.time by 1/60, so this samples ten seconds of the
        // goal's motion, one x per frame.
        var xs = Enumerable.Range(0, 600).Select(_ => { Then(""); return At("Goal").position.x; }).ToList();
        Assert.Equal(-9.98, xs[0], 4);
        Assert.InRange(xs.Max(), -8f, -7.97f);
        Assert.InRange(xs.Min(), -12.03f, -12f);
        // After its lowest x the goal climbs back above -8, so it sweeps both ways rather than
        // stopping at one end.
        Assert.True(xs.Skip(xs.IndexOf(xs.Min())).Max() > -8);
    }

    [Fact]
    public void EachCheckpointPlaysItsIllustrationAndTheSound()
    {
        Start("Game", "");
        for (int n = 1; n <= 6; n++)
            Assert.Equal(new[] { $"Illustration{n}: animation SpriteTest played", "SoundEffect: audio played" },
                Effects(Then("@Checkpoint" + n)));
    }

    [Fact]
    public void BallInGoalClearsThenSpaceReturnsToTitle()
    {
        Start("Game", "");
        Assert.Empty(Effects(Then("space")));
        Assert.Equal(new[] { "Main Camera: audio stopped", "SoundSuccess: audio played", "ClearYou: animation SpriteTest played", "Goal: log clear" },
            Effects(Then("@Goal")));
        Assert.Equal(new[] { "scene Title loaded" }, Effects(Then("space")));
    }

    [Fact]
    public void BallInTrapMissesThenSpaceReturnsToTitle()
    {
        Start("Game", "");
        Assert.Equal(new[] { "Main Camera: audio stopped", "SoundMiss: audio played", "NotclearYou: animation ResultMove played", "Trap: log fail" },
            Effects(Then("@Trap")));
        Assert.Equal(new[] { "scene Title loaded" }, Effects(Then("space")));
    }

    [Fact]
    public void OnlyTheBallsFirstEntryIntoATriggerCounts()
    {
        Start("Game", "");
        var rock = new GameObject("Rock", typeof(Collider)).GetComponent<Collider>();
        foreach (string trigger in new[] { "Checkpoint1", "Checkpoint2", "Checkpoint3", "Checkpoint4", "Checkpoint5", "Checkpoint6", "Goal", "Trap" })
        {
            // The rock carries no Ball tag, and the test requires this contact to print nothing.
            // Printed is read directly because this SendMessage runs outside any Step.
            GameObject.Find(trigger).SendMessage("OnTriggerEnter", rock);
            Assert.Empty(Effects(Printed()));
            Assert.NotEmpty(Effects(Then("@" + trigger)));
            // A second entry by the ball into the same trigger must print no effect.
            Assert.Empty(Effects(Then("@" + trigger)));
        }
    }
}

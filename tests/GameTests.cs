// One short test for each thing a player does, then the rules they rest on, each played through the
// example host as a player would: taps, holds, keys, clicks and waits.
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// xUnit builds a new instance for each test, so each test starts with empty captured output and
/// calls Host.Start again, and Dispose fails the test if any printed text contains "error:". Test
/// parallelization is switched off because Console.SetOut replaces the output of the whole process.
/// </summary>
public class GameTests : IDisposable
{
    /// <summary>
    /// Holds everything printed since the constructor; Printed searches it and Dispose checks it.
    /// </summary>
    readonly StringWriter output = new StringWriter();

    public GameTests()
    {
        Console.SetOut(output);
        Host.Start();
    }

    public void Dispose() => Assert.DoesNotContain("error:", output.ToString());

    /// <summary>
    /// The switch falls between 2.9 and 3.1 seconds, so the three-second load is checked from both
    /// sides.
    /// </summary>
    [Fact]
    public void LoadingShowsEntryAfterThreeSeconds()
    {
        Play("wait 2.9");
        Assert.Equal("loading", Scene);
        Play("wait 0.2");
        Assert.Equal("Entry", Scene);
    }

    /// <summary>
    /// With only leveld4 marked passed, leveld5 opens and leveld6 stays locked, while level1 is
    /// open even with nothing passed; tapping the locked level2 leaves the scene on Entry and
    /// prints its line once.
    /// </summary>
    [Fact]
    public void LevelsAfterOneNotPassedAreLockedAndCantBeTapped()
    {
        PlayerPrefs.SetString("leveld4", "true");
        Play("wait 3.1", "tap starterCanvasActivate", "tap level2");
        Assert.Equal("Entry", Scene);
        Assert.Equal(1, Printed("level2 is locked"));
        Assert.False(Locked("level1"));
        Assert.True(Locked("level12"));
        Assert.False(Locked("leveld5"));
        Assert.True(Locked("leveld6"));
    }

    /// <summary>
    /// Clicking at x 6 picks earth: earth grows to scale 1.5, sun drops back to 1, the arrow moves
    /// to (6, 0.1, 0), all three labels read earth and 3 is saved. The ball then wears earth in
    /// level 1, and back on Entry the choice is shown again.
    /// </summary>
    [Fact]
    public void PlanetChoiceIsShownSavedRestoredAndWorn()
    {
        Play("wait 3.1");
        Assert.Equal("sun", Label("planetNamesBaseCanvas"));
        Play("click 6 0");
        Assert.Equal(1.5f, Any("earth").transform.localScale.x);
        Assert.Equal(1f, Any("sun").transform.localScale.x);
        Assert.Equal(new Vector3(6, 0.1f, 0), Any("planetArrow").transform.position);
        Assert.All(new[] { "planetNames", "planetNamesBaseCanvas", "planetNamesDifficultCanvas" }, text => Assert.Equal("earth", Label(text)));
        Assert.Equal(1, Printed("sound planetChoose"));
        Assert.Equal(3, PlayerPrefs.GetInt("savedPlanetNumber"));
        Play("tap starterCanvasActivate", "tap level1", "wait 0.1");
        Assert.Equal("earth", Look("ball"));
        Play("tap pauseMenu", "tap returnMainMenu", "wait 0.1");
        Assert.Equal(1.5f, Any("earth").transform.localScale.x);
        Assert.Equal("earth", Label("planetNamesBaseCanvas"));
    }

    /// <summary>
    /// Each page hides the buttons of the one before it, and baseCanvasActivate leads back to the
    /// first page.
    /// </summary>
    [Fact]
    public void MenuPagesSwitch()
    {
        Play("wait 3.1", "tap starterCanvasActivate");
        Assert.NotNull(Shown("level1"));
        Assert.Null(Shown("starterCanvasActivate"));
        Play("tap baseCanvasActivate", "tap difficultCanvasActivate");
        Assert.NotNull(Shown("leveld1"));
        Assert.Null(Shown("level1"));
        Play("tap baseCanvasActivate");
        Assert.NotNull(Shown("starterCanvasActivate"));
        Assert.Null(Shown("leveld1"));
    }

    /// <summary>
    /// Level scenes are named without the "level" prefix: level1 loads "1" and leveld1 loads "d1".
    /// </summary>
    [Fact]
    public void LevelButtonsLoadTheirScenes()
    {
        Level("level1");
        Assert.Equal("1", Scene);
        Play("tap pauseMenu", "tap returnMainMenu");
        Level("leveld1");
        Assert.Equal("d1", Scene);
    }

    [Fact]
    public void HackGameUnlocksAndResetGameLocksEveryLevel()
    {
        // Entry is loaded three times in all: once after loading and once after each of hackGame
        // and resetGame.
        Play("wait 3.1", "tap hackGame", "wait 0.1");
        Assert.False(Locked("level12"));
        Assert.False(Locked("leveld10"));
        Play("tap resetGame", "wait 0.1");
        Assert.True(Locked("level2"));
        Assert.True(Locked("leveld10"));
        Assert.Equal(3, Printed("loaded scene Entry"));
    }

    /// <summary>
    /// The ball starts at z 2.5, so D for 0.5 s reaching 6.5 means 8 units a second; the left
    /// button for 0.3 s takes off 2.4 to 4.1, and A and the right button for 0.1 s each cancel out.
    /// A 0.04 s press lifts the ball above 0.6 from its resting height of 0.5, and the one-second
    /// waits let it land before the next jump and at the end.
    /// </summary>
    [Fact]
    public void KeysAndButtonsRollAndJumpTheBall()
    {
        Level("level1");
        Assert.Equal(1, Printed("sound tak"));
        Play("key D 0.5");
        Assert.Equal(6.5f, Ball.z, 3);
        Play("hold leftButton 0.3");
        Assert.Equal(4.1f, Ball.z, 3);
        Play("key A 0.1", "hold rightButton 0.1");
        Assert.Equal(4.1f, Ball.z, 3);
        Play("key Space 0.04");
        Assert.True(Ball.y > 0.6f);
        Play("wait 1", "hold jumpButton 0.04");
        Assert.True(Ball.y > 0.6f);
        Play("wait 1");
        Assert.Equal(0.5f, Ball.y, 3);
        Assert.Equal(3, Printed("sound tak"));
    }

    /// <summary>
    /// The label starts at X6 and falls by one per ring passed; after the run back and forward the
    /// blink sound has played 16 times, yet the label stops at X0. A passed ring turns white and
    /// takes the passedRing tag, while a ring not yet reached keeps another colour.
    /// </summary>
    [Fact]
    public void EachRingCountsOnceAndTheHudNeverGoesBelowZero()
    {
        Level("level1");
        Assert.Equal("X6", Label("ring"));
        Play("key D 1.2", "wait 0.1");
        Assert.Equal("X3", Label("ring"));
        Assert.Equal(3, Printed("sound ringBlink"));
        Assert.Equal(Color.white, Any("ring3").GetComponent<Renderer>().material.color);
        Assert.NotEqual(Color.white, Any("ring4").GetComponent<Renderer>().material.color);
        Assert.Equal("passedRing", Any("ring3").tag);
        Play("key A 0.5", "key D 2.2");
        Assert.Equal("X0", Label("ring"));
        Assert.Equal(16, Printed("sound ringBlink"));
    }

    /// <summary>
    /// Reaching the end with rings missing leaves scene 1 and saves nothing; after the longer run
    /// scene 2 loads and only level1 is saved as "true".
    /// </summary>
    [Fact]
    public void LevelEndPassesTheLevelOnlyWithAllItsRings()
    {
        Level("level1");
        Play("key A 0.8");
        Assert.Equal("1", Scene);
        Assert.Equal("", PlayerPrefs.GetString("level1"));
        Play("key D 3.6", "key A 3.7");
        Assert.Equal("2", Scene);
        Assert.Equal("true", PlayerPrefs.GetString("level1"));
        Assert.Equal("", PlayerPrefs.GetString("level2"));
    }

    /// <summary>
    /// The checkpoint sound count stays at 2 when the ball rolls back and over the checkpoint
    /// again, and after the trap and the 2.1 s wait the ball reappears at (0, 0.5, 28).
    /// </summary>
    [Fact]
    public void CheckpointTurnsGreenSoundsOnceAndIsTheRespawnPoint()
    {
        Level("level1");
        Play("key D 3.2");
        Assert.Equal(Color.green, Any("checkpoint").GetComponent<Renderer>().material.color);
        Assert.Equal(2, Printed("sound checkPoint"));
        Play("key A 0.3", "key D 0.3");
        Assert.Equal(2, Printed("sound checkPoint"));
        Play("key D 1", "wait 2.1");
        Assert.Equal(new Vector3(0, 0.5f, 28), Ball);
    }

    /// <summary>
    /// Picking up lifeBackUp raises X3 to X4 and hides it, and the trap takes it back to X3. The
    /// broken ball's five pieces wear the default planet, sun; they are still shown at 1.9 s and
    /// gone at 2.1 s, when the ball shows again at the checkpoint, z 28.
    /// </summary>
    [Fact]
    public void TrapBreaksTheBallAndTakesALifeLifeBackUpGivesOne()
    {
        Level("level1");
        Assert.Equal("X3", Label("life"));
        Play("key D 1");
        Assert.Equal("X4", Label("life"));
        Assert.Null(Shown("lifeBackUp"));
        Play("key D 2.5");
        Assert.Equal("X3", Label("life"));
        Assert.Equal(1, Printed("sound ballBreak"));
        Assert.False(Any("ball").GetComponent<Renderer>().enabled);
        Assert.Equal(5, Shown("destructedBall").GetComponentsInChildren<Renderer>().Count(piece => piece.material.name == "sun"));
        Play("wait 1.9");
        Assert.NotNull(Shown("destructedBall"));
        Play("wait 0.2");
        Assert.Null(Shown("destructedBall"));
        Assert.True(Any("ball").GetComponent<Renderer>().enabled);
        Assert.Equal(28, Ball.z);
    }

    /// <summary>
    /// The rewarded ad plays once, gives X1, hides the yes button and respawns at z 28. Losing that
    /// last life keeps scene 1 at 1.7 s after the key press starts and has loaded Entry by 1.9 s.
    /// </summary>
    [Fact]
    public void GameOverThenTheRewardedAdGivesOneLifeAndLosingItGoesToEntry()
    {
        Level("level1");
        GameOver();
        Assert.Equal("X0", Label("life"));
        Assert.NotNull(Shown("yes"));
        Play("tap yes", "wait 0.1");
        Assert.Equal(1, Printed("ad plays to the end"));
        Assert.Equal("X1", Label("life"));
        Assert.Null(Shown("yes"));
        Assert.Equal(28, Ball.z);
        Play("key D 0.3", "wait 1.4");
        Assert.Equal("1", Scene);
        Play("wait 0.2");
        Assert.Equal("Entry", Scene);
    }

    /// <summary>
    /// After the pickup 0.2 s of D adds 2.4, so 12 units a second against the normal 8, which 0.1 s
    /// adding 0.8 shows again once the five seconds end, the ball wears sun again and the pickup is
    /// visible once more.
    /// </summary>
    [Fact]
    public void GoFasterSpeedsTheBallUpForFiveSeconds()
    {
        Level("level1");
        PastTrap();
        Play("key D 0.3");
        Assert.False(Any("goFaster").GetComponent<Renderer>().enabled);
        float z = Ball.z;
        Play("key D 0.2");
        Assert.Equal(z + 2.4f, Ball.z, 3);
        Assert.Equal("goFasterBall", Look("ball"));
        Play("wait 5");
        Assert.Equal("sun", Look("ball"));
        Assert.True(Any("goFaster").GetComponent<Renderer>().enabled);
        z = Ball.z;
        Play("key D 0.1");
        Assert.Equal(z + 0.8f, Ball.z, 3);
    }

    /// <summary>
    /// The crate is hidden and its broken pieces appear where it stood, at z 5.
    /// </summary>
    [Fact]
    public void CrateBreaks()
    {
        Level("level1");
        Play("key D 0.5");
        Assert.Null(Shown("crate"));
        Assert.Equal(new Vector3(0, 0.5f, 5), Shown("destructedCrate").transform.position);
        Assert.Equal(1, Printed("sound crateBreak"));
    }

    /// <summary>
    /// Inside the tube the ball rises above y 3; two seconds after leaving it, it is back on the
    /// ground at 0.5.
    /// </summary>
    [Fact]
    public void HoloTubeFloatsTheBallUpUntilItLeaves()
    {
        Level("level1");
        PastTrap();
        Play("key D 0.3", "key D 0.34", "wait 1");
        Assert.True(Ball.y > 3);
        Play("key D 0.2", "wait 2");
        Assert.Equal(0.5f, Ball.y, 3);
    }

    /// <summary>
    /// The camera sits at x 10, y 4, up to 1.5 units behind the ball on z. Reloading prints a
    /// second "loaded scene 1" and puts the ball back at z 2.5, and after rolling back for 1.6 s
    /// the camera has followed it below y 3.5.
    /// </summary>
    [Fact]
    public void CameraFollowsTheBallAndThePauseMenuWorks()
    {
        Level("level1");
        Play("key D 1");
        Vector3 camera = Shown("camera").transform.position;
        Assert.Equal(10, camera.x, 3);
        Assert.Equal(4, camera.y, 3);
        Assert.InRange(Ball.z - camera.z, 0, 1.5f);
        Play("tap pauseMenu");
        Assert.NotNull(Shown("continueGame"));
        Play("tap continueGame");
        Assert.Null(Shown("continueGame"));
        Play("tap pauseMenu", "tap reloadLevel");
        Assert.Equal(2, Printed("loaded scene 1"));
        Assert.Equal(2.5f, Ball.z);
        Play("key A 1.6");
        Assert.True(Shown("camera").transform.position.y < 3.5f);
        Play("tap pauseMenu", "tap returnMainMenu");
        Assert.Equal("Entry", Scene);
    }

    /// <summary>
    /// On step i only the guide button at index i is shown, so on the second step the expected
    /// pattern is false, true, false; tapping it brings up the next, and after the third none is
    /// shown.
    /// </summary>
    [Fact]
    public void GuideButtonsShowOneAfterAnother()
    {
        Level("level1");
        string[] guide = { "leftGuideButtonFunction", "rightGuideButtonFunction", "jumpGuideButtonFunction" };
        for (int i = 0; i < 3; i++)
        {
            Assert.Equal(guide.Select((name, j) => i == j), guide.Select(name => Shown(name) != null));
            Play("tap " + guide[i]);
        }
        Assert.All(guide, name => Assert.Null(Shown(name)));
    }

    /// <summary>
    /// loadLastLevel reloads d1 with the full X3 lives, while loadMenu goes to Entry.
    /// </summary>
    [Fact]
    public void GameOverButtonsLoadTheLastLevelOrTheMenu()
    {
        Level("leveld1");
        GameOver();
        Play("tap loadLastLevel", "wait 0.1");
        Assert.Equal("d1", Scene);
        Assert.Equal("X3", Label("life"));
        GameOver();
        Play("tap loadMenu");
        Assert.Equal("Entry", Scene);
    }

    /// <summary>
    /// Falling off in leveld1 loads scene "1", not the level it was played in.
    /// </summary>
    [Fact]
    public void KillZoneLoadsLevelOne()
    {
        Level("leveld1");
        Play("key A 2", "wait 1");
        Assert.Equal("1", Scene);
    }

    [Fact]
    public void LiftCarriesTheBallUpThirtyAndGoesBackWhenTheBallIsBelow()
    {
        Level("level1");
        PastTrap();
        // The jumps and short presses get the ball onto lift1, and the 30 s wait lets the lift
        // carry it up; the ball then rests between 30.6 and 30.8, about half a unit above the
        // lift.
        Play("key D 2.5", "key Space 0.04", "key D 0.3", "wait 1", "key D 0.3", "key Space 0.04", "key D 0.12", "wait 30");
        Assert.InRange(Shown("lift1").transform.position.y, 30.1f, 30.2f);
        Assert.InRange(Ball.y, 30.6f, 30.8f);
        // Once the ball leaves the lift and drops below it, the lift is back at y 0.1 within a
        // second.
        Play("key A 0.4", "wait 1");
        Assert.Equal(0.1f, Shown("lift1").transform.position.y, 3);
    }

    [Fact]
    public void TheMovingPlatformOpensTheDoor()
    {
        // With Level's 0.5 s wait the door is still shut 3.5 s after the tap and open by 4.5 s,
        // with the handle sound played once.
        Level("level1");
        Play("wait 3");
        Assert.False(Shown("door").GetComponent<Animator>().enabled);
        Play("wait 1");
        Assert.True(Shown("door").GetComponent<Animator>().enabled);
        Assert.Equal(1, Printed("sound doorHandle"));
    }

    [Fact]
    public void PlatformMovesForwardFiveSecondsThenBack()
    {
        // The checks fall 5 and 10 seconds after the tap, at z 46 and then 41, each to one decimal
        // place.
        Level("level1");
        Play("wait 4.5");
        Assert.Equal(46, Shown("platform").transform.position.z, 1);
        Play("wait 5");
        Assert.Equal(41, Shown("platform").transform.position.z, 1);
    }

    [Fact]
    public void PlanetsAndPropsTurn()
    {
        // The planet turns 2 degrees in one second and the prop 25 degrees in half a second.
        Play("wait 3.1");
        float planet = Shown("sun").transform.rotation.eulerAngles.y;
        Play("wait 1");
        Assert.Equal(planet + 2, Shown("sun").transform.rotation.eulerAngles.y, 3);
        Level("level1");
        float prop = Shown("prop").transform.rotation.eulerAngles.y;
        Play("wait 0.5");
        Assert.Equal(prop + 25, Shown("prop").transform.rotation.eulerAngles.y, 3);
    }

    [Fact]
    public void TexturesScroll()
    {
        Level("level1");
        Play("key D 0.5");
        // After 0.5 s forward, 4 units, the sky offset is -0.05, and rolling back the same time
        // returns it to 0.
        Assert.Equal(-0.05f, Shown("sky").GetComponent<Renderer>().material.mainTextureOffset.x, 3);
        Play("key A 0.5");
        Assert.Equal(0, Shown("sky").GetComponent<Renderer>().material.mainTextureOffset.x, 3);
        float warp = Shown("warp").GetComponent<Renderer>().material.mainTextureOffset.y;
        Play("wait 1");
        // The warp offset climbs by 1 a second, but after 98 more seconds it is below 1 instead of
        // 99 higher.
        Assert.Equal(warp + 1, Shown("warp").GetComponent<Renderer>().material.mainTextureOffset.y, 2);
        Play("wait 98");
        Assert.True(Shown("warp").GetComponent<Renderer>().material.mainTextureOffset.y < 1);
    }

    [Fact]
    public void AdMobLivesOnAndShowsTheAdItLoaded()
    {
        // Showing before the host has loaded an ad sets the baseline count; of the two later taps
        // only one plays an ad, and the adMob object is still shown inside a level.
        RewardBasedVideoAd.Instance.Show();
        int shown = Printed("ad plays to the end");
        Play("wait 3.1", "tap showAd", "tap showAd");
        Assert.Equal(shown + 1, Printed("ad plays to the end"));
        Level("level1");
        Assert.NotNull(Shown("adMob"));
    }

    [Fact]
    public void PassingLevel12GoesBackToEntryAndUnlocksLevel12Alone()
    {
        // level12 opens only with level11 marked passed; passing it loads Entry a second time and
        // saves no flag for level1.
        PlayerPrefs.SetString("level11", "true");
        Level("level12");
        Play("key D 2.9", "key A 3.7");
        Assert.Equal("Entry", Scene);
        Assert.Equal("true", PlayerPrefs.GetString("level12"));
        Assert.Equal("", PlayerPrefs.GetString("level1"));
        Assert.Equal(2, Printed("loaded scene Entry"));
    }

    [Fact]
    public void NoAtGameOverGoesToEntry()
    {
        Level("level1");
        GameOver();
        Play("tap no");
        Assert.Equal("Entry", Scene);
    }

    [Fact]
    public void TheBallJumpsHigherFromAHighJumpCubeAndClimbsABlockInTheAir()
    {
        Level("level1");
        Play("key Space 0.04", "wait 0.26");
        float fromGround = Ball.y - 0.5f;
        Play("wait 1");
        PastTrap();
        Play("key D 1.2", "wait 1"); // the holo tube lifts it onto the highjumpcube
        Assert.Equal(1, Ball.y, 3);
        Play("key Space 0.04", "wait 0.26");
        Assert.True(Ball.y - 1 > fromGround + 0.3f);
        Play("wait 1", "key D 1"); // stopped by the block
        Assert.Equal(new Vector3(0, 0.5f, 51), Ball);
        Play("key A 0.6", "key Space 0.04", "key A 0.08", "wait 0.5"); // back onto the cube, its edge ray past it
        Assert.InRange(Ball.z, 46.5f, 47);
        Play("key Space 0.04", "wait 0.26");
        Assert.True(Ball.y - 1 > fromGround + 0.3f);
        Play("wait 1", "key D 1", "key Space 0.04", "key D 0.2");
        Assert.Equal(2, Ball.y, 3);
    }

    /// <summary>
    /// Commands used by the tests: "wait seconds", "tap name", "hold name seconds", "key K seconds"
    /// and "click x y".
    /// </summary>
    static void Play(params string[] commands)
    {
        foreach (string command in commands) Host.Command(command);
    }

    // How often the line has been printed.
    int Printed(string line) => Regex.Matches(output.ToString(), "^" + Regex.Escape(line) + "$", RegexOptions.Multiline).Count;

    /// <summary>
    /// The tests treat null here as the object being hidden; Any searches Engine.Objects instead,
    /// and First throws when no object has the name.
    /// </summary>
    static GameObject Shown(string name) => GameObject.Find(name);
    static GameObject Any(string name) => Engine.Objects.First(o => o.name == name);
    static string Label(string name) => Any(name).GetComponent<Text>().text;
    static bool Locked(string name) => !Any(name).GetComponent<Button>().interactable;
    static string Scene => SceneManager.GetActiveScene().name;
    static Vector3 Ball => Shown("ball").transform.position;
    static string Look(string name) => Any(name).GetComponent<Renderer>().material.name;

    /// <summary>
    /// Waits 3.1 s for loading to finish, opens the difficult page for names starting with "leveld"
    /// and the starter page otherwise, taps the level and waits 0.5 s for it to start.
    /// </summary>
    static void Level(string name) =>
        Play("wait 3.1", name.StartsWith("leveld") ? "tap difficultCanvasActivate" : "tap starterCanvasActivate", "tap " + name, "wait 0.5");

    // From the start of level 1 to the checkpoint, over the trap, to Z 32.9.
    static void PastTrap() => Play("key D 3.2", "key Space 0.04", "key D 0.6");

    // From the start of a level: four deaths on the trap (three lives and the lifeBackUp), and the
    // game-over canvas shows.
    static void GameOver() =>
        Play("key D 4", "wait 2.1", "key D 1", "wait 2.1", "key D 1", "wait 2.1", "key D 1", "wait 1.6");
}

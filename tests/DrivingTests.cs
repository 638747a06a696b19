/*
 * Checks the core rules of a run. Each test reaches the road with Drive, then alternates timed Do
 * commands with assertions on the score label, saved coins, captions, tagged objects and static
 * flags on game types. Expected numbers follow from the wait lengths before them, and Until bounds
 * the waits where an event's timing varies.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using System.Text.RegularExpressions;
using Xunit;

public class DrivingTests : Play
{
    /// <summary>
    /// Parsed as a plain integer, so the label must hold digits only; the culture is invariant
    /// whenever it is read.
    /// </summary>
    static int Score { get { return int.Parse(Text("Canvas/Panel game/scoreflag/scors")); } }

    [Fact]
    public void TheRunOpensWithStartScoresEachSecondScrollsAndSteersByTilt()
    {
        Drive(5);
        Assert.Equal(4, Scene);
        Assert.True(Shows("START"));
        Assert.Contains("(sound: beep)", output.ToString());
        Assert.Equal(SleepTimeout.NeverSleep, UnityEngine.Screen.sleepTimeout);
        Material road = Get<Renderer>("Road").material;
        Do("wait 3.1");
        // After 3.1 s the score is 3, one point a second, while the five starting coins stay
        // untouched, so scoring adds no coins.
        Assert.Equal(3, Score);
        Assert.True(road.mainTextureOffset.y > 0.5f);
        Assert.False(Shows("START"));
        Assert.Equal(5, PlayerPrefs.GetInt("coins"));
        Do("tilt 0.5", "wait 1");
        Assert.InRange(Player.transform.position.x, 1.3f, 1.41f);
    }

    [Fact]
    public void HoldingRaceSpeedsUpAddsCoinRowsAndDoublesTheScoreRate()
    {
        Drive();
        Do("wait 1", "click Road.racepress");
        int score = Score;
        Do("wait 4");
        // Over four seconds of racing the score rises by 7 or 8, about two a second with one point
        // of slack for where the tick falls; after release it rises by 3 or 4.
        Assert.InRange(Score - score, 7, 8);
        Assert.Equal(1.2f, Road.speed);
        Assert.Equal(4.6f, Ecar.speed);
        // Coin rows come only while racing, so the release waits until one exists.
        Until(() => Tagged("coin").Count > 0, 9);
        Do("click Road.raceunpress");
        score = Score;
        Do("wait 4");
        Assert.InRange(Score - score, 3, 4);
        Assert.Equal(0.58f, Road.speed);
        Assert.False(Gazetgenerator.coinstat);
    }

    [Fact]
    public void TrafficComesDownInALaneOtherThanTheLastAndLeavesAtTheBottom()
    {
        // The drive runs under a comma decimal separator, and the culture is restored before the
        // assertions.
        var comma = (CultureInfo)CultureInfo.InvariantCulture.Clone();
        comma.NumberFormat.NumberDecimalSeparator = ",";
        CultureInfo.CurrentCulture = comma;
        Drive();
        var lanes = new List<float>();
        var seen = new HashSet<GameObject>();
        // 500 steps of 0.02 s cover ten seconds, and each car's x is recorded once, when first
        // seen.
        for (int i = 0; i < 500; i++)
        {
            Do("wait 0.02");
            foreach (GameObject car in Tagged("ecar"))
                if (seen.Add(car))
                    lanes.Add(car.transform.position.x);
        }
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        Assert.InRange(lanes.Count, 4, 6);
        Assert.All(lanes, x => Assert.Contains(x, new[] { -1.22f, -0.43f, 0.58f, 1.33f }));
        for (int i = 1; i < lanes.Count; i++)
            Assert.NotEqual(lanes[i - 1], lanes[i]);
        // Fewer live cars than were seen shows that some have left; none still live may be below y
        // -8.
        Assert.True(Tagged("ecar").Count < lanes.Count);
        Assert.All(Tagged("ecar"), car => Assert.True(car.transform.position.y > -8));
    }

    [Fact]
    public void PickupsGiveCoinsFuelAMagnetForThirtyFiveSecondsAndACaption()
    {
        Drive();
        Drop(Pickups.coin, 1.5f);
        Do("wait 0.5");
        Assert.Equal(1, Playercar.count);
        Assert.Equal("coin pickup", Soundmanager.instance.audioS.clip.name);
        Do("wait 1");
        Assert.Equal(1, PlayerPrefs.GetInt("coins"));
        Fuel.value = 1;
        Drop(Pickups.fulecane.gameObject, 1.5f);
        Do("wait 0.5");
        // Fuel was set to 1, so one can must leave it between 4.8 and 7.
        Assert.InRange(Fuel.value, 4.8f, 7f);
        Assert.Equal("fuel pickup", Soundmanager.instance.audioS.clip.name);
        Drop(Pickups.magnet.gameObject, 1.5f);
        Do("wait 0.5");
        Assert.True(Coin.ismagnet);
        Assert.True(Shows("MAGNET"));
        Assert.Equal("magnet pickup", Soundmanager.instance.audioS.clip.name);
        // With the magnet on, a coin 5 above and 1.3 to the side is still collected and destroyed
        // within a second, making the count 2.
        GameObject far = Drop(Pickups.coin, 5, 1.3f);
        Do("wait 1");
        Assert.True(far == null);
        Assert.Equal(2, Playercar.count);
        Do("wait 2");
        Assert.False(Shows("MAGNET"));
        Until(() => !Coin.ismagnet, 40);
        Assert.Null(GameObject.Find("Canvas/Panel game/magnet bar"));
    }

    [Fact]
    public void AnEmptyTankEndsTheRunAfterTheLowFuelWarning()
    {
        Drive();
        Fuel.value = 1;
        Do("wait 1.1");
        // Within 1.1 s of fuel at 1 the warning starts: the slider's animator and audio change,
        // and a second beep follows the opening one.
        Assert.Equal("scale", Fuel.GetComponent<Animator>().trigger);
        Assert.Equal(0.4f, Fuel.GetComponent<AudioSource>().volume);
        Assert.Equal(2, Regex.Matches(output.ToString(), "sound: beep").Count);
        Do("wait 7");
        Assert.True(UIManager.isover);
        Assert.Equal("FULE TANK\n EMPTY", GameOver);
    }

    [Fact]
    public void AHitWithoutAShieldCrashesAndWithOneWrecksTheOtherCarForThreeCoins()
    {
        Drive();
        Drop(Pickups.sheeld.gameObject, 1.5f);
        Do("wait 0.5");
        Assert.True(Sheldbar.issheld);
        Assert.True(Shows("SHIELD"));
        Assert.Equal("shield pickup", Soundmanager.instance.audioS.clip.name);
        Drop(Traffic, 1.2f);
        Do("wait 0.2");
        Assert.False(UIManager.isover);
        Assert.Equal(3, Playercar.count);
        Assert.Equal(1, UIManager.ecar_distro_sts);
        Assert.True(Shows("+3"));
        // Once the shield runs out, the same hit ends the run.
        Until(() => !Sheldbar.issheld, 26);
        Drop(Traffic, 1.2f);
        Do("wait 0.2");
        Assert.True(UIManager.isover);
        Assert.Equal("CRASHED", GameOver);
        Assert.Equal("1", Text("Canvas/Panel game/gameover panel/cars wrecked"));
    }

    [Fact]
    public void GameOverStopsSavesCoinsReportsTheScoreAndBackReturnsToTheMenu()
    {
        Drive(7);
        Do("wait 3.6");
        // Two collected coins before the crash make the saved balance 7 + 2 = 9.
        Playercar.count += 2;
        Drop(Traffic, 1.2f);
        Do("wait 0.2");
        Assert.Equal(0, Time.timeScale);
        Assert.Equal(9, PlayerPrefs.GetInt("coins"));
        Assert.Equal("gameover", Get<Animator>("Canvas/Panel game/gameover panel").trigger);
        Assert.Equal("0", Text("Canvas/Panel game/gameover panel/police wrecked"));
        int score = Playercar.scrcount;
        // With time scale 0 the score stays frozen. Back restores time scale 1, and the
        // leaderboard output must list that score among its entries.
        Do("wait 1");
        Assert.Equal(score, Playercar.scrcount);
        Do("back");
        Assert.Equal(1, Scene);
        Assert.Equal(1, Time.timeScale);
        Do("wait 0.1", "click Login.lederboard");
        Assert.Matches("LEADERBOARD_TOP_SCORES_ID: (.*, )?" + score + "(,|\r?\n)", output.ToString());
    }
}

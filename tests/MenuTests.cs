/*
 * Covers the screens before the road: the splash hand-off, the top banner, how-to-play, the
 * sign-in gated leaderboard and achievement buttons, the social panel and both shops. Every test
 * starts at the splash from Play's constructor and waits 3.6 s to reach the menu. Results are read
 * from scene indices, from text under fixed object paths, from saved prefs and from console
 * output.
 */
using GooglePlayGames;
using GooglePlayGames.Native;
using UnityEngine;
using Xunit;

public class MenuTests : Play
{
    [Fact]
    public void SplashActivatesPlayGamesAndOpensTheMenuAfterThreeAndAHalfSeconds()
    {
        // Social.Active is set during the splash: the scene is still 0 at 3.4 s and becomes 1 by
        // 3.6 s.
        Engine.Run(3.4f);
        Assert.Equal(0, Scene);
        Assert.IsType<PlayGamesPlatform>(Social.Active);
        Do("wait 0.2");
        Assert.Equal(1, Scene);
    }

    [Fact]
    public void TheTopBannerLoadsOnceAndStaysAcrossScenes()
    {
        Do("wait 0.1");
        // Keeps the last object carrying a Bannerad. After scene 2 loads it must still exist, and
        // only one banner line may appear, so the ad loads once and persists.
        Bannerad banner = System.Linq.Enumerable.Last(Engine.Scene(), o => o.GetComponent<Bannerad>() != null).GetComponent<Bannerad>();
        Assert.Contains("(banner ad ca-app-pub-0000000000000000/0000000000 shown at Top)", output.ToString());
        Do("wait 3.6", "click Menu.play");
        Assert.Equal(2, Scene);
        Assert.True(banner != null);
        Assert.Single(System.Text.RegularExpressions.Regex.Matches(output.ToString(), "shown at Top"));
    }

    [Fact]
    public void MenuOpensHowToPlayAndItsButtonAndTheBackKeyReturn()
    {
        Do("wait 3.6", "click Menu.howtoplay");
        Assert.Equal(5, Scene);
        Do("click Howtoplay.loadmenu");
        Assert.Equal(1, Scene);
        Do("click Menu.howtoplay", "back");
        Assert.Equal(1, Scene);
        Do("click Menu.play");
        Assert.Equal(2, Scene);
    }

    [Fact]
    public void SignedInTheLeaderboardAndAchievementButtonsOpenThem()
    {
        // The extra 1.1 s lets sign-in finish before the buttons are pressed, so no toast appears.
        Do("wait 3.6", "wait 1.1", "click Login.lederboard", "click Login.achivements");
        Assert.Contains("Leaderboards:", output.ToString());
        Assert.Contains("Achievements: none unlocked", output.ToString());
        Assert.Null(GameObject.Find("Login/toast"));
    }

    [Fact]
    public void WhileSigningInOrWhenSignInFailsTheButtonsShowAToastForTwoSeconds()
    {
        NativeClient.SignInFails = true;
        // The first click, while sign-in is pending, shows one status. The click after it has
        // failed shows another, and neither click opens achievements.
        Do("wait 3.6", "click Login.lederboard");
        Assert.Equal("authorising", Text("Login/toast/status"));
        Do("wait 2");
        Assert.Null(GameObject.Find("Login/toast"));
        Do("click Login.achivements");
        Assert.Equal("you are not lgin", Text("Login/toast/status"));
        Do("wait 2");
        Assert.Null(GameObject.Find("Login/toast"));
        Assert.DoesNotContain("Achievements", output.ToString());
    }

    [Fact]
    public void FacebookPanelLogsInShowsTheProfileSendsRequestsAndCloses()
    {
        Do("wait 3.6", "open Canvas/Facebook panel");
        Assert.NotNull(GameObject.Find("Canvas/Facebook panel/logged out"));
        Do("click FacebookHandler.loginClick");
        Assert.Null(GameObject.Find("Canvas/Facebook panel/logged out"));
        Assert.Equal(System.Environment.UserName, Text("Canvas/Facebook panel/logged in/name"));
        Assert.NotNull(Get<UnityEngine.UI.Image>("Canvas/Facebook panel/logged in/picture").sprite);
        // The challenge request takes its text from the current score, so 42 must appear in it.
        Playercar.scrcount = 42;
        Do("click FacebookHandler.InviteClick", "click FacebookHandler.challengeClick");
        Assert.Contains("(Facebook request \"Invite friends\"", output.ToString());
        Assert.Contains("I scored 42. Can you beat it?", output.ToString());
        Do("click FacebookHandler.onBackClick");
        Assert.Null(GameObject.Find("Canvas/Facebook panel"));
        Do("open Canvas/Facebook panel");
        // Reopening the panel shows the logged-in view, so the login state outlives closing the
        // panel.
        Assert.NotNull(GameObject.Find("Canvas/Facebook panel/logged in"));
    }

    [Fact]
    public void CarShopBuysWithEnoughCoinsThenSelects()
    {
        PlayerPrefs.SetInt("coins", 1000);
        // With 1000 coins, the second car costs 900, which leaves 100 after buying.
        Do("wait 3.6", "click Menu.play", "click CarSelection.righttButton");
        Assert.Equal("SEDAN", Text("CarSelection/name"));
        Assert.Equal("900", Text("CarSelection/select/price"));
        // Buying keeps the shop in scene 2 and turns the button into Select; pressing it again on
        // an owned car moves on to scene 3.
        Do("click CarSelection.selectBtn");
        Assert.Equal(2, Scene);
        Assert.Equal(100, PlayerPrefs.GetInt("coins"));
        Assert.Equal("Select", Text("CarSelection/select/price"));
        Assert.Null(GameObject.Find("CarSelection/select/coin"));
        // The next car costs 1200, more than the 100 left, so nothing changes.
        Do("click CarSelection.righttButton", "click CarSelection.selectBtn");
        Assert.Equal("1200", Text("CarSelection/select/price"));
        Assert.Equal(100, PlayerPrefs.GetInt("coins"));
        Do("click CarSelection.righttButton", "click CarSelection.righttButton", "click CarSelection.righttButton", "click CarSelection.righttButton");
        Assert.Equal("SUPERCAR", Text("CarSelection/name"));
        // The slider clamps to its range, so reading 8 also needs a maximum of at least 8.
        Assert.Equal(8, Get<UnityEngine.UI.Slider>("CarSelection/speed").value);
        Do("back");
        Assert.Equal(1, Scene);
        // The purchase survives leaving the shop: selecting the same car now opens the track shop
        // and saves index 1.
        Do("click Menu.play", "click CarSelection.righttButton", "click CarSelection.selectBtn");
        Assert.Equal(3, Scene);
        Assert.Equal(1, PlayerPrefs.GetInt("selectedcar"));
    }

    [Fact]
    public void TrackShopBuysWithEnoughCoinsThenSelectsTheRoad()
    {
        PlayerPrefs.SetInt("coins", 600);
        // Back from the track shop returns to the car shop with the free hatchback shown.
        Do("wait 3.6", "click Menu.play", "click CarSelection.selectBtn", "back");
        Assert.Equal(2, Scene);
        Assert.Equal("HATCHBACK", Text("CarSelection/name"));
        Do("click CarSelection.selectBtn", "click TrackSelection.righttButton", "click TrackSelection.righttButton");
        Assert.Equal("SNOW", Text("TrackSelection/name"));
        Assert.Equal("600", Text("TrackSelection/select/price"));
        // The track after SNOW stays unbought with 600 coins, while SNOW at 600 is bought and
        // brings the balance down to 0.
        Do("click TrackSelection.righttButton", "click TrackSelection.selectBtn");
        Assert.Equal(600, PlayerPrefs.GetInt("coins"));
        Do("click TrackSelection.leftButton", "click TrackSelection.selectBtn");
        Assert.Equal(0, PlayerPrefs.GetInt("coins"));
        Do("click TrackSelection.selectBtn");
        Assert.Equal(4, Scene);
        Assert.Equal("road 2", Get<Renderer>("Road").material.name);
    }
}

/*
 * Drives the menu scenes with Game commands (clicks on named objects, timed waits and trigger
 * events) and checks the scene changes, canvas states, PlayerPrefs values, audio and ad log lines
 * that the scripts produce. Every test starts from a new Game, which clears PlayerPrefs and routes
 * engine output into game.Log, so assertions read printed lines such as "ads showI", "open ..." or
 * "scene playarea". Tests that need the play area start from Game.Mission, which clicks through
 * Splash and level select and waits out the loading screen. Static state such as Time.timeScale
 * and PlayerPrefs is shared, which is why the assembly turns off parallel tests.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests
{
    /// <summary>
    /// If the path has no AudioSource, this throws and fails the test rather than reading false.
    /// </summary>
    static bool Playing(Game game, string path) => game.Get<AudioSource>(path).isPlaying;

    [Theory]
    [InlineData(0)]
    [InlineData(1)]
    public void SplashShowsTheBannerTheMusicAndTheSettings(int off)
    {
        // A stored 1 means off and 0 means on, so off switches both settings together; an unset
        // key reads 0 and counts as on.
        var game = new Game(("music", off), ("sound", off));
        game.Run("wait 0.1");
        // Within the first tenth of a second the banner is hidden and then shown at the bottom,
        // and no other ad line appears.
        Assert.Equal(new[] { "ads HideBannerAds", "ads showB_bottom" }, game.Log.Where(l => l.StartsWith("ads")));
        Assert.Equal("bottom", game.Get<GoogleMobileAdsDemoScript>("ads").bannerPosition);
        Assert.Equal(off == 0, Playing(game, "SOUND/SplashMusic"));
        // Each pair of images is opposite: with music on, the off button shows and the on button
        // is hidden.
        Assert.Equal(off == 0, game.Get<RawImage>("offmusicbt").enabled);
        Assert.Equal(off == 1, game.Get<RawImage>("onmusicbt").enabled);
        Assert.Equal(off == 0, game.Get<RawImage>("offsoundbt").enabled);
        Assert.Equal(off == 1, game.Get<RawImage>("onsoundbt").enabled);
    }

    [Fact]
    public void SettingsStoreMusicAndSoundAndSoundOffSilencesEffects()
    {
        var game = new Game();
        Canvas settings = game.Get<Canvas>("settingcan");
        // offmusic stops the splash music at once and stores 1 while the panel is still open, so
        // storing does not wait for ok or cancel.
        game.Run("click splash Setting", "click splash offmusic");
        Assert.True(settings.enabled);
        Assert.False(Playing(game, "SOUND/SplashMusic"));
        Assert.Equal(1, PlayerPrefs.GetInt("music"));
        // cancel closes the panel but keeps what the toggles stored, so music and sound both read
        // 0 afterwards.
        game.Run("click splash onmusic", "click splash offsound", "click splash onsound", "click splash cancel");
        Assert.False(settings.enabled);
        Assert.True(Playing(game, "SOUND/SplashMusic"));
        Assert.Equal(0, PlayerPrefs.GetInt("music"));
        Assert.Equal(0, PlayerPrefs.GetInt("sound"));
        game.Run("click splash Setting", "click splash offsound", "click splash ok");
        Assert.False(settings.enabled);
        Assert.Equal(1, PlayerPrefs.GetInt("sound"));
        // Sound stays off from the ok above, so the jump in the first mission plays its animation
        // but logs no "play " line, which shows that the setting reaches the play area.
        game.Run("click splash Play", "click chooselevel level1", "wait 10.2", "click mainplayer letsgo", "click mainplayer jumpanim");
        Assert.Equal("jump", game.Get<Animation>("mainplayer").playing);
        Assert.DoesNotContain(game.Log, l => l.StartsWith("play "));
    }

    [Fact]
    public void LinksOpenTheirAddresses()
    {
        var game = new Game();
        game.Run("click splash rateus", "click splash moregame", "click splash PrivacyPolicyClick", "click splash Play",
            "click chooselevel rateus", "click chooselevel level1", "wait 10.2", "click mainplayer rateus");
        // Three links on Splash, one on level select and one in the mission: each logs an "open "
        // line, and all five addresses begin with http.
        Assert.Equal(5, game.Log.Count(l => l.StartsWith("open http")));
    }

    [Fact]
    public void PlayLoadsLevelSelect()
    {
        new Game().Run("click splash Play");
        Assert.Equal("levelselect", Game.Scene);
    }

    [Fact]
    public void LevelSelectResetsTimeAndUnlocksStarredLevels()
    {
        // A star stored for index 3 unlocks the fifth button (index 4) while the fourth stays
        // locked. Leaving a paused mission through Home must also restore timeScale to 1.
        var game = Game.Mission(0, ("Level_3_Star", 1));
        game.Run("click mainplayer PausePlayClick", "click mainplayer Home", "wait 0.1");
        Assert.Equal(1, Time.timeScale);
        Assert.Equal("bottom", game.Get<GoogleMobileAdsDemoScript>("ads").bannerPosition);
        Assert.True(Playing(game, "SOUND/SplashMusic"));
        Assert.True(game.Get<AudioListener>("SOUND").enabled);
        Assert.False(game.Get<RawImage>("LockImg5").enabled);
        Assert.True(game.Get<Button>("lvl_bt5").enabled);
        Assert.True(game.Get<RawImage>("LockImg4").enabled);
        Assert.False(game.Get<Button>("lvl_bt4").enabled);
    }

    [Fact]
    public void LevelSelectPagesSwapAndBackGoesToSplash()
    {
        var game = new Game();
        game.Run("click splash Play", "click chooselevel next");
        Canvas first = game.Get<Canvas>("can1t09"), second = game.Get<Canvas>("can10t15"), rate = game.Get<Canvas>("rateuscanvas");
        Assert.False(first.enabled);
        Assert.True(second.enabled);
        game.Run("click chooselevel previous", "click chooselevel Rateustoplay");
        Assert.True(first.enabled);
        Assert.False(second.enabled);
        Assert.True(rate.enabled);
        game.Run("click chooselevel backrateus");
        Assert.False(rate.enabled);
        game.Run("click chooselevel back");
        Assert.Contains("ads showI", game.Log);
        Assert.Equal("Splash", Game.Scene);
    }

    [Fact]
    public void EachLevelButtonStoresAndSavesItsLevelAndLoads()
    {
        for (int i = 1; i <= 15; i++)
        {
            var game = new Game();
            // Set after the Game is built, because its constructor resets the path to null. The
            // file is read back to prove the button calls Save and not just SetInt: button i
            // writes Level=i-1, so level1 stores 0.
            PlayerPrefs.path = Path.GetTempFileName();
            game.Run("click splash Play", "click chooselevel level" + i);
            Assert.Contains("Level=" + (i - 1), File.ReadAllLines(PlayerPrefs.path));
            Assert.Equal("loading", Game.Scene);
            File.Delete(PlayerPrefs.path);
        }
    }

    [Fact]
    public void LoadingFillsTheBarAndShowsPlayareaAfterTenSeconds()
    {
        var game = new Game();
        game.Run("click splash Play", "click chooselevel level1", "wait 1");
        Scrollbar bar = game.Get<Scrollbar>("LevelSCR");
        // The bar fills over the ten seconds: after 1 s it lies between 0.1 and 0.5, after 9.5 s
        // it is full with the scene still loading, and by 10.2 s playarea is active.
        Assert.InRange(bar.size, 0.1f, 0.5f);
        game.Run("wait 8.5");
        Assert.Equal(1, bar.size);
        Assert.Equal("loading", Game.Scene);
        game.Run("wait 0.7");
        Assert.Equal("playarea", Game.Scene);
    }

    [Fact]
    public void PausePlayRestartGearAndHome()
    {
        var game = Game.Mission(0);
        Canvas pause = game.Get<Canvas>("pause");
        game.Run("click mainplayer PausePlayClick");
        Assert.Equal(0, Time.timeScale);
        Assert.True(pause.enabled);
        game.Run("click mainplayer PlayClick");
        Assert.Equal(1, Time.timeScale);
        Assert.False(pause.enabled);
        RectTransform gear = game.Get<RectTransform>("geerbutton");
        game.Run("click mainplayer togglechange");
        // Each togglechange flips the gear pivot between y 1.1 and -0.1, and the static
        // pausebt.toggle1 flips with it.
        Assert.Equal(new Vector2(0.5f, 1.1f), gear.pivot);
        Assert.False(pausebt.toggle1);
        game.Run("click mainplayer togglechange");
        Assert.Equal(new Vector2(0.5f, -0.1f), gear.pivot);
        Assert.True(pausebt.toggle1);
        game.Run("click mainplayer PausePlayClick", "click mainplayer restart");
        Assert.Equal(1, Time.timeScale);
        // One "scene playarea" line comes from entering the mission and one from restart, which
        // also resumes time from the pause.
        Assert.Equal(2, game.Log.Count(l => l == "scene playarea"));
        game.Run("click mainplayer Home");
        Assert.Equal("levelselect", Game.Scene);
        // Only Home showed an interstitial here; pausing and restarting showed none.
        Assert.Single(game.Log, "ads showI");
    }

    [Fact]
    public void ASecondPauseDoesNotResume()
    {
        var game = Game.Mission(0);
        game.Run("click mainplayer PausePlayClick", "click mainplayer PausePlayClick");
        Assert.Equal(0, Time.timeScale);
        Assert.True(game.Get<Canvas>("pause").enabled);
    }

    [Theory]
    [InlineData(0)]
    [InlineData(1)]
    public void EnemyHitsAndPoliceVoiceSoundOnlyWithSoundOn(int sound)
    {
        var game = Game.Mission(0, ("sound", sound));
        // Puts the policeman on the player so that its trigger's stay event counts as being in
        // reach.
        game.Obj("policeman1").transform.position = game.Obj("mainplayer").transform.position;
        game.Run("stay policeman1/trigger mainplayer", "wait 1.1", "enter mainplayer LeftHand", "enter mainplayer RightFoot",
            "click maincam policevoice", "click maincam sirenon");
        // With sound on, the two hits log bang2 and then bang, in that order. The CCTV siren plays
        // whatever the sound setting is.
        Assert.Equal(sound == 0 ? new[] { "play bang2", "play bang" } : new string[0], game.Log.Where(l => l.StartsWith("play ")));
        Assert.Equal(sound == 0, Playing(game, "maincam/policesiren"));
        Assert.True(Playing(game, "maincam/sirencctv"));
    }

    [Theory]
    [InlineData(2, 0, "bg")]
    [InlineData(3, 0, "bg2")]
    [InlineData(2, 1, null)]
    [InlineData(3, 1, null)]
    public void OneSoundLivesThroughTheScenesAndPlayareaPlaysItsMusic(int level, int music, string track)
    {
        var game = new Game(("music", music));
        GameObject sound = game.Obj("SOUND");
        game.Run("click splash Play", "click chooselevel level" + (level + 1), "wait 10.2");
        // The SOUND object from Splash is the same instance in playarea. After returning to Splash
        // there is still exactly one, so the scene's own copy does not add a second. Mission index
        // 2 plays bg and index 3 plays bg2, unless music is off.
        Assert.Same(sound, game.Obj("SOUND"));
        Assert.False(Playing(game, "SOUND/SplashMusic"));
        Assert.Equal(track == "bg", Playing(game, "maincam/bg"));
        Assert.Equal(track == "bg2", Playing(game, "maincam/bg2"));
        game.Run("click mainplayer Home", "click chooselevel back", "wait 0.1");
        Assert.Same(sound, Engine.Live.Single(g => g.name == "SOUND"));
    }

    [Fact]
    public void ScreenScalingKeepsTheLayoutRatio()
    {
        var game = new Game();
        game.Get<RectTransform>("splash").sizeDelta = new Vector2(2064, 900);
        game.Run("wait 0.1");
        // At 2064 by 900 the button scaler's size becomes 150 by 75, while the background scaler
        // keeps the full size.
        Assert.Equal(new Vector2(150, 75), game.Get<RectTransform>("splash/BTScale").sizeDelta);
        Assert.Equal(new Vector2(2064, 900), game.Get<RectTransform>("splash/BGScale").sizeDelta);
    }

    [Fact]
    public void PathGizmosJoinThePointsInChildOrder()
    {
        var game = Game.Mission(0);
        Vector3 p1 = game.Obj("point1").transform.position, p2 = game.Obj("point2").transform.position, p3 = game.Obj("point3").transform.position;
        // Gizmos keeps only the last frame's drawing: lines run from point1 to point2 and from
        // point2 to point3, and spheres of radius 0.1 mark point2 and point3 but not point1.
        Assert.Equal(new[] { (p1, p2), (p2, p3) }, Gizmos.Lines);
        Assert.Equal(new[] { (p2, 0.1f), (p3, 0.1f) }, Gizmos.Spheres);
    }
}

/*
 * Plays the missions through Game commands and checks their setup, their goals, and how the
 * player's health fill is spent. Play enters a mission past letsgo, clears the log so that only
 * lines from the play itself are asserted, and expands the shoot and kick shorthand into fire,
 * hit, enter and wait commands; other parts go straight to Game.Run. AssertCompleted holds the
 * shared end state: the completion canvas, the star and the next level index in PlayerPrefs, an
 * interstitial, and the rating prompts after mission indices 4, 9 and 14.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MissionTests
{
    /// <summary>
    /// Mission index level from letsgo, then the commands of play split at ';', where
    /// "shoot X HITS KILLS" fires the pistol and hits the first X(Clone) HITS times, KILLS times over,
    /// waiting for each body to go, and "kick X N" kicks the first X(Clone) N times.
    /// </summary>
    static Game Play(int level, string play)
    {
        Game game = Game.Mission(level);
        game.Run("click mainplayer letsgo");
        // Drops the ad and scene lines from the menus and the briefing, so later checks such as
        // Assert.Single count only what the play caused.
        game.Log.Clear();
        foreach (string line in play.Split(';'))
        {
            string[] a = line.Split(' ');
            // The command check comes first in the condition, so a[3] is parsed only for shoot
            // lines. For example, "shoot police 3 2" runs two rounds, each firing once, hitting
            // police(Clone) three times and waiting 4.5 s.
            for (int k = 0; a[0] == "shoot" && k < int.Parse(a[3]); k++)
            {
                game.Run("click Runbullet fireBullet");
                for (int h = 0; h < int.Parse(a[2]); h++) game.Run($"hit {a[1]}(Clone) destroybull(Clone)");
                game.Run("wait 4.5");
            }
            for (int k = 0; a[0] == "kick" && k < int.Parse(a[2]); k++)
                game.Run("click mainplayer kick", $"enter {a[1]}(Clone) mainplayer/rightLeg", "wait 0.8");
            // Waits, enters, clicks and stick moves pass through unchanged; an empty play still
            // sends one empty line to Run.
            if (a[0] != "shoot" && a[0] != "kick") game.Run(line);
        }
        return game;
    }

    static void AssertCompleted(Game game, int level)
    {
        Assert.True(game.Get<Canvas>("LevelComplited").enabled);
        Assert.Equal(1, PlayerPrefs.GetInt("Level_" + level + "_Star"));
        // The stored index wraps, so finishing index 14 stores 0.
        Assert.Equal((level + 1) % 15, PlayerPrefs.GetInt("Level"));
        Assert.Contains("ads showI", game.Log);
        // rateus appears after indices 4 and 9 and rateus2 only after 14.
        Assert.Equal(level == 4 || level == 9, game.Get<Canvas>("rateus").enabled);
        Assert.Equal(level == 14, game.Get<Canvas>("rateus2").enabled);
    }

    // Job 9: Board.Start sets each mission up behind its briefing.
    [Theory]
    [InlineData(0, 60f, -8.330673f, 0f, 0, 50)]
    [InlineData(1, 74.406f, -5.852f, 8.5537f, 1, 10)]
    [InlineData(2, 78.401f, -6.118f, 14.137f, 1, 15)]
    [InlineData(3, 78.401f, -6.118f, 14.137f, 2, 15)]
    [InlineData(4, 80.022f, -7.853f, 22.17f, 2, 50)]
    [InlineData(5, 74.41246f, -6.101863f, 15.42739f, 2, 50)]
    [InlineData(6, 141.436f, -7.574f, 18.941f, 2, 50)]
    [InlineData(7, 141.436f, -7.574f, 18.941f, 2, 50)]
    [InlineData(8, 116.0828f, -8.330673f, 25.60638f, 2, 50)]
    [InlineData(9, 93.2633f, -8.330673f, -2.048772f, 2, 50)]
    [InlineData(10, 93.2633f, -8.330673f, -2.048772f, 2, 50)]
    [InlineData(11, 85.20621f, -8.330673f, 0.8433293f, 2, 50)]
    [InlineData(12, 90.56f, -8.330673f, 1.113195f, 2, 50)]
    [InlineData(13, 73.49f, -8.330673f, 1.113195f, 2, 50)]
    [InlineData(14, 73.49f, -8.330673f, 1.113195f, 2, 50)]
    public void BoardSetsUpEachMission(int level, float x, float y, float z, int mesh, float far)
    {
        Game game = Game.Mission(level);
        Transform player = game.Obj("mainplayer").transform, friend = game.Obj("friend").transform;
        Assert.True(game.Get<Canvas>("misioncanvas").enabled);
        Assert.False(game.Get<Canvas>("maincanvas").enabled);
        Assert.Equal("bgimg" + level, game.Get<RawImage>("missionbg").texture.name);
        Assert.Equal(new Vector3(x, y, z), player.position);
        // Only index 1 faces the player at a yaw of 90, compared to three places. From index 7 on,
        // the friend stands 2 units along x from the player, for example 118.0828 at index 8;
        // earlier missions keep it at 74.41246. Seven police clones exist only at index 7, and the
        // wall and Tank are inactive only at index 14.
        Assert.Equal(level == 1 ? 90 : 0, player.eulerAngles.y, 3);
        Assert.Equal("mainplayer" + mesh, game.Get<SkinnedMeshRenderer>("smplayer").sharedMesh.name);
        Assert.Equal(far, game.Get<Camera>("maincam").farClipPlane);
        Assert.Equal(level >= 7 ? x + 2 : 74.41246f, friend.position.x, 0);
        Assert.Equal(level == 7 ? 7 : 0, Game.All("police(Clone)").Length);
        Assert.Equal(level != 14, game.Obj("wall").activeSelf && game.Obj("Tank").activeSelf);
    }

    [Theory]
    [InlineData(0, "bgimg0")]
    [InlineData(9, "bgimg9")]
    [InlineData(10, "bgimg10")]
    public void TheBriefingOpensAgainWithTheMissionsImage(int level, string image)
    {
        Game game = Game.Mission(level);
        game.Run("click mainplayer letsgo", "click mainplayer misionclick");
        Assert.True(game.Get<Canvas>("missiondumy").enabled);
        // The null-conditional lets a missing texture fail the comparison instead of throwing.
        Assert.Equal(image, game.Get<RawImage>("missiondummybg").texture?.name);
        Assert.Equal(level == 0, game.Get<Text>("kiltxtdummy").enabled);
        Assert.Contains("ads showI", game.Log);
        game.Run("click mainplayer missionclosed");
        Assert.False(game.Get<Canvas>("missiondumy").enabled);
    }

    // Job 10: letsgo starts the mission with its spawns and objects.
    [Theory]
    [InlineData(0, "", 0)]
    [InlineData(1, "prisoner", 1)]
    [InlineData(2, "police", 3)]
    [InlineData(3, "police", 5)]
    [InlineData(4, "police", 5, "indicate", "mapimg")]
    [InlineData(5, "prisoner2", 5, "mapcam", "frienplane")]
    [InlineData(6, "prisoner3", 1)]
    [InlineData(8, "", 0, "mapcam", "indicate", "cctvlayer", "cctvoff")]
    [InlineData(9, "policeshoot", 6, "indicate", "sniperscript")]
    [InlineData(10, "", 0, "indicate", "maingate", "rpgscript")]
    [InlineData(11, "police", 6)]
    [InlineData(12, "", 0, "mapcam", "tankplane", "indicate")]
    [InlineData(13, "policeshoot3", 14, "helicopter", "rpg")]
    [InlineData(14, "", 0, "port")]
    public void LetsGoStartsTheMission(int level, string spawn, int count, params string[] shown)
    {
        Game game = Play(level, "");
        Assert.False(game.Get<Canvas>("misioncanvas").enabled);
        Assert.True(game.Get<Canvas>("maincanvas").enabled);
        Assert.True(game.Obj("joystick").activeSelf);
        Assert.Equal(count, Game.All(spawn + "(Clone)").Length);
        Assert.All(shown, name => Assert.True(game.Obj(name).activeSelf, name));
        // Five car clones and a swapgun value of 5 belong to index 13 alone; every other mission
        // stores 1.
        Assert.Equal(level == 13 ? 5 : 0, Engine.Live.Count(g => g.name.StartsWith("car") && g.name.EndsWith("(Clone)")));
        Assert.Equal(level == 13 ? 5 : 1, PlayerPrefs.GetInt("swapgun"));
        // Only indices 0 to 4 have a level banner, shown for its own mission, and all five are
        // hidden again after 3 s.
        for (int i = 0; i < 5; i++) Assert.Equal(i == level, game.Get<RawImage>("textlvl" + (i + 1)).enabled);
        game.Run("wait 3");
        for (int i = 0; i < 5; i++) Assert.False(game.Get<RawImage>("textlvl" + (i + 1)).enabled);
    }

    // Job 11: each goal, played from the commands, completes its mission.
    [Theory]
    [InlineData(2, "shoot police 3 2;kick police 3;wait 10;enter hat(Clone) mainplayer")]
    [InlineData(3, "enter siren mainplayer;click siren sirenoff;wait 2.1")]
    [InlineData(4, "enter maptrigger mainplayer")]
    [InlineData(5, "stick 0 1;wait 0.5")]
    [InlineData(6, "shoot prisoner3 2 1")]
    [InlineData(7, "shoot police 3 7")]
    [InlineData(8, "enter cctvoff mainplayer;click cctvoff cctvbutton")]
    [InlineData(9, "shoot policeshoot 3 6")]
    [InlineData(10, "enter rpgscript mainplayer;enter maingate mainplayer;exit maingate mainplayer")]
    [InlineData(11, "shoot police 3 6")]
    [InlineData(12, "enter tankgate mainplayer;exit tankgate mainplayer;enter gate2 mainplayer")]
    [InlineData(13, "click gunswap next;shoot policeshoot3 3 14")]
    [InlineData(14, "enter CityCar3/trigger mainplayer;click mainplayer CarTakeClick;wait 0.1")]
    public void EachGoalCompletesItsMission(int level, string play)
    {
        Game game = Play(level, play);
        AssertCompleted(game, level);
    }

    [Fact]
    public void TheFirstMissionShowsThePoliceCarAtThreeKillsAndEndsAtACar()
    {
        Game game = Play(0, "");
        foreach (string man in new[] { "Male_Death", "Male_Death2", "Male_Death3" })
        {
            Assert.False(game.Obj("policecar").activeSelf);
            // Each man takes five kicks, then a 14 s wait lets the body clear before the next one;
            // the police car stays hidden until the third is done.
            for (int k = 0; k < 5; k++) game.Run("click mainplayer kick", $"enter {man} mainplayer/rightLeg", "wait 0.8");
            game.Run("wait 14");
        }
        Assert.True(game.Obj("policecar").activeSelf);
        Assert.False(game.Get<Canvas>("LevelComplited").enabled);
        // Pushing the stick forward for 0.9 s reaches the car and ends the mission.
        game.Run("stick 0 1", "wait 0.9");
        AssertCompleted(game, 0);
        Assert.Single(game.Log, "ads showI");
        game.Run("click mainplayer Home", "wait 0.1");
        // The star from index 0 unlocks the second button on level select.
        Assert.False(game.Get<RawImage>("LockImg2").enabled);
        Assert.True(game.Get<Button>("lvl_bt2").enabled);
    }

    [Fact]
    public void TheSecondMissionAlertsAtTheFirstKillThenWallKeyAndDoorEndIt()
    {
        Game game = Play(1, "shoot prisoner 2 1");
        // The first prisoner killed raises the alert text, and five punches on the wall hammer
        // clear it.
        Assert.True(game.Get<Text>("rdtxt").enabled);
        for (int k = 0; k < 5; k++) game.Run("click mainplayer punch", "enter wallhamer(Clone) mainplayer/leftHand", "wait 0.8");
        Assert.False(game.Get<Text>("rdtxt").enabled);
        game.Run("wait 6", "enter key(Clone) mainplayer", "enter opendoor mainplayer", "wait 2.1");
        AssertCompleted(game, 1);
    }

    [Theory]
    [InlineData(4, "enter maptrigger mainplayer", "rateus")]
    [InlineData(14, "enter CityCar3/trigger mainplayer;click mainplayer CarTakeClick;wait 0.1", "rateus2")]
    public void TheRatePromptClosesAndReplyLoadsTheNextMission(int level, string play, string prompt)
    {
        Game game = Play(level, play);
        game.Run($"click mainplayer {prompt}back");
        Assert.False(game.Get<Canvas>(prompt).enabled);
        game.Log.Clear();
        game.Run("click mainplayer reply", "wait 0.1");
        // reply shows an interstitial first and then reloads playarea on the next mission,
        // wrapping from index 14 to bgimg0.
        Assert.Equal(new[] { "ads showI", "scene playarea" }, game.Log.Take(2));
        Assert.Equal("bgimg" + (level + 1) % 15, game.Get<RawImage>("missionbg").texture.name);
    }

    // Job 12: an empty health fill ends the mission.
    [Fact]
    public void AnEmptyFillKillsThePlayerAndFailsTheMission()
    {
        Game game = Play(5, "enter watercollide mainplayer");
        Assert.False(game.Get<Canvas>("maincanvas").enabled);
        Assert.False(game.Obj("joystick").activeSelf);
        Assert.Contains("ads showI", game.Log);
        // No active object tagged police or prisoner remains after the player dies.
        Assert.Empty(GameObject.FindGameObjectsWithTag("police").Concat(GameObject.FindGameObjectsWithTag("prisoner")));
        Assert.False(game.Get<CapsuleCollider>("mainplayer").enabled);
        Assert.False(game.Get<CharacterController>("mainplayer").enabled);
        Assert.False(game.Get<Fpsinputcsharp>("mainplayer").enabled);
        Assert.False(game.Get<CharacterMotorC>("mainplayer").enabled);
        Assert.False(game.Get<Controller3DExample>("mainplayer").enabled);
        Assert.Equal("death2", game.Get<Animation>("mainplayer").playing);
        game.Run("wait 3.7");
        // The failure canvas appears between 3.7 and 3.9 s after death.
        Assert.False(game.Get<Canvas>("levelfailed").enabled);
        game.Run("wait 0.2");
        Assert.True(game.Get<Canvas>("levelfailed").enabled);
        // The fill is back at 1 when the mission fails, and the camera ends with a roll of 1
        // degree.
        Assert.Equal(1, game.Get<Image>("handle").fillAmount);
        Assert.Single(game.Log, "ads showI");
        Assert.Equal(1, game.Obj("maincam").transform.eulerAngles.z, 2);
        game.Run("click mainplayer reply", "wait 0.1");
        Assert.Equal("bgimg5", game.Get<RawImage>("missionbg").texture.name);
        // reply restarts the same mission and awards no star.
        Assert.Equal(0, PlayerPrefs.GetInt("Level_5_Star"));
    }

    // Job 13: what takes from the health fill.
    [Theory]
    [InlineData("mainplayer", 0.975f)]
    [InlineData("Tank", 0.99f)]
    [InlineData("CityCar1", 1f)]
    public void AGuardsBulletTakesFromTheFill(string target, float fill)
    {
        Game game = Play(9, $"wait 0.1;hit {target} enemybull(Clone)");
        // Against a fill of 1, a guard's bullet takes 0.025 from the player and 0.01 through the
        // Tank, and nothing when it hits CityCar1.
        Assert.Equal(fill, game.Get<Image>("handle").fillAmount, 4);
    }

    [Fact]
    public void APolicePunchTakesFromTheFillWithAHitReaction()
    {
        Game game = Play(0, "");
        game.Obj("mainplayer").transform.position = game.Obj("policeman1").transform.position;
        game.Run("stay policeman1/trigger mainplayer", "wait 1.1", "enter Bind_RightHand mainplayer");
        // A punch costs the same 0.025 as a guard's bullet.
        Assert.Equal(0.975f, game.Get<Image>("handle").fillAmount, 4);
        Assert.Equal("hitreaction", game.Get<Animation>("mainplayer").playing);
    }

    [Theory]
    [InlineData("", "mainplayer", 0f)]
    [InlineData("enter watercollide mainplayer;wait 4", "mainplayer", 1f)]
    [InlineData("enter CityCar1/trigger mainplayer;click mainplayer CarTakeClick", "mainplayer", 1f)]
    [InlineData("enter CityCar1/trigger mainplayer;click mainplayer CarTakeClick", "CityCar1", 0f)]
    [InlineData("enter maptrigger mainplayer", "CityCar1", 1f)]
    public void WaterEmptiesTheFillOnceOnFootOrInACarBeforeTheEnd(string before, string who, float fill)
    {
        Game game = Play(4, before);
        // On foot, water empties the fill. Once the player is dead and 4 s have passed, it reads 1
        // again and a second entry leaves it there. When the player is in a car, water on the
        // player does nothing but water on the car empties it. After the goal at maptrigger, the
        // car in water no longer takes anything.
        game.Run($"enter watercollide {who}");
        Assert.Equal(fill, game.Get<Image>("handle").fillAmount);
    }
}

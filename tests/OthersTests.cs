/*
 * Drives missions through text commands sent to Game.Run and checks fighters, guards, police cars,
 * doors, triggers and arrows. The checks read animations, positions, wheel colliders,
 * Board.totalkilled, Time.timeScale and PlayerPrefs stars. Hit and Hits turn a blow name, or a
 * string such as "2xkick bullet", into command sequences. Spawn instantiates a Resources prefab,
 * Ahead gives a point along world z from the player, and Faces compares a transform's forward with
 * the direction to a point. Each test opens its own mission with Game.Mission, and one theory
 * writes Board.totalkilled directly before the deciding blow.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Jobs 19-21: the people who fight, the guards and cars who shoot or chase, the mission objects.</summary>
public class OthersTests
{
    /// <summary>One blow: a kick or punch (0.8 s after the last) by the armed limb, a bullet or sniper shot, or a hit by the named object.</summary>
    static void Hit(Game game, string target, string blow)
    {
        // Kicks and punches first wait 0.8 s, because the player ignores a second blow sooner than
        // that (see ASecondBlowWithinItsTimeIsIgnored in PlayerTests). They then arm the limb with
        // a click and touch the target with it. Bullet and sniper shots fire from their guns and
        // then hit the target with the clone they spawn. Any other blow is taken as the name of an
        // object that hits the target, such as "car1(Clone)" or "Tank".
        switch (blow)
        {
            case "kick": game.Run("wait 0.8", "click mainplayer kick", "enter " + target + " rightLeg"); break;
            case "punch": game.Run("wait 0.8", "click mainplayer punch", "enter " + target + " leftHand"); break;
            case "bullet": game.Run("click Runbullet fireBullet", "hit " + target + " destroybull(Clone)"); break;
            case "sniper": game.Run("click sniperbull sniperfire", "hit " + target + " sniperbullet(Clone)"); break;
            default: game.Run("hit " + target + " " + blow); break;
        }
    }

    /// <summary>Blows such as "2xkick bullet": two kicks, then a bullet.</summary>
    static void Hits(Game game, string target, string blows)
    {
        // Splitting with RemoveEmptyEntries makes an empty string run no blows, which the theories
        // use for "nothing before the killing blow".
        foreach (string b in blows.Split(' ', System.StringSplitOptions.RemoveEmptyEntries))
        {
            // The digits before 'x' are a repeat count: "44xkick" gives x = 2, n = 44 and the blow
            // "kick". A token without 'x' has x = -1, so it runs once and b[0..] is the whole
            // token.
            int x = b.IndexOf('x');
            for (int n = x > 0 ? int.Parse(b[..x]) : 1; n > 0; n--) Hit(game, target, b[(x + 1)..]);
        }
    }

    /// <summary>
    /// Unity names an instantiated copy "&lt;prefab&gt;(Clone)", and callers pass that returned
    /// name to the command strings.
    /// </summary>
    static GameObject Spawn(string prefab, Vector3 at) =>
        (GameObject)Object.Instantiate(Resources.Load(prefab), at, Quaternion.identity);

    /// <summary>
    /// Both vectors are unit length, so a distance under 0.01 allows roughly 0.57 degrees between
    /// forward and the bearing. A point at the transform's own position normalizes to zero and
    /// gives false.
    /// </summary>
    static bool Faces(Transform t, Vector3 at) => Vector3.Distance(t.forward, (at - t.position).normalized) < 0.01f;

    /// <summary>
    /// Read again at every call, so after the player moves, Ahead(game, 0) is the player's current
    /// position.
    /// </summary>
    static Vector3 Ahead(Game game, float z) => game.Obj("mainplayer").transform.position + new Vector3(0, 0, z);

    // ---- the jobs ----

    [Fact]
    public void GuardsOfLevel2ChasePunchAndDieOfThreeHitsTheThirdDroppingHisClothes()
    {
        var game = Game.Mission(2);
        // letsgo closes the briefing, and the 4 s wait lets the guards close in and start
        // attacking before the third one's clip is checked.
        game.Run("click mainplayer letsgo", "wait 4");
        GameObject[] guards = Game.All("police(Clone)");
        Assert.Contains(guards[2].GetComponent<Animation>().playing, new[] { "punch", "punch2", "kick", "kickround" });
        // Three kicks kill a police guard, so each round kills one guard named police(Clone). The
        // 4.4 s wait outlasts the 4.25 s removal delay before the next round.
        for (int i = 0; i < 3; i++)
        {
            Hits(game, "police(Clone)", "3xkick");
            game.Run("wait 4.4");
        }
        // The third kill on level 2, with two already counted, switches time to 0.1 (compare the
        // row 2, 2, "police" in KillsTheScriptsNameGoInSlowMotion).
        Assert.Equal(0.1f, Time.timeScale);
        game.Run("wait 4.6");
        Assert.Equal(3, Board.totalkilled);
        // A destroyed Unity object converts to false, so this passes only when all three guards
        // are gone.
        Assert.DoesNotContain(guards, g => g);
        // The shirt left by the third guard, once touched by the player, sets the level 2 star
        // within 0.1 s and leaves a hat clone in the scene.
        game.Run("enter shirt(Clone) mainplayer", "wait 0.1");
        Assert.Equal(1, PlayerPrefs.GetInt("Level_2_Star"));
        Assert.NotNull(game.Obj("hat(Clone)"));
    }

    [Fact]
    public void GuardsShootAtThePlayerAndPoliceCarsSteerTowardHim()
    {
        var game = Game.Mission(13);
        game.Run("click mainplayer letsgo", "wait 0.1");
        Vector3 player = game.Obj("mainplayer").transform.position;
        // Checked 0.1 s after letsgo: every shooting guard on level 13 is already turned to the
        // player.
        Assert.All(Game.All("policeshoot3(Clone)"), g => Assert.True(Faces(g.transform, player)));
        Assert.All(Game.All("enemybull(Clone)"), b => Assert.InRange(b.GetComponent<Rigidbody>().force.magnitude, 2000, 2999));
        // Fourteen bullets match fourteen guards, since thirteen remain after one is killed at the
        // end.
        Assert.Equal(14, Game.All("enemybull(Clone)").Length);
        // AIFollowPlayer components convert to false when missing, so the Where keeps only objects
        // carrying one.
        AIFollowPlayer[] cars = Engine.Live.Select(g => g.GetComponent<AIFollowPlayer>()).Where(c => c).ToArray();
        Assert.Equal(5, cars.Length);
        foreach (AIFollowPlayer car in cars)
        {
            // The player is moved to the car's height and into the car's local space, so to.x /
            // to.magnitude is the sine of the bearing. For a player 45 degrees to the right, the
            // steer is 30 × 0.707 ≈ 21.2 degrees, checked to three decimals.
            Vector3 to = car.transform.InverseTransformPoint(player.x, car.transform.position.y, player.z);
            Assert.Equal(30 * to.x / to.magnitude, car.FLWheelCollider.steerAngle, 3);
        }
        Assert.True(game.Get<AudioSource>("policesiren").isPlaying);
        Hit(game, "policeshoot3(Clone)", "sniper");
        // A sniper-killed shooting guard is still uncounted at 3.9 s and counted by 4.1 s.
        game.Run("wait 3.9");
        Assert.Equal(0, Board.totalkilled);
        game.Run("wait 0.2");
        Assert.Equal(1, Board.totalkilled);
        Assert.Equal(13, Game.All("policeshoot3(Clone)").Length);
    }

    [Fact]
    public void ThePrisonersWallBreaksToAKeyThatOpensTheDoor()
    {
        var game = Game.Mission(1);
        game.Run("click mainplayer letsgo");
        // One bullet leaves the prisoner standing and the second kills him. The 4.3 s wait passes
        // his 4.25 s removal.
        Hits(game, "prisoner(Clone)", "2xbullet");
        game.Run("wait 4.3");
        // Five punches, a 6 s wait, then a sixth punch break the wall. A single key appears 6 s
        // later.
        Hits(game, "wallhamer(Clone)", "5xpunch");
        game.Run("wait 6");
        Hit(game, "wallhamer(Clone)", "punch");
        game.Run("wait 6");
        Assert.Single(Game.All("key(Clone)"));
        // Picking up the key and then touching opendoor plays the door clip. The star follows 2.1
        // s later.
        game.Run("enter key(Clone) mainplayer", "enter opendoor mainplayer");
        Assert.Equal("door", game.Get<Animation>("opendoor").playing);
        Assert.Equal(2, Board.totalkilled);
        game.Run("wait 2.1");
        Assert.Equal(1, PlayerPrefs.GetInt("Level_1_Star"));
    }

    // ---- the rules they rest on ----

    // who, blows that leave it standing, the killing blow, seconds until it is removed, whether it is counted
    [Theory]
    [InlineData("police", "kick punch", "bullet", 4.25, true)]
    [InlineData("prisoner2", "5xkick 4xpunch", "bullet", 4.25, true)]
    [InlineData("prisoner", "bullet", "bullet", 4.25, true)]
    [InlineData("prisoner", "44xkick", "punch", 8.75, true)]
    [InlineData("exerciescript", "2xpunch", "kick", 4.25, false)]
    [InlineData("exerciescript", "", "sniper", 4.25, false)]
    [InlineData("Male_Death", "2xkick 2xpunch", "bullet", 4.25, true)]
    [InlineData("policeshoot", "2xbullet", "bullet", 4, true)]
    [InlineData("policeshoot", "", "sniper", 4, true)]
    [InlineData("policeshoot2", "", "Tank", 4, true)]
    [InlineData("policeman1", "3xkick", "kick", 4.25, true)]
    [InlineData("policeman1", "2xcar1(Clone)", "car1(Clone)", 2, false)]
    public void EachFighterDiesOfItsHitsAndIsRemovedAndCountedAsItsScriptSays(string who, string before, string blow, float seconds, bool counted)
    {
        var game = Game.Mission(0);
        // If a prefab named who exists, a copy is spawned 5 ahead and its clone name is used.
        // Otherwise the scene object of that name is the target.
        string name = Resources.Load(who) ? Spawn(who, Ahead(game, 5)).name : who;
        // Car blows hit the target with car1(Clone), so that car must exist first. It is spawned
        // 30 ahead.
        if (blow.StartsWith("car")) Spawn("car1", Ahead(game, 30));
        Hits(game, name, before);
        // Five seconds pass the longest regular removal delay, so the target still standing proves
        // the earlier blows did not kill it.
        game.Run("wait 5");
        Assert.NotNull(game.Obj(name));
        Hit(game, name, blow);
        // The two waits bracket the removal time. For police at 4.25 s, the target is present at
        // 4.15 s and gone at 4.35 s.
        game.Run("wait " + (seconds - 0.1f));
        Assert.NotNull(game.Obj(name));
        game.Run("wait 0.2");
        Assert.Null(game.Obj(name));
        Assert.Equal(counted ? 1 : 0, Board.totalkilled);
    }

    [Theory]
    [InlineData("prisoner", "bullet")]
    [InlineData("prisoner2", "5xkick 4xpunch")]
    public void AFighterShotDeadStopsAndTakesNoFurtherBullet(string who, string before)
    {
        var game = Game.Mission(0);
        string name = Spawn(who, Ahead(game, 5)).name;
        // The fighter is killed at once here. The extra bullet after 1.1 s must neither stop the
        // death clip nor add a second kill.
        Hits(game, name, before + " bullet");
        game.Run("wait 1.1");
        Hit(game, name, "bullet");
        Assert.Equal("death", game.Get<Animation>(name).playing);
        game.Run("wait 4");
        Assert.Equal(1, Board.totalkilled);
    }

    // level, kills counted before, who, blows that leave it standing, the killing blow, whether time slows
    [Theory]
    [InlineData(2, 2, "police", "2xkick", "bullet", true)]
    [InlineData(11, 5, "police", "2xkick", "bullet", false)]
    [InlineData(3, 4, "police", "2xkick", "kick", true)]
    [InlineData(3, 1, "police", "2xkick", "kick", false)]
    [InlineData(3, 1, "police", "2xkick", "punch", true)]
    [InlineData(7, 6, "police", "2xkick", "kick", true)]
    [InlineData(5, 4, "prisoner2", "9xkick", "punch", true)]
    [InlineData(5, 3, "prisoner2", "9xkick", "punch", false)]
    [InlineData(0, 2, "Male_Death", "4xkick", "punch", true)]
    [InlineData(0, 1, "Male_Death", "4xkick", "punch", false)]
    [InlineData(0, 2, "exerciescript", "2xkick", "punch", true)]
    [InlineData(0, 2, "policeman1", "3xkick", "kick", true)]
    public void KillsTheScriptsNameGoInSlowMotion(int level, int killed, string who, string before, string blow, bool slow)
    {
        var game = Game.Mission(level);
        string name = Resources.Load(who) ? Spawn(who, Ahead(game, 5)).name : who;
        Hits(game, name, before);
        // The kill count is written after the softening blows and before the last one, so the
        // slow-motion check sees this value. Level 3 police shows it depends on blow and count
        // together: kick at 4 slows, kick at 1 does not, punch at 1 does.
        Board.totalkilled = killed;
        Hit(game, name, blow);
        Assert.Equal(slow ? 0.1f : 1f, Time.timeScale);
    }

    // level, who, distance ahead of the player, units it closes in one second
    [Theory]
    [InlineData(0, "police", 9, 1.5)]
    [InlineData(0, "police", 11, 0)]
    [InlineData(0, "prisoner2", 19, 1)]
    [InlineData(0, "prisoner2", 21, 0)]
    [InlineData(0, "prisoner", 19, 1)]
    [InlineData(0, "prisoner", 21, 0)]
    [InlineData(7, "friend", 5, 2)]
    [InlineData(14, "friend", 2.5, 0.5)]
    [InlineData(6, "friend", 5, 0)]
    public void ChasersCloseInAtTheirSpeedWithinTheirRange(int level, string who, float distance, float closed)
    {
        var game = Game.Mission(level);
        // A spawned copy starts at the origin (default) and is then placed by the next line.
        Transform t = Resources.Load(who) ? Spawn(who, default).transform : game.Obj(who).transform;
        t.position = Ahead(game, distance);
        game.Run("wait 1");
        // Precision 1 compares to one decimal. Police at 9 close 1.5 to end at 7.5, while at 11
        // they do not move, so their range lies between 9 and 11.
        Assert.Equal(distance - closed, Vector3.Distance(t.position, Ahead(game, 0)), 1);
    }

    [Fact]
    public void AGuardWhoStartedChasingKeepsFollowingBeyondTen()
    {
        var game = Game.Mission(0);
        Transform guard = Spawn("police", Ahead(game, 9)).transform;
        // Starting at 9 puts the guard in range. After 0.1 s he is moved to 12, yet after 1 s he
        // is at 12 − 1.5 = 10.5, so he keeps chasing.
        game.Run("wait 0.1");
        guard.position = Ahead(game, 12);
        game.Run("wait 1");
        Assert.Equal(10.5f, Vector3.Distance(guard.position, Ahead(game, 0)), 1);
    }

    [Fact]
    public void APolicemanOnFootRunsAtThePlayerInHisTriggerAndArmsHisFistsWithinReach()
    {
        var game = Game.Mission(0);
        Transform cop = game.Obj("policeman1").transform;
        cop.position = Ahead(game, 4.9f);
        game.Run("wait 0.1");
        Assert.Equal("run", cop.GetComponent<Animation>().playing);
        Assert.True(Faces(cop, Ahead(game, 0)));
        cop.position = Ahead(game, 4);
        // Thirty stay events inside the trigger bring him from 4 to 3.6. The wandering script is
        // off while he chases.
        for (int i = 0; i < 30; i++) game.Run("stay policeman1/trigger mainplayer");
        Assert.Equal(3.6f, Vector3.Distance(cop.position, Ahead(game, 0)), 1);
        Assert.False(cop.GetComponent<Wander_Girl>().enabled);
        cop.position = Ahead(game, 0.5f);
        // Close to the player, the LeftHand collider is enabled within 1.1 s.
        game.Run("stay policeman1/trigger mainplayer", "wait 1.1");
        Assert.True(game.Get<Collider>("policeman1/LeftHand").enabled);
        // Leaving the trigger disarms the hand and turns wandering back on at speed 0.2.
        game.Run("wait 2", "exit policeman1/trigger mainplayer");
        Assert.False(game.Get<Collider>("policeman1/LeftHand").enabled);
        Assert.Equal(0.2f, cop.GetComponent<Wander_Girl>().speed);
        Assert.True(cop.GetComponent<Wander_Girl>().enabled);
    }

    [Fact]
    public void APolicemansBarLosesAThirdOfAKickAndATenthOfAPunch()
    {
        var game = Game.Mission(0);
        Hits(game, "policeman1", "kick punch");
        // After one kick and one punch, the bar's size is 0.6, checked to three decimals.
        Assert.Equal(0.6f, game.Get<UnityEngine.UI.Scrollbar>("policeman1/bar").size, 3);
    }

    [Fact]
    public void ARammedPolicemanShowsHisHealthForFiveSeconds()
    {
        var game = Game.Mission(0);
        Spawn("car1", Ahead(game, 30));
        // A ram by car1(Clone) shows the police_walk canvas and leaves the bar at 0.66. The canvas
        // is hidden again after 5 s.
        game.Run("hit policeman1 car1(Clone)");
        Assert.True(game.Get<Canvas>("police_walk").enabled);
        Assert.Equal(0.66f, game.Get<UnityEngine.UI.Scrollbar>("policeman1/bar").size, 3);
        game.Run("wait 5");
        Assert.False(game.Get<Canvas>("police_walk").enabled);
    }

    [Fact]
    public void TheWomanFleesABlowAndARunOverCountsOnlyTheMan()
    {
        var game = Game.Mission(0);
        Wander_Girl woman = game.Get<Wander_Girl>("Female_Death");
        Vector3 was = woman.transform.position;
        game.Run("wait 1");
        // The woman wanders at 0.3 a second. A kick raises her speed to 1.2 within 2.6 s, and 20 s
        // later she is back to 0.3.
        Assert.Equal(0.3f, Vector3.Distance(was, woman.transform.position), 1);
        Hit(game, "Female_Death", "kick");
        game.Run("wait 2.6");
        Assert.Equal(1.2f, woman.speed);
        game.Run("wait 20");
        Assert.Equal(0.3f, woman.speed);
        Hit(game, "Female_Death", "kick");
        // The player takes CityCar1 and runs over both people. She only plays death, while
        // Male_Death is removed and is the one kill counted.
        game.Run("wait 2.6", "enter CityCar1/trigger mainplayer", "click mainplayer CarTakeClick");
        game.Run("hit Female_Death CityCar1", "hit Male_Death CityCar1", "wait 20");
        Assert.Equal("death", woman.GetComponent<Animation>().playing);
        Assert.Null(game.Obj("Male_Death"));
        Assert.Equal(1, Board.totalkilled);
    }

    // guard, "getintank", target, distance ahead of the target, whether it shoots
    [Theory]
    [InlineData("policeshoot", 1, "mainplayer", 99, true)]
    [InlineData("policeshoot", 1, "mainplayer", 101, false)]
    [InlineData("policeshoot2", 2, "Tank/turret", 99, true)]
    [InlineData("policeshoot2", 1, "mainplayer", 99, true)]
    public void GuardsFaceTheirTargetAndShootWithin100(string guard, int inTank, string target, float distance, bool shoots)
    {
        var game = Game.Mission(0);
        // getintank 2 appears to make policeshoot2 aim at Tank/turret; that is how that row runs.
        // Value 1 keeps the target on mainplayer.
        PlayerPrefs.SetInt("getintank", inTank);
        Transform t = game.Obj(target).transform;
        // Spawning along world z puts the guard at exactly distance from the target. 99 shoots and
        // 101 does not, so the limit lies between them.
        Transform g = Spawn(guard, t.position + new Vector3(0, 0, distance)).transform;
        game.Run("wait 0.1");
        Assert.True(Faces(g, t.position));
        Assert.Equal(shoots, Game.All("enemybull(Clone)").Any());
    }

    // sensors touched in turn, steer angle, whether it drives forward
    [Theory]
    [InlineData("AILeftCollision", 20, true)]
    [InlineData("AIMiddleCollision", 20, true)]
    [InlineData("MRcolider", -20, true)]
    [InlineData("RightCollision", -20, true)]
    [InlineData("AILeftCollision AIMiddleCollision", 30, true)]
    [InlineData("RightCollision MRcolider", -30, true)]
    [InlineData("AIMiddleCollision MRcolider", -60, false)]
    [InlineData("AILeftCollision AIMiddleCollision MRcolider", -60, false)]
    [InlineData("AILeftCollision AIMiddleCollision RightCollision", -60, false)]
    [InlineData("RightCollision MRcolider AIMiddleCollision", 30, false)]
    [InlineData("AILeftCollision MRcolider RightCollision", 30, false)]
    public void ThePoliceCarSteersByItsSensors(string sensors, float steer, bool forward)
    {
        var game = Game.Mission(0);
        AIFollowPlayer car = Spawn("car1", Ahead(game, 30)).GetComponent<AIFollowPlayer>();
        // Sensors are entered in the listed order and the result depends on order as well as on
        // the set. "AILeftCollision AIMiddleCollision RightCollision" gives −60 in reverse, while
        // "RightCollision MRcolider AIMiddleCollision" gives 30 in reverse.
        foreach (string s in sensors.Split(' ')) game.Run("enter car1(Clone)/" + s + " wall");
        Assert.Equal(steer, car.FRWheelCollider.steerAngle);
        // Reverse shows as −300 rear torque, forward as 300.
        Assert.Equal(forward ? 300 : -300, car.RRWheelCollider.motorTorque);
    }

    [Fact]
    public void ABlockedPoliceCarBacksOffForOnePointTwoSecondsAndBrakesAtTopSpeed()
    {
        var game = Game.Mission(0);
        AIFollowPlayer car = Spawn("car1", Ahead(game, 30)).GetComponent<AIFollowPlayer>();
        // Blocking the middle and MRcolider sensors sets the car reversing. After both are cleared
        // it still reverses at 1 s and drives forward again by 1.2 s.
        game.Run("enter car1(Clone)/AIMiddleCollision wall", "enter car1(Clone)/MRcolider wall");
        game.Run("exit car1(Clone)/AIMiddleCollision wall", "exit car1(Clone)/MRcolider wall", "wait 1");
        Assert.Equal(-300, car.RLWheelCollider.motorTorque);
        game.Run("wait 0.2");
        Assert.Equal(300, car.RLWheelCollider.motorTorque);
        // At 14 units a second forward, it brakes at 500 and sets motor torque to −1.
        car.AIrb.velocity = new Vector3(0, 0, 14);
        game.Run("wait 0.1");
        Assert.Equal(500, car.RLWheelCollider.brakeTorque);
        Assert.Equal(-1, car.RLWheelCollider.motorTorque);
    }

    // level, what the player does, whether the mission's goal is met
    [Theory]
    [InlineData(3, "click siren sirenoff", true)]
    [InlineData(4, "enter maptrigger mainplayer", true)]
    [InlineData(5, "stick 0 1;wait 1.2", true)]
    [InlineData(8, "click cctvoff cctvbutton", true)]
    [InlineData(10, "enter rpgscript mainplayer;exit maingate mainplayer", true)]
    [InlineData(10, "exit maingate mainplayer", false)]
    [InlineData(12, "enter gate2 mainplayer", true)]
    [InlineData(14, "enter CityCar3/trigger mainplayer;click mainplayer CarTakeClick", true)]
    public void EachMissionObjectSetsTheCounterItsGoalWaitsFor(int level, string commands, bool done)
    {
        var game = Game.Mission(level);
        game.Run("click mainplayer letsgo");
        // Each ';'-separated part is a separate command. Level 10 needs rpgscript touched before
        // maingate is left.
        game.Run(commands.Split(';'));
        game.Run("wait 2.2");
        Assert.Equal(done ? 1 : 0, PlayerPrefs.GetInt("Level_" + level + "_Star"));
    }

    // level, door, the clip it plays when the player comes
    [Theory]
    [InlineData(5, "opendoor2", "Door")]
    [InlineData(7, "opendoor2", "Door")]
    [InlineData(6, "opendoor2", null)]
    [InlineData(8, "cctvdoor", "doorcctv")]
    [InlineData(9, "cctvdoor", null)]
    [InlineData(12, "tankgate", "doortank")]
    [InlineData(11, "tankgate", null)]
    [InlineData(1, "opendoor", null)]
    public void DoorsOpenOnlyOnTheirLevelsAndTheTankGateSendsItsWaveOnce(int level, string door, string clip)
    {
        var game = Game.Mission(level);
        // Exiting twice shows the tank gate spawns its nine policeshoot2 guards once. Door clips
        // play only on the levels with a clip in the table, and null means nothing is playing.
        game.Run("click mainplayer letsgo", "enter " + door + " mainplayer", "exit " + door + " mainplayer", "exit " + door + " mainplayer");
        Assert.Equal(clip, game.Get<Animation>(door).playing);
        Assert.Equal(clip == "doortank" ? 9 : 0, Game.All("policeshoot2(Clone)").Length);
    }

    // level, trigger, what it shows while the player is inside
    [Theory]
    [InlineData(8, "cctvoff", "cctvbt")]
    [InlineData(3, "siren", "sirenbt")]
    [InlineData(0, "diplaylocked", "locktxt")]
    public void TriggersShowTheirButtonWhileThePlayerIsInside(int level, string trigger, string shown)
    {
        var game = Game.Mission(level);
        game.Run("click mainplayer letsgo", "enter " + trigger + " mainplayer");
        // The shown element is any Behaviour, toggled by entering and leaving the trigger.
        Assert.True(game.Get<Behaviour>(shown).enabled);
        game.Run("exit " + trigger + " mainplayer");
        Assert.False(game.Get<Behaviour>(shown).enabled);
    }

    [Fact]
    public void TheSirenSoundsOnLevel3AndInAGuardsTriggerOnLevel2AndTheCctvSirenInItsTrigger()
    {
        Assert.True(Game.Mission(3).Get<AudioSource>("sirensound").isPlaying);
        var game = Game.Mission(2);
        Assert.False(game.Get<AudioSource>("sirensound").isPlaying);
        // On level 2 the siren starts when policeman1/trigger is entered by "wall", not the
        // player. The cctv siren starts from cctvdetect.
        game.Run("enter policeman1/trigger wall", "enter cctvdetect mainplayer");
        Assert.True(game.Get<AudioSource>("sirensound").isPlaying);
        Assert.True(game.Get<AudioSource>("sirencctv").isPlaying);
    }

    // level, arrow, what it points at
    [Theory]
    [InlineData(4, "indicate", "maptrigger")]
    [InlineData(8, "indicate", "cctvoff")]
    [InlineData(9, "indicate", "sniperscript")]
    [InlineData(10, "indicate", "rpgscript")]
    [InlineData(12, "indicate", "Tank")]
    [InlineData(12, "tankindicate", "tankgate")]
    public void ArrowsPointWhereTheirLevelsSay(int level, string arrow, string target)
    {
        var game = Game.Mission(level);
        // After 0.1 s each arrow must face its target's position within about 0.57 degrees, per
        // Faces.
        game.Run("click mainplayer letsgo", "wait 0.1");
        Transform a = game.Obj(arrow).transform;
        Assert.True(Faces(a, game.Obj(target).transform.position));
    }
}

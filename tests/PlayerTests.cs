/*
 * Plays missions from the player's side: joystick and drag movement, blows and their cooldowns,
 * taking and leaving vehicles, wheel torque and braking, engine audio, guns and their fire rates,
 * rockets, pickups and the sniper scope. Play opens a mission with optional PlayerPrefs pairs and
 * clicks letsgo, so each test starts with the briefing closed. Clip reads mainplayer's current
 * animation. Assertions read component state, counts of shot clones by name, PlayerPrefs and
 * game.Log.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PlayerTests
{
    /// <summary>Mission index level with its briefing closed.</summary>
    static Game Play(int level = 1, params (string key, int value)[] prefs)
    {
        // The pairs go straight to Game.Mission as PlayerPrefs, e.g. ("sound", 1) in
        // JumpAndRollGoBackByTheJoystick.
        var game = Game.Mission(level, prefs);
        game.Run("click mainplayer letsgo");
        return game;
    }

    static string Clip(Game game) => game.Get<Animation>("mainplayer").playing;

    [Fact]
    public void TheJoystickMovesThePlayerAndADragTurnsTheView()
    {
        var game = Play();
        Transform player = game.Obj("mainplayer").transform;
        Vector3 at = player.position;
        float turn = player.eulerAngles.y;
        game.Run("stick 0 1", "wait 1");
        // Facing +x: the motor's 3 and the joystick controller's 2 a second.
        Assert.Equal(at.x + 5, player.position.x, 3);
        // With the stick centred, a further second leaves x unchanged.
        game.Run("stick 0 0", "wait 1");
        Assert.Equal(at.x + 5, player.position.x, 3);
        // Dragging 30 turns the player's yaw by 30 degrees.
        game.Run("drag 30 0");
        Assert.Equal(turn + 30, player.eulerAngles.y, 3);
    }

    [Fact]
    public void TheZoomedViewTurnsTheCameraAtSix()
    {
        var game = Play();
        Transform player = game.Obj("mainplayer").transform;
        float turn = player.eulerAngles.y;
        // In the zoomed view the same drag turns only the camera, by 6 degrees (a fifth of 30),
        // and leaves the player's yaw unchanged.
        game.Run("click mainplayer zoomsniper", "drag 30 0");
        Assert.Equal(6, game.Obj("maincam").transform.localRotation.eulerAngles.y, 3);
        Assert.Equal(turn, player.eulerAngles.y, 3);
    }

    [Fact]
    public void APunchArmsTheHandsForItsHitAndNoLonger()
    {
        var game = Play();
        // The punch plays punch or punch2 at speed 1.5 and logs the bang2 sound. A hand contact
        // 0.8 s later logs no contact, so the hand is armed only for that blow.
        game.Run("click mainplayer punch", "enter mainplayer/rightHand Male_Death");
        Assert.Contains(Clip(game), new[] { "punch", "punch2" });
        Assert.Equal(1.5f, game.Get<Animation>("mainplayer")["punch"].speed);
        Assert.Contains("play bang2", game.Log);
        game.Run("wait 0.8", "enter mainplayer/rightHand Male_Death");
        Assert.Contains("no contact: mainplayer/rightHand Male_Death", game.Log);
    }

    [Theory]
    [InlineData("punch", "punch")]
    [InlineData("kick", "kick")]
    public void ASecondBlowWithinItsTimeIsIgnored(string blow, string clip)
    {
        var game = Play();
        Animation anim = game.Get<Animation>("mainplayer");
        game.Run("click mainplayer " + blow);
        // Forcing idle makes an accepted blow visible as a clip change: at 0.5 s it stays idle,
        // and at 0.8 s the blow plays. StartsWith allows punch2.
        anim.Play("idle");
        game.Run("wait 0.5", "click mainplayer " + blow);
        Assert.Equal("idle", anim.playing);
        game.Run("wait 0.3", "click mainplayer " + blow);
        Assert.StartsWith(clip, anim.playing);
    }

    [Theory]
    [InlineData("jumpanim", "jump", "0 1", 0, "run")]
    [InlineData("rolling", "rolling", "0 0", 1, "idle")]
    public void JumpAndRollGoBackByTheJoystick(string move, string clip, string stick, int sound, string after)
    {
        var game = Play(1, ("sound", sound));
        // With the stick forward the jump ends in run, and with the stick centred the roll ends in
        // idle, within 1.5 s. The sound pref 0 logs the bang and 1 does not.
        game.Run("stick " + stick, "click mainplayer " + move);
        Assert.Equal(clip, Clip(game));
        Assert.Equal(sound == 0, game.Log.Contains("play bang"));
        game.Run("wait 1.5");
        Assert.Equal(after, Clip(game));
    }

    [Fact]
    public void TheTakenCarSteersByTheWheelAndTheCarCameraFollowsIt()
    {
        var game = Play();
        Transform car = game.Obj("CityCar1").transform;
        game.Run("enter mainplayer CityCar1/trigger");
        Assert.True(game.Get<RawImage>("pickcar").enabled);
        // A 20 drag steers the front wheels 10 degrees, and LiverOn gives 300 rear torque. The car
        // camera replaces the main one within 6 to 7 units of the car, and the joystick is hidden.
        game.Run("click mainplayer CarTakeClick", "drag 20 0", "click mainplayer LiverOn", "wait 3");
        Assert.True(game.Get<CityCar1>("CityCar1").IsDriveByUser);
        Assert.Equal(10, game.Get<WheelCollider>("CityCar1/FrontRightWheel").steerAngle);
        Assert.Equal(300, game.Get<WheelCollider>("CityCar1/RearLeftWheel").motorTorque);
        Assert.True(game.Get<Camera>("carcam").enabled);
        Assert.False(game.Get<Camera>("maincam").enabled);
        Assert.InRange(Vector3.Distance(game.Obj("carcam").transform.position, car.position), 6, 7);
        Assert.False(game.Obj("joystick").activeSelf);

        // Leaving puts the player at a fixed point playing rolling, restores the joystick and
        // clears the car camera's target. Firing with f then spawns one bullet.
        game.Run("click mainplayer HeroTakeClick");
        Assert.False(game.Get<CityCar1>("CityCar1").IsDriveByUser);
        Assert.Equal(new Vector3(59, -8.065f, 6), game.Obj("mainplayer").transform.position);
        Assert.Equal("rolling", Clip(game));
        Assert.True(game.Obj("joystick").activeSelf);
        Assert.Null(game.Get<SmoothCsharp>("carcam").target);
        game.Run("key f down", "wait 0.2");
        Assert.Equal(1, Game.All("destroybull(Clone)").Length);
    }

    [Theory]
    [InlineData("CityCar1", "click mainplayer LiverOn", 0, 300, 0)]
    [InlineData("CityCar2", "click mainplayer BreakOn", 0, -200, 0)]
    [InlineData("CityCar3", "key up down", 15, 0, 500)]
    [InlineData("CityCar1", "click CityCar1 reversedown", 15, 0, 500)]
    [InlineData("Tank", "click Tank forwarddown", 0, 500, 0)]
    [InlineData("Tank", "key down down", 0, -500, 0)]
    [InlineData("CityCar2", "wait 0", 0, 0, 500)]
    public void TheRearWheelsDriveWithinTopSpeed(string vehicle, string input, float speed, float torque, float brake)
    {
        var game = Play();
        // Speed is set before boarding. At 15, forward or reverse input gives no torque and 500
        // brake. At rest with no input, CityCar2 also brakes at 500.
        game.Get<Rigidbody>(vehicle).velocity = new Vector3(0, 0, speed);
        game.Run("enter mainplayer " + vehicle + "/trigger", "click mainplayer CarTakeClick", input, "wait 0.1");
        WheelCollider rear = game.Get<WheelCollider>(vehicle + "/RearRightWheel");
        Assert.Equal(torque, rear.motorTorque);
        Assert.Equal(brake, rear.brakeTorque);
    }

    [Theory]
    [InlineData("CityCar1", "forwarddown", -5)]
    [InlineData("CityCar1", "reversedown", 5)]
    [InlineData("CityCar2", "forwarddown", -5)]
    [InlineData("CityCar2", "reversedown", 5)]
    [InlineData("CityCar3", "forwarddown", -5)]
    [InlineData("CityCar3", "reversedown", 5)]
    [InlineData("Tank", "forwarddown", -5)]
    [InlineData("Tank", "reversedown", 5)]
    public void ChangingDirectionBrakesTheRearWheelsFirst(string vehicle, string press, float rpm)
    {
        var game = Play();
        // The wheel is turning opposite to the pressed direction (−5 rpm with forward, 5 with
        // reverse), which brakes the rear wheels at 1000.
        game.Get<WheelCollider>(vehicle + "/RearLeftWheel").rpm = rpm;
        game.Run("enter mainplayer " + vehicle + "/trigger", "click mainplayer CarTakeClick", "click " + vehicle + " " + press, "wait 0.1");
        Assert.Equal(1000, game.Get<WheelCollider>(vehicle + "/RearRightWheel").brakeTorque);
    }

    [Fact]
    public void TheEngineSoundFollowsTheSpeed()
    {
        var game = Play();
        game.Get<Rigidbody>("CityCar1").velocity = new Vector3(0, 0, 1);
        game.Run("enter mainplayer CityCar1/trigger", "click mainplayer CarTakeClick", "click mainplayer LiverOn", "wait 0.1");
        // 3.6 km/h against 25, and the low clips against 5.
        Assert.Equal(0.144f, game.Get<AudioSource>("maincam/HighAcc").pitch, 4);
        Assert.Equal(0.72f, game.Get<AudioSource>("maincam/LowAcc").volume, 4);
        game.Run("click mainplayer LiverOff", "wait 0.1");
        // Releasing the lever with LiverOff drops the low clip's volume to 0.
        Assert.Equal(0, game.Get<AudioSource>("maincam/LowAcc").volume);
    }

    [Fact]
    public void TheTankIsTakenOnlyWhileItsTriggerHolds()
    {
        var game = Play();
        // Leaving the trigger before clicking means the take click neither shows pickcar nor
        // boards the tank.
        game.Run("enter mainplayer Tank/trigger", "exit mainplayer Tank/trigger", "click mainplayer CarTakeClick");
        Assert.False(game.Get<RawImage>("pickcar").enabled);
        Assert.False(game.Get<TANK>("Tank").IsDriveByUser);
        game.Run("enter mainplayer Tank/trigger", "click mainplayer CarTakeClick");
        // getintank is 2 while in the tank and 1 after leaving, with tankbt following it.
        Assert.Equal(2, PlayerPrefs.GetInt("getintank"));
        Assert.True(game.Get<RawImage>("tankbt").enabled);
        game.Run("click mainplayer HeroTakeClick");
        Assert.Equal(1, PlayerPrefs.GetInt("getintank"));
        Assert.False(game.Get<RawImage>("tankbt").enabled);
    }

    [Fact]
    public void OnLevelZeroThreeRunOverForceThePlayerOut()
    {
        var game = Play(0);
        // A run-over before boarding does not kill. After boarding, the four hits kill
        // Female_Death and set Prison_City_Car to 1. Within 3.4 s Male_Death is gone, the pref is
        // back to 0 and the player is out of the car.
        game.Run("hit Male_Death CityCar1", "enter mainplayer CityCar1/trigger", "click mainplayer CarTakeClick");
        Assert.NotEqual("death", game.Get<Animation>("Male_Death").playing);
        game.Run("hit Male_Death CityCar1", "hit Male_Death2 CityCar1", "hit Male_Death3 CityCar1", "hit Female_Death CityCar1");
        Assert.Equal("death", game.Get<Animation>("Female_Death").playing);
        Assert.Equal(1, PlayerPrefs.GetInt("Prison_City_Car"));
        game.Run("wait 3.4");
        Assert.Null(game.Obj("Male_Death"));
        Assert.Equal(0, PlayerPrefs.GetInt("Prison_City_Car"));
        Assert.False(game.Get<CityCar1>("CityCar1").IsDriveByUser);
    }

    [Fact]
    public void TheGunsCycleAndThePistolFiresOncePerSecond()
    {
        var game = Play();
        // Previous from the starting gun goes to 5, the rpg, switching the gun's object and its
        // Gun5 image.
        game.Run("click gunswap previous");
        Assert.Equal(5, PlayerPrefs.GetInt("swapgun"));
        Assert.True(game.Obj("guns/rpg").activeSelf);
        Assert.True(game.Get<RawImage>("Gun5").enabled);
        Assert.False(game.Get<RawImage>("Gun1").enabled);
        // Next goes back to the pistol. Holding f for 1.5 s fires at 0 s and 1 s, giving two
        // bullets, each with velocity forward × 100. 2.1 s after release, no bullet remains.
        game.Run("click gunswap next", "key f down", "wait 1.5");
        Assert.Equal(2, Game.All("destroybull(Clone)").Length);
        GameObject shot = Game.All("destroybull(Clone)")[0];
        Assert.Equal(game.Obj("mainplayer").transform.forward * 100, shot.GetComponent<Rigidbody>().velocity);
        game.Run("key f up", "wait 2.1");
        Assert.Equal(0, Game.All("destroybull(Clone)").Length);
    }

    [Theory]
    [InlineData(1)]
    [InlineData(3)]
    public void TheAk47AndMachineGunFireWhileHeldAndNotWhilePaused(int nexts)
    {
        var game = Play();
        // One next gives the AK47 and three give the machine gun, matching the test name.
        for (int i = 0; i < nexts; i++) game.Run("click gunswap next");
        game.Run("click Runbullet pointerdown", "wait 1", "click Runbullet pointerup");
        int shots = Game.All("destroybull(Clone)").Length;
        // Fifteen a second at most: at 30 frames a second a shot waits two or three frames.
        Assert.InRange(shots, 10, 16);
        // After pointerup no further shots appear.
        game.Run("wait 0.5");
        Assert.Equal(shots, Game.All("destroybull(Clone)").Length);
        // A pointerdown while paused fires nothing after play resumes. The 2 s wait first clears
        // the earlier shots, so the count is 0.
        game.Run("wait 2", "click mainplayer PausePlayClick", "click Runbullet pointerdown", "click mainplayer PlayClick", "wait 0.5");
        Assert.Equal(0, Game.All("destroybull(Clone)").Length);
    }

    [Fact]
    public void TheShotgunFiresAfterItsWindUp()
    {
        var game = Play();
        // Two nexts give the shotgun. Its clip plays with no shot at 1.3 s, and one shot appears
        // by 1.5 s.
        game.Run("click gunswap next", "click gunswap next", "key f down", "wait 1.3");
        Assert.Equal("shotgun", Clip(game));
        Assert.Equal(0, Game.All("destroybull(Clone)").Length);
        game.Run("wait 0.2");
        Assert.Equal(1, Game.All("destroybull(Clone)").Length);
    }

    [Fact]
    public void ARocketExplodesWhereItHitsOrGoesAfterItsTimeout()
    {
        var game = Play();
        // The rocket disappears on hitting the wall and the explosion is placed at the wall's
        // position. A rocket that hits nothing is still there at 2.9 s and gone by 3.1 s.
        game.Run("click gunswap previous", "click Runbullet fireBullet", "hit Rocket(Clone) wall");
        Assert.Equal(0, Game.All("Rocket(Clone)").Length);
        Assert.Equal(game.Obj("wall").transform.position, game.Obj("explosion(Clone)").transform.position);
        game.Run("wait 1", "click Runbullet fireBullet", "wait 2.9");
        Assert.Equal(1, Game.All("Rocket(Clone)").Length);
        game.Run("wait 0.2");
        Assert.Equal(0, Game.All("Rocket(Clone)").Length);

        game = Play(13);
        // On level 13, three rocket hits, a second apart, kill one shooting guard, counted within
        // 4.1 s.
        for (int i = 0; i < 3; i++) game.Run("wait 1", "click Runbullet fireBullet", "hit Rocket(Clone) policeshoot3(Clone)");
        game.Run("wait 4.1");
        Assert.Equal(1, Board.totalkilled);
    }

    [Theory]
    [InlineData("pistolpicku", "guns/pistol", 1)]
    [InlineData("akpickup", "guns/ak47", 1)]
    [InlineData("rpgscript", "guns/rpg", 10)]
    public void APickupGivesItsGunOnce(string pickup, string gun, int level)
    {
        var game = Play(level);
        game.Run("enter " + pickup + " mainplayer");
        Assert.True(game.Obj(gun).activeSelf);
        // After the gun is hidden, touching the pickup again does not bring it back.
        game.Obj(gun).SetActive(false);
        game.Run("enter " + pickup + " mainplayer");
        Assert.False(game.Obj(gun).activeSelf);
    }

    [Fact]
    public void TheSniperTriggerEntersScopeModeAndZoomLeavesIt()
    {
        var game = Play(9);
        Camera cam = game.Get<Camera>("maincam");
        // The sniper trigger narrows the field of view to 10, shows the scope, and disables the
        // controller and the joystick. zoomsniper restores 80 and the joystick.
        game.Run("enter mainplayer sniperscript");
        Assert.Equal(10, cam.fieldOfView);
        Assert.True(game.Get<RawImage>("scope").enabled);
        Assert.False(game.Get<Controller3DExample>("mainplayer").enabled);
        Assert.False(game.Obj("joystick").activeSelf);
        game.Run("click mainplayer zoomsniper");
        Assert.Equal(80, cam.fieldOfView);
        Assert.False(game.Get<RawImage>("scope").enabled);
        Assert.True(game.Obj("joystick").activeSelf);
    }

    [Theory]
    [InlineData("sniperbull", "sniperfire", "sniperbullet(Clone)")]
    [InlineData("Tank/turret", "tankfirebull", "tankshell(Clone)")]
    public void TheSniperAndTheTankFireOneShotASecond(string gun, string fire, string shot)
    {
        var game = Play();
        // A second shot at 0.9 s is ignored, and at 1.0 s it fires.
        game.Run("click " + gun + " " + fire, "wait 0.9", "click " + gun + " " + fire);
        Assert.Equal(1, Game.All(shot).Length);
        game.Run("wait 0.1", "click " + gun + " " + fire);
        Assert.Equal(2, Game.All(shot).Length);
    }
}

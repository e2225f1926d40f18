/*
 * Plays runs after pressing Play, then moves the player, sends tilt, hit, touch and click commands
 * and advances frames to check the player, track, coins, obstacles, jumps, slides, camera, pause
 * and scenery. Player is whatever object carries the Skin tag, so it reads null once the player is
 * destroyed; Character and Camera are looked up afresh on each use. MoveTo sets the player
 * straight to a distance along z at height 0. In the expected values below, fifty frames make one
 * second of game time and Engine.Step is the time of one frame.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class RunTests : EngineTest
{
    private static GameObject Player => GameObject.FindWithTag("Skin");

    private static CharacterScript Character => Player.GetComponent<CharacterScript>();

    private static CamaraScript Camera => Object.FindObjectOfType<CamaraScript>();

    /// <summary>
    /// An object counts as alive while the engine still lists it.
    /// </summary>
    private static bool Alive(GameObject o) => Engine.Objects.Contains(o);

    /// <summary>Starts the game and presses Play: the run is on after ten frames.</summary>
    private void Play(string save = null)
    {
        Launch(save);
        // Ten frames cover the loading screen and the scene load.
        Run("click menuscrippt.gogame", "frames 10");
    }

    private static void MoveTo(float x, float z) => Player.transform.position = new Vector3(x, 0, z);

    [Fact]
    public void TheSelectedSkinRunsAndTheDefaultWithoutOne()
    {
        Play();
        Assert.Equal("DefaultSkin(Clone)", Player.name);
        // Playing again relaunches; only one Skin-tagged object may remain.
        Play("{\"selectedpinkskin\":true}");
        Assert.Equal("PinkSkin(Clone)", Player.name);
        Assert.Single(Engine.Objects, o => o.CompareTag("Skin"));
    }

    [Fact]
    public void ThePlayerRunsFasterAndSteersByTilt()
    {
        Play();
        // Speed and z are read before the frames so their growth can be measured.
        var (speed, z) = (Character.speed, Player.transform.position.z);
        Run("tilt 0.1", "frames 50");
        // Fifty frames add 0.3 to the speed, 0.006 per frame.
        Assert.Equal(speed + 0.3f, Character.speed, 3);
        // With speed rising evenly, the distance over those fifty frames, one second, is the mean
        // speed: the start plus half of 0.3, checked to one decimal.
        Assert.Equal(z + (speed + 0.15f) * 1, Player.transform.position.z, 1);
        // Tilt 0.1 moves the player 0.047 sideways per frame, 2.35 after fifty.
        Assert.Equal(0.047f * 50, Player.transform.position.x, 3);
        // The HUD text has two spaces before and seven after the two-decimal speed.
        Assert.Equal($"Speed  {Character.speed:n2}       Light-years/Hour", TextOf("Speed"));
    }

    [Fact]
    public void ClampModeHoldsTheLaneUnlessOnTheWidePlatform()
    {
        Play();
        // Off the wide platform x is clamped to between -5.8 and 3.8, so 10 becomes 3.8 and -10
        // becomes -5.8.
        MoveTo(10, 0);
        Run("frames 2");
        Assert.Equal(3.8f, Player.transform.position.x);
        MoveTo(-10, 0);
        Run("frames 2");
        Assert.Equal(-5.8f, Player.transform.position.x);
        // After touching platformXL the clamp is off and x stays 10.
        Run("hit platformXL");
        MoveTo(10, 0);
        Run("frames 2");
        Assert.Equal(10f, Player.transform.position.x);
    }

    [Fact]
    public void TrackPiecesSpawnFourAheadAndGoOneAHundredOnceFarBehind()
    {
        Play();
        // The reference is kept, so pieces spawned later are read from the same collection.
        var levels = Character.activeLevels;
        // Four pieces start 100 apart at 109, 209, 309 and 409.
        Assert.Equal(new[] { 109f, 209, 309, 409 }, levels.Select(l => l.transform.position.z));
        // At z 250 four more spawn at 509 to 809; the piece at 109, 141 behind, is gone, while the
        // one at 209, 41 behind, stays.
        MoveTo(0, 250);
        Run("frames 2");
        Assert.Equal(new[] { 509f, 609, 709, 809 }, levels.Skip(4).Select(l => l.transform.position.z));
        Assert.Equal(new[] { false, true }, levels.Take(2).Select(Alive));
        // At 269 the piece at 209 is 60 behind and alive; at 369 it is 160 behind and gone, while
        // 309, 60 behind, remains.
        MoveTo(0, 269);
        Run("frames 2");
        Assert.True(Alive(levels[1]));
        MoveTo(0, 369);
        Run("frames 2");
        Assert.Equal(new[] { false, true }, levels.Skip(1).Take(2).Select(Alive));
        Assert.Equal(8, levels.Count);
    }

    [Theory]
    [InlineData("CoinBlue", 1)]
    [InlineData("CoinRed", 3)]
    [InlineData("CoinGreen", 5)]
    [InlineData("CoinVio", 10)]
    public void ACoinCountsItsValueAndGoes(string coin, int value)
    {
        Play();
        // Touching a coin tag plays collectedcoin on that coin and adds its value, 1, 3, 5 or 10,
        // to coins and the Score text.
        Run("touch " + coin, "frames 1");
        var collected = GameObject.FindWithTag(coin);
        Assert.Equal("collectedcoin", collected.GetComponent<Animator>().playedState);
        Assert.Equal(value, Character.coins);
        Assert.Equal(value.ToString(), TextOf("Score"));
        // Twelve frames later the coin object has been destroyed.
        Run("frames 12");
        Assert.False(Alive(collected));
    }

    [Fact]
    public void APowerUpKnocksOneObstacleLooseForTenSeconds()
    {
        Play();
        // The obstacle is hit while the power-up is on, so it only loses isKinematic and the
        // player survives.
        Run("touch powerup", "hit dead", "frames 1");
        Assert.True(Character.GetComponent<Animator>().GetBool("powerup"));
        Assert.False(GameObject.FindWithTag("dead").GetComponent<Rigidbody>().isKinematic);
        // After 500 frames, ten seconds, the power-up flag is off and the next hit destroys the
        // player.
        Run("frames 500");
        Assert.False(Character.GetComponent<Animator>().GetBool("powerup"));
        Run("hit dead", "frames 1");
        Assert.Null(Player);
    }

    [Theory]
    [InlineData(2f, 25.5f)]
    [InlineData(30f, 30f)]
    public void DeathBreaksThePlayerSavesAndShowsTheDeadScreen(float speed, float best)
    {
        // The save holds 100 coins; one violet coin adds 10, so 110 is stored on death.
        Play("{\"actualicoins\":100,\"highestspeed\":25.5}");
        Run("touch CoinVio");
        // Speed 2 is below the stored 25.5, which stays the best; 30 becomes the new best.
        Character.speed = speed;
        Run("hit dead", "frames 1");
        Assert.Null(Player);
        Assert.Equal(1, Count("Fragments(Clone)"));
        // Death halves the time scale.
        Assert.Equal(0.5f, Time.timeScale);
        Assert.Equal((110, best), (Data.actualicoins, Data.highestspeed));
        Assert.Contains("\"actualicoins\":110", File.ReadAllText(SaveFile));
        // The dead screen appears exactly 100 frames after the hit: none after 99, one after 100.
        Run("frames 98");
        Assert.Equal(0, Count("DeadScreen(Clone)"));
        Run("frames 1");
        Assert.Equal(1, Count("DeadScreen(Clone)"));
    }

    [Fact]
    public void TheDeadScreenRestartsOrGoesToTheMenu()
    {
        Play();
        // Restart must log nothing from DeadScreenScript, bring the time scale back to 1, remove
        // the dead screen and start at 0 coins.
        Run("hit dead", "frames 100", "click DeadScreenScript.restart", "frames 2");
        Assert.DoesNotContain(Engine.Logged, l => l.StartsWith("DeadScreenScript"));
        Assert.Equal((1f, 0, 0), (Time.timeScale, Count("DeadScreen(Clone)"), Character.coins));
        // The other dead-screen button returns to the Intro scene and its menu.
        Run("hit dead", "frames 100", "click DeadScreenScript.backttomenuuuu", "frames 1");
        Assert.Equal("Intro", SceneManager.GetActiveScene().name);
        Assert.Equal(1, Count("Menu(Clone)"));
    }

    [Fact]
    public void AJumpFlipsForwardOnTheTrackAndSidewaysOnARamp()
    {
        Play();
        // Before any track piece is hit, the jump gives no vertical velocity.
        Run("click HUDButton.ActivateJump");
        Assert.Equal(0, Player.GetComponent<Rigidbody>().velocity.y);
        // After hitting pff the jump sets velocity to (0, 7, 5) and within ten frames tips the
        // player forward to about 305 on x; thirty frames later the rotation is back to identity.
        Run("hit pff", "click HUDButton.ActivateJump", "frames 10");
        Assert.Equal((0f, 7f, 5f), (Player.GetComponent<Rigidbody>().velocity.x, Player.GetComponent<Rigidbody>().velocity.y, Player.GetComponent<Rigidbody>().velocity.z));
        Assert.Equal(305, Player.transform.eulerAngles.x, 0);
        Run("frames 30");
        Assert.Equal(Quaternion.identity.eulerAngles.ToString(), Player.transform.eulerAngles.ToString());
        Play();
        // On pfl the jump rolls sideways to about 41 on z and sets usedright to 1.
        Run("hit pfl", "click JumpScript.gojump");
        Assert.Equal(41, Player.transform.eulerAngles.z, 1);
        Assert.Equal(1, Character.usedright);
    }

    [Fact]
    public void AnArrowAtTheLaneEdgeStartsASlideAndTheCameraRoll()
    {
        Play();
        // Full tilt after pff brings up the right arrow within ten frames.
        Run("hit pff", "tilt 1", "frames 10");
        Assert.Equal(1, Count("ArrowRight(Clone)"));
        // Clicking the arrow removes it and starts the camera roll.
        Run("tilt 0", "click SliderStarterRight.rightstarter", "frames 1");
        Assert.Equal((0, true), (Count("ArrowRight(Clone)"), Camera.wirdgedreht));
        Run("frames 40");
        Assert.False(Camera.wirdgedreht);
        // By forty frames the roll has stopped after turning 70 times Engine.Step per frame for 31
        // frames, so z reads 360 minus that turn.
        Assert.Equal(360 - 70 * Engine.Step * 31, Camera.transform.eulerAngles.z, 1);
        Run("frames 90");
        Assert.Equal(0, Character.usedleft);
        // Ninety frames on, usedleft is still 0, the player sits at 319 on z and gravity pulls 5
        // along -x.
        Assert.Equal(319, Player.transform.eulerAngles.z, 1);
        Assert.Equal(-5f, Physics.gravity.x);
        // Hitting platformXL sets gravity.x back to 0 and usedf to 1, and forty frames later no
        // roll is running.
        Run("hit platformXL", "frames 2");
        Assert.Equal((0f, 1), (Physics.gravity.x, Character.usedf));
        Run("frames 40");
        Assert.False(Camera.wirdgedreht);
        // A hit on pfr starts a new camera roll within one frame.
        Run("hit pfr", "frames 1");
        Assert.True(Camera.wirdgedreht);
    }

    [Fact]
    public void AfterASlideTheCameraComesBackToItsStartRotation()
    {
        Play();
        // The same slide start leaves the camera off its starting rotation.
        Run("hit pff", "tilt 1", "frames 10", "tilt 0", "click SliderStarterRight.rightstarter", "frames 40");
        Assert.NotEqual(0, Camera.transform.eulerAngles.z);
        // After hitting pff and 260 frames, the rotation equals camstartrot and camrotvalue is
        // back to 0.
        Run("hit pff", "frames 260");
        Assert.Equal(Camera.camstartrot.ToString(), Camera.transform.rotation.ToString());
        Assert.Equal(0, Camera.camrotvalue);
    }

    [Fact]
    public void TheCameraFollowsAndGreets()
    {
        Play();
        Run("tilt 0.2", "frames 20");
        var offset = Camera.transform.position + Player.transform.position * -1;
        // The camera sits 1 above and 5 behind the player, truncated to whole units.
        Assert.Equal((0, 1, -5), ((int)offset.x, (int)offset.y, (int)offset.z));
        // The camera's audio source has played one of the three clips by name.
        Assert.Contains(Camera.GetComponent<AudioSource>().playedOneShot.name, new[] { "COOL", "WOW", "OK" });
    }

    [Fact]
    public void PauseStopsTimeUntilResumedAndLeadsBackToTheMenu()
    {
        Play();
        // Pressing pause twice still leaves one pause screen with time stopped, and twenty paused
        // frames change neither speed nor z.
        Run("click HUDButton.pauseee", "click HUDButton.pauseee", "frames 2");
        var (speed, z) = (Character.speed, Player.transform.position.z);
        Run("frames 20");
        Assert.Equal((0f, 1, speed, z), (Time.timeScale, Count("PauseScreen(Clone)"), Character.speed, Player.transform.position.z));
        Run("click HUDButton.reumee", "frames 3");
        Assert.Equal((1f, 0), (Time.timeScale, Count("PauseScreen(Clone)")));
        // Once resumed the speed rises again.
        Assert.True(Character.speed > speed);
        Run("click HUDButton.pauseee", "frames 2", "click HUDButton.backtomenu", "frames 1");
        // Leaving from the pause screen loads Intro and sets the time scale back to 1.
        Assert.Equal(("Intro", 1f), (SceneManager.GetActiveScene().name, Time.timeScale));
    }

    [Fact]
    public void TheSceneryMoves()
    {
        Play();
        Run("frames 10");
        // The skybox _Rotation tracks 5 times the elapsed game time.
        Assert.Equal(Time.time * 5, RenderSettings.skybox.GetFloat("_Rotation"), 3);
        Assert.True(GameObject.Find("whalie").transform.position.y > 0);
        Assert.Equal(0, Count("Whale1(Clone)"));
        // At z 38 a Whale2 has appeared.
        MoveTo(0, 38);
        Run("frames 2");
        var whale = GameObject.Find("Whale2(Clone)").transform.position.z;
        Run("frames 10");
        // The whale moves toward -z by 27.7 per unit of time, ten frames' worth here.
        Assert.Equal(whale - 27.7f * 10 * Engine.Step, GameObject.Find("Whale2(Clone)").transform.position.z, 3);
        // Touching level5checker plays fallo on Meteor1.
        Run("touch level5checker");
        Assert.Equal("fallo", GameObject.Find("Meteor1").GetComponent<Animator>().playedState);
        // After 1200 frames one Door3 exists; forty more frames remove it and LevelIntro, with
        // nothing logged over the whole run.
        Run("frames 1200");
        Assert.Equal(1, Count("Door3(Clone)"));
        Run("frames 40");
        Assert.Equal(0, Count("Door3(Clone)") + Count("LevelIntro(Clone)"));
        Assert.Empty(Engine.Logged);
    }
}

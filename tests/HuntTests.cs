/*
 * Plays the hunting level through the Hunt helpers. A test may seed PlayerPrefs before Start,
 * enters a level with EnterHunt, aims by touchpad drags computed from target positions, and shoots
 * with a press and a release. It then lets time pass with wait and checks the listing, the saved
 * preferences and whether objects still exist. A destroyed Unity object compares false, which is
 * how kills are checked. Seeded selectedlevel changes the arrow count and the kills needed, and
 * GunPr picks the bow.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class HuntTests : Hunt
{
    /// <summary>
    /// Both are looked up by clone name on every access, so they give null once the animal is
    /// destroyed or when the level places none.
    /// </summary>
    static GameObject Stag => GameObject.Find("STAG(Clone)");
    static GameObject Elephant => GameObject.Find("Ele1(Clone)");

    // Shoots high over every target, waits until the arrow is a few frames from its 2-second end,
    // then puts the target in the arrow's path for the next frame.
    void HitLateInTheArrowsFlight(GameObject target)
    {
        // Drags are in degrees, so this aims right and upward where the arrow meets nothing until
        // the target is moved.
        Do("drag 40 40");
        Shoot();
        Do("wait 2.14");
        Rigidbody arrow = GameObject.Find("Arrow_prefab(Clone)").GetComponent<Rigidbody>();
        // Putting the target half a frame's travel ahead of the arrow places it inside the stretch
        // the arrow covers on its next step.
        target.transform.position = arrow.transform.position + arrow.velocity * (Engine.FrameTime / 2);
    }

    [Fact]
    public void TheFirstLevelPlacesTheAnimalsAndHandsOutBowAndArrows()
    {
        Start();
        // EnterHunt's output names Duck1, Duck2 or Duck3. A new install gets Bow1 with force 100.
        Assert.Matches("Duck[123]\\r?\\n", EnterHunt());
        string screen = Show();
        Assert.True(Shown(screen, "L1") && !Shown(screen, "L2"));
        Assert.True(Shown(screen, "STAG(Clone)") && Shown(screen, "Ele1(Clone)"));
        Assert.True(Shown(screen, "Bow1") && !Shown(screen, "Bow2"));
        Assert.Equal(100, Camera.main.GetComponent<Bow_demo>().Force);
        Assert.Contains("FirstPersonCharacter  [draws CrossHair]", screen);
        Assert.Contains("BackGroundSound  [sound BackSound]", screen);
        Assert.Contains("Hits  [text \"0\"]", screen);
    }

    [Fact]
    public void TheSecondLevelHasNeitherStagNorElephant()
    {
        Start();
        Do("click MainMenuScript Play");
        EnterHunt(2);
        string screen = Show();
        Assert.True(Shown(screen, "L2") && !Shown(screen, "L1"));
        Assert.False(Shown(screen, "STAG(Clone)") || Shown(screen, "Ele1(Clone)"));
    }

    [Fact]
    public void ANewInstallsFirstHuntHasFiveArrowsAndOneStagCompletesLevelOne()
    {
        Start();
        EnterHunt();
        Assert.Contains("totalarrow  [text \"5\"]", Show());
        // Speed 100 matches Bow1's force. For a stag 50 units away, flight is 0.5 s and the lead
        // time is 0.72 s, and the aim point is raised 4.9 × 0.5² = 1.225 units for the arrow's
        // drop.
        AimAt(Lead(Stag, 100));
        Shoot();
        Do("wait 1");
        // One stag kill completes level 1, so the saved level becomes 2 within a second of the
        // shot.
        Assert.Equal(2, PlayerPrefs.GetInt("selectedlevel"));
    }

    [Fact]
    public void LaterLevelsHandOutMoreArrows()
    {
        Saved("selectedlevel", 8);
        Start();
        EnterHunt();
        Assert.Contains("totalarrow  [text \"10\"]", Show());
    }

    [Fact]
    public void AnArrowFliesFromTheBowAndIsGoneOnTheGroundOrTwoSecondsLater()
    {
        Start();
        EnterHunt();
        // The arrow count drops from 5 to 4 on release, and 0.3 s later the arrow is past z 5.
        Assert.Contains("animator Fire_Pressed_1", Do("click FirstPersonCharacter OnButtonPressed", "show"));
        string screen = Do("click FirstPersonCharacter OnButtonUp", "wait 0.3", "show");
        Assert.Contains("animator Fire_Up_1", screen);
        Assert.Contains("totalarrow  [text \"4\"]", screen);
        Assert.True(Shown(screen, "Arrow_prefab(Clone)"));
        Assert.True(GameObject.Find("Arrow_prefab(Clone)").transform.position.z > 5);
        // Two more seconds run past the arrow's lifetime. A second shot, aimed down with drag -40
        // -20, hits the ground and is gone within 0.6 s.
        Assert.False(Shown(Do("wait 2", "show"), "Arrow_prefab(Clone)"));
        Do("drag -40 -20");
        Shoot();
        Assert.False(Shown(Do("wait 0.6", "show"), "Arrow_prefab(Clone)"));
    }

    [Fact]
    public void AHitDuckScoresFallsDeadAndAnotherComes()
    {
        Start();
        EnterHunt();
        // Two seconds give the level time to launch a duck. Its parent is kept so the test can
        // check that the hit destroys it.
        Do("wait 2");
        GameObject duck = GameObject.FindGameObjectWithTag("Duck");
        GameObject flock = duck.transform.parent.gameObject;
        AimAt(Lead(duck, 100));
        string said = Shoot() + Do("wait 0.8");
        Assert.Contains("+100 at", said);
        string screen = Show();
        Assert.Contains("Hits  [text \"100\"]", screen);
        Assert.Contains("BackGroundSound  [sound BackSound,DuckHitvoice]", screen);
        Assert.Equal(2, GameObject.Find("Feathers(Clone)").GetComponent<ParticleSystem>().startSize);
        Assert.False(flock);
        // The dead duck is its own root object. Two seconds later a Splash appears within 0.1
        // units of its x, and two seconds after that the dead duck is gone and a new duck exists.
        GameObject dead = Engine.Roots.First(g => g.name.StartsWith("DeadDuck_"));
        Vector3 fell = dead.transform.position;
        Do("wait 2");
        Assert.Contains(Engine.Roots, g => g.name == "Splash(Clone)" && System.Math.Abs(g.transform.position.x - fell.x) < 0.1f);
        Assert.DoesNotContain("DeadDuck_", Do("wait 2", "show"));
        Assert.NotNull(GameObject.FindGameObjectWithTag("Duck"));
    }

    [Fact]
    public void ADuckHitJustBeforeTheArrowExpiresStillFallsDead()
    {
        Start();
        EnterHunt();
        Do("wait 2");
        GameObject duck = GameObject.FindGameObjectWithTag("Duck");
        GameObject flock = duck.transform.parent.gameObject;
        HitLateInTheArrowsFlight(duck);
        Do("wait 0.3");
        Assert.False(flock);
        Assert.Contains(Engine.Roots, g => g.name.StartsWith("DeadDuck_"));
    }

    [Fact]
    public void AtSixHundredPointsDucksComeInPairs()
    {
        // Level 3 is seeded so the stag kill doesn't end the level. The stag's 500 plus the duck's
        // 100 make 600, after which Indicator_Lup is 1.
        Saved("selectedlevel", 3);
        Start();
        EnterHunt();
        AimAt(Lead(Stag, 100));
        Shoot();
        Do("wait 1");
        AimAt(Lead(GameObject.FindGameObjectWithTag("Duck"), 100));
        Shoot();
        Do("wait 1");
        Assert.Equal(1, DuckSpawnnerManger.Indicator_Lup);
        // The newest Duck_ root now and the newest one two seconds later are different objects at
        // the same position.
        GameObject first = Engine.Roots.Last(g => g.name.StartsWith("Duck_"));
        Do("wait 2");
        GameObject second = Engine.Roots.Last(g => g.name.StartsWith("Duck_"));
        Assert.NotSame(first, second);
        Assert.Equal(first.transform.position, second.transform.position);
    }

    [Fact]
    public void ThreeDucksThatGetAwayEndTheLevel()
    {
        // After 11 s of unshot ducks the device vibrates and two misses are counted. By 23 s the
        // third miss stops time and shows LvlFailed, with the seeded coins left at 40.
        Saved("TotalCoins", 40);
        Start();
        EnterHunt();
        string said = Do("wait 11");
        Assert.Contains("(the device vibrates)", said);
        Assert.Contains("MissedCount  [text \"2\"]", Show());
        string screen = Do("wait 12", "show");
        Assert.Contains("timeScale 0", screen);
        Assert.True(Shown(screen, "LvlFailed"));
        Assert.Equal(40, PlayerPrefs.GetInt("TotalCoins"));
    }

    [Fact]
    public void AnArrowBreaksThePatrollingStagAndCompletesTheLevel()
    {
        Start();
        EnterHunt();
        GameObject stag = Stag;
        Vector3 was = stag.transform.position;
        // Half a second of patrol changes the stag's z, so the shot is led. Its position just
        // after the shot is kept, and every piece must land more than 2 units from it.
        Do("wait 0.5");
        Assert.NotEqual(was.z, stag.transform.position.z);
        AimAt(Lead(stag, 100));
        Shoot();
        Vector3 hitAt = stag.transform.position;
        string screen = Do("wait 0.8", "show");
        Assert.False(stag);
        Assert.Contains("Hits  [text \"500\"]", screen);
        // LevelComplete shows 0.3 s after the kill, and the scroll menu loads 1.4 s after that.
        Assert.Equal(1, PlayerPrefs.GetInt("intcount"));
        Transform pieces = GameObject.Find("STAG_pieces(Clone)").transform;
        Assert.All(pieces.Cast<Transform>(), p => Assert.True(Vector3.Distance(p.position, hitAt) > 2));
        Assert.True(Shown(Do("wait 0.3", "show"), "LevelComplete"));
        Assert.Contains("scene scrollmenu", Do("wait 1.4", "show"));
    }

    [Fact]
    public void ALaterLevelNeedsMoreStagKills()
    {
        // Here one kill raises intcount to 1 but the saved level stays 3, so this level needs more
        // kills.
        Saved("selectedlevel", 3);
        Start();
        EnterHunt();
        AimAt(Lead(Stag, 100));
        Shoot();
        string screen = Do("wait 1.5", "show");
        Assert.Equal(1, PlayerPrefs.GetInt("intcount"));
        Assert.Equal(3, PlayerPrefs.GetInt("selectedlevel"));
        Assert.False(Shown(screen, "LevelComplete"));
    }

    [Fact]
    public void TheElephantChargesAfterEachOfThreeHitsAndDiesOnTheFourth()
    {
        Start();
        EnterHunt();
        GameObject elephant = Elephant;
        // The elephant is aimed at 0.6 units above its origin, without Lead. After each of the
        // first three hits it stays listed and plays ambleTuskAttack.
        for (int hit = 1; hit <= 3; hit++)
        {
            AimAt(elephant.transform.position + Vector3.up * 0.6f);
            Shoot();
            string screen = Do("wait 1", "show");
            Assert.Contains("Ele1(Clone)  [at", screen);
            Assert.Contains("animation ambleTuskAttack", screen);
        }
        Assert.Contains("ElehitVoice", Show());
        // By now it has come within 25 units of the player. The fourth arrow, aimed 0.3 units up,
        // scores 500 and plays death.
        Assert.True(Vector3.Distance(elephant.transform.position, Player.transform.position) < 25);
        AimAt(elephant.transform.position + Vector3.up * 0.3f);
        Shoot();
        string end = Do("wait 1", "show");
        Assert.Contains("Hits  [text \"500\"]", end);
        Assert.Contains("animation death", end);
    }

    [Fact]
    public void AChargingElephantThatReachesThePlayerEndsTheLevelAndTheControls()
    {
        Start();
        EnterHunt();
        AimAt(Elephant.transform.position + Vector3.up * 0.6f);
        Shoot();
        // One hit starts the charge. Within 9 s it reaches the player, time stops, LvlFailed shows
        // and the touchpad takes no more drags.
        string screen = Do("wait 9", "show");
        Assert.Contains("timeScale 0", screen);
        Assert.True(Shown(screen, "LvlFailed"));
        Assert.Equal("no touchpad is on", Do("drag 5 0").Trim());
    }

    [Fact]
    public void HittingTheBossAnimalFailsTheLevel()
    {
        Start();
        EnterHunt();
        AimAt(GameObject.Find("Boss").transform.position);
        Shoot();
        string screen = Do("wait 1", "show");
        Assert.True(Shown(screen, "LevelFailed"));
        Assert.Contains("Boss  [mesh hidden]", screen);
        Assert.Contains("scene scrollmenu", Do("wait 1.5", "show"));
    }

    [Fact]
    public void ADolphinLeapsFacingItsFlightSplashesAndAHitRemovesIt()
    {
        Start();
        EnterHunt();
        // After 4.2 s a dolphin is in the air. A dot product above 0.99 means its facing is within
        // about 8.1 degrees of its flight.
        Do("wait 4.2");
        GameObject dolphin = GameObject.Find("Dolphin(Clone)");
        Vector3 flight = dolphin.GetComponent<Rigidbody>().velocity.normalized;
        Assert.True(Vector3.Dot(dolphin.transform.rotation * Vector3.forward, flight) > 0.99f);
        Assert.True(Shown(Show(), "Splash(Clone)"));
        Do("wait 0.8");
        AimAt(Lead(dolphin, 100));
        Shoot();
        Do("wait 1.2");
        Assert.False(dolphin);
        Assert.Contains("Hits  [text \"500\"]", Show());
    }

    [Fact]
    public void ADolphinHitJustBeforeTheArrowExpiresIsStillRemoved()
    {
        Start();
        EnterHunt();
        Do("wait 4.2");
        GameObject dolphin = GameObject.Find("Dolphin(Clone)");
        HitLateInTheArrowsFlight(dolphin);
        Do("wait 0.4");
        Assert.False(dolphin);
        // The late hit removes the dolphin while DolphinSpawn stays enabled.
        Assert.True(GameObject.Find("SpawnDolphinpoints").GetComponent<DolphinSpawn>().enabled);
    }

    [Fact]
    public void ADolphinLeapingIntoTheArrowScoresOnce()
    {
        Start();
        EnterHunt();
        Do("wait 4.2");
        // Shooting at once, while the dolphin rises into the arrow's path, must add 500 a single
        // time.
        AimAt(Lead(GameObject.Find("Dolphin(Clone)"), 100));
        Shoot();
        Assert.Contains("Hits  [text \"500\"]", Do("wait 1.2", "show"));
    }

    [Fact]
    public void AHitAppleGivesFiveHundred()
    {
        Start();
        EnterHunt();
        AimAt(GameObject.Find("Apple").transform.position);
        Shoot();
        string screen = Do("wait 1", "show");
        Assert.False(Shown(screen, "Apple"));
        Assert.Contains("Hits  [text \"500\"]", screen);
    }

    [Fact]
    public void OutOfArrowsTheAdRefillsThem()
    {
        Start();
        EnterHunt();
        // Five shots into the ground, one second apart, use up the five arrows. The next press
        // warns and shows the purchase button, and purchasearrow spawns an Ad, refills to 5 and
        // hides the button.
        Do("drag -40 -20");
        for (int i = 0; i < 5; i++) { Shoot(); Do("wait 1"); }
        string screen = Do("click FirstPersonCharacter OnButtonPressed", "show");
        Assert.Contains("warning  [text \"No Arrows Available\"]", screen);
        Assert.Contains("btnpurchase  [button shown]", screen);
        screen = Do("click FirstPersonCharacter purchasearrow", "show");
        Assert.True(Shown(screen, "Ad(Clone)"));
        Assert.Contains("totalarrow  [text \"5\"]", screen);
        Assert.Contains("btnpurchase  [button hidden]", screen);
    }

    [Fact]
    public void PauseResumeRestartAndBackToTheMenu()
    {
        Saved("TotalCoins", 40);
        Start();
        EnterHunt();
        // Coins are zeroed after entry, so reading 40 shows that pausing writes back the total the
        // hunt loaded.
        Saved("TotalCoins", 0);
        string screen = Do("click EasyTouchControlsCanvas GamePaused", "show");
        Assert.True(Shown(screen, "PauseMenu"));
        Assert.Contains("timeScale 0", screen);
        Assert.Equal(40, PlayerPrefs.GetInt("TotalCoins"));
        Vector3 stag = Stag.transform.position;
        // With timeScale 0, a second of waiting must not move the stag.
        Do("wait 1");
        Assert.Equal(stag, Stag.transform.position);
        screen = Do("click EasyTouchControlsCanvas Resume", "show");
        Assert.False(Shown(screen, "PauseMenu"));
        Assert.Contains("timeScale 1", screen);
        Shoot();
        screen = Do("wait 0.5", "click EasyTouchControlsCanvas Restart", "show");
        Assert.Contains("totalarrow  [text \"5\"]", screen);
        Assert.Contains("scene scrollmenu", Do("click EasyTouchControlsCanvas GoToMainMenu", "show"));
    }

    [Fact]
    public void TheTouchpadTurnsThePlayerWithinItsLimits()
    {
        Start();
        EnterHunt();
        // A drag of 10 right and 5 up gives yaw 10 and pitch x 355. Adding 35 and -30 would give
        // yaw 45 and x 25, but the limits hold them at 40 and 20.
        Do("drag 10 5", "wait 0.1");
        Vector3 turned = Player.transform.rotation.eulerAngles;
        Assert.Equal(10, turned.y, 2);
        Assert.Equal(355, turned.x, 2);
        Do("drag 35 -30", "wait 0.1");
        turned = Player.transform.rotation.eulerAngles;
        Assert.Equal(40, turned.y, 2);
        Assert.Equal(20, turned.x, 2);
    }

    [Fact]
    public void WithTiltTheDeviceTurnsThePlayerAndThePadDoesNot()
    {
        // With Control set to Tilt, the pad is off. A tilt of 0.5 held for 0.5 s turns the player
        // about 15 degrees.
        PlayerPrefs.SetString("Control", "Tilt");
        Start();
        EnterHunt();
        Assert.Equal("no touchpad is on", Do("drag 10 0").Trim());
        Do("tilt 0.5 0 0", "wait 0.5", "tilt 0 0 0");
        Assert.Equal(15, Player.transform.rotation.eulerAngles.y, 0);
    }

    [Fact]
    public void ABoughtBowIsTheOneUsedInTheHunt()
    {
        // 5000 coins buy the second bow, and the hunt then uses Bow2 with force 120.
        Saved("TotalCoins", 5000);
        Start();
        Do("click MainMenuScript GunMenu", "click MainMenuScript Next", "click MainMenuScript buy", "click MainMenuScript YesButton");
        EnterHunt();
        string screen = Show();
        Assert.True(Shown(screen, "Bow2") && !Shown(screen, "Bow1"));
        Assert.Equal(120, Camera.main.GetComponent<Bow_demo>().Force);
    }

    [Fact]
    public void BowFourShootsARayThatScoresOnADuck()
    {
        Saved("GunPr", 4);
        Start();
        EnterHunt();
        Do("wait 2");
        // Bow 4 shoots a ray, so Lead gets speed 0. Flight time is 0, the duck is led by 0.22 s
        // only, and the aim drops by any fall the duck would make in that time (4.9 × 0.22² ≈
        // 0.24).
        AimAt(Lead(GameObject.FindGameObjectWithTag("Duck"), 0));
        Shoot();
        string screen = Do("wait 1", "show");
        Assert.True(Shown(screen, "Bow4"));
        Assert.Contains("Hits  [text \"100\"]", screen);
    }

    [Fact]
    public void ARayHitMakesTheStagRunWithItsHitSound()
    {
        Saved("GunPr", 5);
        Start();
        EnterHunt();
        // A ray hit from bow 5 sets the stag running with DearHitvoice. Over the next second it
        // moves more than 2 units toward smaller z.
        AimAt(Lead(Stag, 0));
        Shoot();
        string screen = Do("wait 0.3", "show");
        Assert.Contains("animation run", screen);
        Assert.Contains("DearHitvoice", screen);
        float far = Stag.transform.position.z;
        Do("wait 1");
        Assert.True(Stag.transform.position.z < far - 2);
    }
}

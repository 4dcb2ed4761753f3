/*
 * Drives the car-select menu and the exploder demo with the same command loop as the hunt tests.
 * Each test starts the game on an empty preference file, loads a scene by name and clicks
 * MenuScript2 handlers. It then checks the printed listing, the saved preferences or engine flags.
 */
using Exploder.Demo;
using UnityEngine;
using Xunit;

public class ExtraTests : Hunt
{
    [Fact]
    public void CarSelectStepsThroughTheCarsWithTheirHints()
    {
        Start();
        string screen = Do("load carselect", "show");
        Assert.Contains("goallbl  [text \"\"]", screen);
        Assert.Contains("warninglbl  [text \"\"]", screen);
        Assert.True(Shown(screen, "car0"));
        // Each nextclick moves on one car. Cars 1 to 3 show an unlock hint that grows by ten
        // minutes per car, and a fourth click after car 3 wraps back to car 0 and clears the hint.
        screen = Do("click MenuScript2 nextclick", "show");
        Assert.True(Shown(screen, "car1") && !Shown(screen, "car0"));
        Assert.Contains("goallbl  [text \"10 Min Drive to unlock this\"]", screen);
        Assert.Contains("goallbl  [text \"20 Min Drive to unlock this\"]", Do("click MenuScript2 nextclick", "show"));
        Assert.Contains("goallbl  [text \"30 Min Drive to unlock this\"]", Do("click MenuScript2 nextclick", "show"));
        screen = Do("click MenuScript2 nextclick", "show");
        Assert.True(Shown(screen, "car0") && !Shown(screen, "car3"));
        Assert.Contains("goallbl  [text \"\"]", screen);
    }

    [Fact]
    public void PlayingALockedCarLoadsNothing()
    {
        Start();
        // Car 1 is locked, so play leaves the play button up, shows no loading object, requests no
        // scene and saves no car choice.
        string screen = Do("load carselect", "click MenuScript2 nextclick", "click MenuScript2 play", "show");
        Assert.DoesNotContain("finalworld", screen);
        Assert.True(Shown(screen, "btnplaynight") && !Shown(screen, "loadingobj"));
        Assert.Equal("", PlayerPrefs.GetString("selectedcar"));
    }

    [Fact]
    public void PlayingCarZeroSavesItAndAsksForTheWorld()
    {
        Start();
        // Playing car 0 saves it as the string "0" and requests finalworld. That request is
        // printed as failing, so the current scene stays carselect.
        string screen = Do("load carselect", "click MenuScript2 play", "show");
        Assert.Contains("Scene 'finalworld' couldn't be loaded", screen);
        Assert.Contains("scene carselect", screen);
        Assert.True(Shown(screen, "loadingobj") && !Shown(screen, "btnplaynight") && !Shown(screen, "btnmoregames"));
        Assert.Contains("btnselectsound  [sound btnselectsound]", screen);
        Assert.Equal("0", PlayerPrefs.GetString("selectedcar"));
    }

    [Fact]
    public void SettingsStoreAndQuitButtons()
    {
        Start();
        Do("load carselect");
        Assert.Contains("Scene 'finalsettings' couldn't be loaded", Do("click MenuScript2 setting"));
        Assert.Contains("Opening https://play.google.com/store/apps/developer", Do("click MenuScript2 moregames"));
        Assert.Contains("Opening https://play.google.com/store/apps/details", Do("click MenuScript2 rate"));
        Assert.Contains("quit", Do("click MenuScript2 quit"));
        Assert.True(Engine.QuitRequested);
    }

    [Fact]
    public void TheExploderDemoBlowsUpTheTaggedObjects()
    {
        Start();
        string screen = Do("load exploderdemo", "show");
        Assert.Contains("Crate1 explodes", screen);
        Assert.False(Shown(screen, "Crate1") || Shown(screen, "Crate3"));
        Assert.True(Shown(screen, "Floor"));
        // DestroyableObjects is private, so it is read by reflection from the first DemoSimple
        // found. Three entries are expected, while Floor stays active.
        var list = (GameObject[])typeof(DemoSimple).GetField("DestroyableObjects", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
            .GetValue(Object.FindObjectsOfType(typeof(DemoSimple))[0]);
        Assert.Equal(3, list.Length);
    }
}

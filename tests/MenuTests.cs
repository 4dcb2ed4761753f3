/*
 * Exercises the main menu on a fresh install by clicking MainMenuScript handlers by name and
 * letting wait run the menu's timed steps. The tests check the listing, PlayerPrefs and the static
 * BowNumber. Preferences seeded before Start show what the menu restores on opening. TotalCoins
 * decides whether buying opens the purchase alert or the no-money panel.
 */
using UnityEngine;
using Xunit;

public class MenuTests : Hunt
{
    [Fact]
    public void OpeningTheMenuShootsTheDuckFlyingThroughTheBowsAim()
    {
        Start();
        string screen = Show();
        Assert.Contains("MainMenuScript  [sound Menusound]", screen);
        Assert.True(Shown(screen, "MainMenu"));
        Assert.False(Shown(screen, "LevelLodingCanvas"));
        // Three seconds let the opening shot play out: the scene's Duck drops below y -1, a clone
        // and feathers appear, and the bow leaves its 0.2 local height.
        Do("wait 3");
        Assert.True(GameObject.Find("Duck").transform.position.y < -1);
        screen = Show();
        Assert.True(Shown(screen, "Duck(Clone)"));
        Assert.True(Shown(screen, "Feathers(Clone)"));
        Assert.NotEqual(0.2f, GameObject.Find("BowAndArrow").transform.localPosition.y, 2);
    }

    [Fact]
    public void SavedBowAndTiltControlComeBackOnOpening()
    {
        Saved("GunPr", 3);
        PlayerPrefs.SetString("Control", "Tilt");
        Start();
        // GunPr 3 sets BowNumber at start, and a saved Tilt control lights TittPressed and
        // TouchNotPressed in settings.
        Assert.Equal(3, MainMenuScript.BowNumber);
        string screen = Do("wait 0.1", "click MainMenuScript Setting", "show");
        Assert.True(Shown(screen, "TouchNotPressed") && Shown(screen, "TittPressed"));
        Assert.False(Shown(screen, "TouchPreesed") || Shown(screen, "TiltNotPressed"));
    }

    [Fact]
    public void MusicButtonPausesAndResumesAllSound()
    {
        Start();
        // SoundOnOff toggles AudioListener.pause and swaps the button images. While sound is
        // paused, no object lists a sound.
        string screen = Do("click MainMenuScript SoundOnOff", "wait 0.1", "show");
        Assert.True(AudioListener.pause);
        Assert.True(Shown(screen, "Music_Button_on_Sel") && Shown(screen, "Music_Button_off"));
        Assert.False(Shown(screen, "Music_Button_On"));
        Assert.DoesNotContain("sound", screen);
        screen = Do("click MainMenuScript SoundOnOff", "wait 0.1", "show");
        Assert.False(AudioListener.pause);
        Assert.True(Shown(screen, "Music_Button_On") && Shown(screen, "Music_Button_off_sel"));
    }

    [Fact]
    public void ChoosingALevelLoadsTheHuntOneSecondLater()
    {
        Start();
        string screen = Do("click MainMenuScript Play", "show");
        Assert.True(Shown(screen, "ChooseMenu"));
        Assert.False(Shown(screen, "MainMenu") || Shown(screen, "BowAndArrow"));
        screen = Do("click MainMenuScript Back_Button", "show");
        Assert.True(Shown(screen, "MainMenu") && Shown(screen, "BowAndArrow"));
        // Choosing level 2 stores 1 in levelIndicator.LevelNumber and shows the loading canvas. At
        // 0.9 s the scene is still scrollmenu, and Levels has loaded by 1.1 s.
        screen = Do("click MainMenuScript Play", "click MainMenuScript chooseLevel2", "wait 0.9", "show");
        Assert.Equal(1, levelIndicator.LevelNumber);
        Assert.True(Shown(screen, "LevelLodingCanvas"));
        // The substring starts at the first scene line, so StartsWith checks the current scene
        // name.
        Assert.StartsWith("scene scrollmenu", screen.Substring(screen.IndexOf("scene ")));
        Assert.Contains("scene Levels", Do("wait 0.2", "show"));
    }

    [Fact]
    public void StartCampLoadsTheHunt()
    {
        Start();
        Assert.Contains("scene Levels", Do("click MainMenuScript StartCamp", "wait 1.1", "show"));
    }

    [Fact]
    public void ShopShowsEachBowAndRefusesWhenCoinsAreShort()
    {
        Start();
        string screen = Do("click MainMenuScript GunMenu", "show");
        // The first bow is free and the second costs 5000. With a new install's coins, buy opens
        // the no-money panel instead of the alert, and NoMoneyButton hides it within 0.3 s.
        Assert.Contains("Price  [text \"Coins : Free\"]", screen);
        Assert.True(Shown(screen, "G1"));
        screen = Do("click MainMenuScript Next", "show");
        Assert.Contains("Price  [text \"Coins : 5000\"]", screen);
        Assert.Contains("LockImage  [image on]", screen);
        Assert.True(Shown(screen, "Purchase_Button") && Shown(screen, "G2"));
        screen = Do("click MainMenuScript buy", "show");
        Assert.True(Shown(screen, "NoMoneyIndicator_Menu"));
        Assert.False(Shown(screen, "AlertMenu"));
        Assert.False(Shown(Do("click MainMenuScript NoMoneyButton", "wait 0.3", "show"), "NoMoneyIndicator_Menu"));
        // Three more Next clicks reach the fifth bow, where the next button is hidden. Previous
        // then shows the fourth bow's accuracy.
        screen = Do("click MainMenuScript Next", "click MainMenuScript Next", "click MainMenuScript Next", "show");
        Assert.Contains("ClipSize  [text \"Clip Size : 12\"]", screen);
        Assert.False(Shown(screen, "NextGun_Button"));
        screen = Do("click MainMenuScript Previous", "show");
        Assert.Contains("Accuracy  [text \"Accuracy  : 90.99%\"]", screen);
        screen = Do("click MainMenuScript BackButton", "show");
        Assert.True(Shown(screen, "MainMenu"));
        Assert.False(Shown(screen, "GunBuyMenu"));
    }

    [Fact]
    public void BuyingABowPaysUnlocksAndSelectsIt()
    {
        Saved("TotalCoins", 6000);
        Start();
        string screen = Do("click MainMenuScript GunMenu", "click MainMenuScript Next", "click MainMenuScript buy", "show");
        Assert.Contains("LockImage  [image off]", screen);
        Assert.True(Shown(screen, "AlertMenu"));
        screen = Do("click MainMenuScript YesButton", "show");
        Assert.True(Shown(screen, "MainMenu"));
        // 6000 coins minus the 5000 price leaves 1000. The bow is marked bought in Gun2Lockable
        // and selected through GunPr and BowNumber.
        Assert.Equal(1000, PlayerPrefs.GetInt("TotalCoins"));
        Assert.Equal(1, PlayerPrefs.GetInt("Gun2Lockable"));
        Assert.Equal(2, PlayerPrefs.GetInt("GunPr"));
        Assert.Equal(2, MainMenuScript.BowNumber);
    }

    [Fact]
    public void ABowBoughtBeforeIsSelectedWithoutPaying()
    {
        Saved("Gun2Lockable", 1);
        Start();
        string screen = Do("click MainMenuScript GunMenu", "click MainMenuScript Next", "show");
        Assert.True(Shown(screen, "Select_Button"));
        Assert.False(Shown(screen, "Purchase_Button"));
        // A bow bought earlier shows Select instead of Purchase, and confirming it selects the bow
        // while the coins stay 0.
        Do("click MainMenuScript buy", "click MainMenuScript YesButton");
        Assert.Equal(2, PlayerPrefs.GetInt("GunPr"));
        Assert.Equal(0, PlayerPrefs.GetInt("TotalCoins"));
    }

    [Fact]
    public void NoButtonClosesThePurchaseAlert()
    {
        Start();
        Assert.True(Shown(Do("click MainMenuScript GunMenu", "click MainMenuScript buy", "show"), "AlertMenu"));
        // No starts the alert's Close animation, and the alert is hidden within 0.32 s.
        Assert.Contains("AlertMenu  [animator Close]", Do("click MainMenuScript No_BUtton", "show"));
        Assert.False(Shown(Do("wait 0.32", "show"), "AlertMenu"));
    }

    [Fact]
    public void SettingsSwitchTheControlAndClose()
    {
        Start();
        // The Touchpad button toggles the saved control, first to Tilt and then back to Touchpad.
        string screen = Do("click MainMenuScript Setting", "click MainMenuScript Touchpad", "wait 0.1", "show");
        Assert.Equal("Tilt", PlayerPrefs.GetString("Control"));
        Assert.True(Shown(screen, "TouchNotPressed") && Shown(screen, "TittPressed"));
        Do("click MainMenuScript Touchpad");
        Assert.Equal("Touchpad", PlayerPrefs.GetString("Control"));
        // After Close, SettingImage is still shown at 0.9 s and hidden by 1.1 s.
        Assert.Contains("sound ClickSound", Do("wait 1.1", "click MainMenuScript Change_Sensivity", "show"));
        Assert.True(Shown(Do("click MainMenuScript Close", "wait 0.9", "show"), "SettingImage"));
        Assert.False(Shown(Do("wait 0.2", "show"), "SettingImage"));
    }
}

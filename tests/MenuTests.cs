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
        Assert.Contains("  MainMenu", screen);
        Do("wait 3");
        Assert.True(GameObject.Find("Duck").transform.position.y < -1);
        Assert.Contains("Duck(Clone)", Show());
    }
}

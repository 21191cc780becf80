using UnityEngine;
using Xunit;

public class BootTests : GameTest
{
    [Fact]
    public void TapToStartPlaysTheGuideLevel()
    {
        MainPage page = Boot();
        Tap(page.buttonTapToStart);
        Host.Run(3f);
        NoErrors();
        Assert.NotNull(Game.saveLevel);
    }
}

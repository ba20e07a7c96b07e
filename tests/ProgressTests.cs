/*
 * a car costing 100 is refused with 99 diamonds, one costing 99 leaves 0, and that balance and
 * ownership of car 2 survive a relaunch
 */
using UnityEngine;
using Xunit;

public class ProgressTests : GameTest
{
    [Fact]
    public void DiamondsAndCarsSurviveARelaunchAndCarsCostDiamonds()
    {
        Open("Menu");
        Assert.False(SaveManager.Instance.BuyCar(2, 100));
        Assert.Equal(99, Saved);
        Assert.True(SaveManager.Instance.BuyCar(2, 99));
        Scenes.Launch();
        Assert.Equal(0, SaveManager.Instance.state.Diamonds);
        Assert.True(SaveManager.Instance.IsCarOwned(2));
        Assert.False(SaveManager.Instance.IsCarOwned(1));
    }
}

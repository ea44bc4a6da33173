using UnityEngine;
using Xunit;

public class MenuTests
{
    [Fact]
    public void ScreenScalingKeepsTheLayoutRatio()
    {
        var game = new Game();
        game.Get<RectTransform>("splash").sizeDelta = new Vector2(2064, 900);
        game.Run("wait 0.1");
        Assert.Equal(new Vector2(150, 75), game.Get<RectTransform>("splash/BTScale").sizeDelta);
        Assert.Equal(new Vector2(2064, 900), game.Get<RectTransform>("splash/BGScale").sizeDelta);
    }
}

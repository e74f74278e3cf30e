using UnityEngine;
using Xunit;

public class GameTests
{
    [Fact]
    public void SplashOpensTheMenuAfterTwoSeconds()
    {
        Program.Start(0, false);
        Program.Run("wait 1.9");
        Assert.Equal(0, Application.loadedLevel);
        Program.Run("wait 0.2");
        Assert.Equal(1, Application.loadedLevel);
    }
}

using UnityEngine;
using Xunit;

public class BuildTests
{
    [Fact]
    public void ScriptsLoad()
    {
        Engine.NewScene();
        var go = new GameObject("Gold");
        Assert.NotNull(go.AddComponent<Gold>());
    }
}

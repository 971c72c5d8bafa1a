using System.Linq;
using UnityEngine;
using Xunit;

public class MainMenuTests : EngineTest
{
    [Fact]
    public void StartResetsTheProgressAndLoadsScene8()
    {
        PlayerPrefs.SetInt("Level", 5);
        PlayerPrefs.SetInt("redKey", 1);
        PlayerPrefs.SetInt("puzzle", 1);
        MainMenu mainMenu = Add<AudioSource>().gameObject.AddComponent<MainMenu>();
        mainMenu.sond = new AudioClip { name = "click" };
        Engine.Frame();
        // 800 / 3.5 is about 228.6, so the top of the button follows the 800-pixel height that
        // EngineTest sets.
        Assert.Equal(new Rect(60, 800 / 3.5f, 400, 160), Drawn("start").rect);

        Assert.True(Engine.Tap("start"));
        Assert.Equal(8, Application.loadedLevel);
        Assert.Equal(new[] { 1, 1, 0, 0 }, new[] { "Level", "diary", "redKey", "puzzle" }.Select(PlayerPrefs.GetInt));
        Assert.Equal("click", Assert.Single(mainMenu.audio.played).name);
    }

    [Fact]
    public void ContinueAndRateShowOnlyAboveLevel1()
    {
        Add<AudioSource>().gameObject.AddComponent<MainMenu>();
        PlayerPrefs.SetInt("Level", 1);
        Engine.Frame();
        Assert.Equal(new[] { "start", "quit", "guide" }, GUI.drawn.Select(d => d.content));

        PlayerPrefs.SetInt("Level", 2);
        Engine.Frame();
        Assert.Equal(new[] { "continue", "start", "quit", "rate", "guide" }, GUI.drawn.Select(d => d.content));
        Engine.Tap("continue");
        Assert.Equal(2, Application.loadedLevel);
        // Rate opens a different page from guide, and only the guide's page ends with "guide".
        Engine.Tap("rate");
        Assert.DoesNotContain("guide", Application.openedURL);
        Engine.Tap("guide");
        Assert.EndsWith("guide", Application.openedURL);
    }
}

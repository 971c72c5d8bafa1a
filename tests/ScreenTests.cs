/*
 * Checks the full-screen scripts by running frames and reading GUI.drawn, the saved values and the
 * scene loaded. Engine.Frame sends no trigger messages, so the tests call OnTriggerEnter and
 * OnTriggerExit themselves. A tap reaches only the frame it is passed to, so a button press is a
 * tapping frame followed by a plain frame that draws the result.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ScreenTests : EngineTest
{
    /// <summary>
    /// The centre of the 1200x800 screen, passed straight to Engine.Frame instead of being aimed at
    /// a drawn button.
    /// </summary>
    static readonly (float, float) Touch = (600, 400);

    [Fact]
    public void DiaryShowsTheSavedLevelsLineAndATouchLoadsIt()
    {
        PlayerPrefs.SetInt("Level", 5);
        Add<diary>();
        Engine.Frame();
        Assert.EndsWith("<touch>", Assert.Single(GUI.drawn).content);
        Assert.Null(Application.loadedLevel);

        Engine.Frame(tap: Touch);
        Assert.Equal("LOADING...", Assert.Single(GUI.drawn).content);
        Assert.Equal(5, Application.loadedLevel);
    }

    [Fact]
    public void DiaryEndsAtLevel10AndLoadsAnUnlistedLevelAtOnce()
    {
        PlayerPrefs.SetInt("Level", 10);
        Add<diary>();
        Engine.Frame();
        Assert.StartsWith(" Will I ever get out of this?", Assert.Single(GUI.drawn).content);
        Engine.Frame(tap: Touch);
        Assert.Equal("THE END.", Assert.Single(GUI.drawn).content);
        Assert.Equal(9, Application.loadedLevel);

        // The same diary, after Level is changed under it to 3, draws nothing and loads 3 in the
        // next frame without any tap.
        PlayerPrefs.SetInt("Level", 3);
        Engine.Frame();
        Assert.Empty(GUI.drawn);
        Assert.Equal(3, Application.loadedLevel);
    }

    [Fact]
    public void CreditsOnATouchSaveLevel7AndLoadTheirScene()
    {
        // num is set before the first frame runs; the tap saves Level 7 and loads scene num (4),
        // while the credits text stays as it was.
        Add<diary1>().num = 4;
        Engine.Frame();
        string credits = Assert.Single(GUI.drawn).content;
        Assert.StartsWith("GAME DESIGNER", credits);
        Assert.Null(Application.loadedLevel);

        Engine.Frame(tap: Touch);
        Assert.Equal(credits, Assert.Single(GUI.drawn).content);
        Assert.Equal(7, PlayerPrefs.GetInt("Level"));
        Assert.Equal(4, Application.loadedLevel);
    }

    [Fact]
    public void PauseButtonShowsUnlessPausedOrInAPuzzleAndATapPresses()
    {
        Screen.height = 900;
        Add<MenuBt>().ButtonTexture = new Texture { name = "pause" };
        Engine.Frame();
        Assert.Equal(new Rect(0, 0, 100, 100), Drawn("pause").rect);
        // MenuBt.press is static and EngineTest resets it to false, so this reads only this test's
        // tap.
        Engine.Tap("pause");
        Assert.True(MenuBt.press);

        menu.pause = true;
        Engine.Frame();
        Assert.Empty(GUI.drawn);
        menu.pause = false;
        menu.InPuz = true;
        Engine.Frame();
        Assert.Empty(GUI.drawn);
    }

    // A tap, then a frame that draws what it changed.
    static void Press(string name)
    {
        // Fails with the button's name when the previous frame drew no such button.
        Assert.True(Engine.Tap(name), name);
        Engine.Frame();
    }

    [Fact]
    public void PictureViewerOpensZoomsPansAndCloses()
    {
        puzzle viewer = Add<puzzle>();
        viewer.Enter = new Texture { name = "enter" };
        viewer.backgroundPic = new Texture { name = "picture" };
        viewer.OnTriggerEnter(Player());
        Engine.Frame();
        Assert.Equal(new Rect(480, 320, 200, 200), Drawn("enter").rect);

        Press("enter");
        Assert.True(menu.pause && menu.InPuz);
        // 1200 / 3.5 is about 342.9, so the unzoomed picture is 600x800 and starts a little right
        // of the left edge.
        Assert.Equal(new Rect(1200 / 3.5f, 0, 600, 800), Drawn("picture").rect);
        Press("plus");
        Press("up");
        Press("right");
        // One plus alone gives (0, -200, 1200, 1200), as the reopened viewer below shows, so up
        // and right together moved the picture by -50 in x and +50 in y.
        Assert.Equal(new Rect(-50, -150, 1200, 1200), Drawn("picture").rect);

        // The frame that taps back still leaves pause set; the plain frame after it clears both
        // pause and InPuz.
        Assert.True(Engine.Tap("back"));
        Assert.True(menu.pause);
        Engine.Frame();
        Assert.False(menu.pause || menu.InPuz);
        Engine.Frame();
        Press("enter");
        Press("plus");
        Assert.Equal(new Rect(0, -200, 1200, 1200), Drawn("picture").rect);
    }

    [Fact]
    public void PictureZoomStaysWithin0To3AndPansOnlyAbove0()
    {
        puzzle viewer = Add<puzzle>();
        viewer.OnTriggerEnter(Player());
        Engine.Frame();
        // No Enter texture was set, so the enter button was drawn with a null name, and Tap(null)
        // finds it.
        Press(null);
        for (int i = 0; i < 4; i++)
            Press("plus");
        // backgroundPic is unset too, so the picture is read as the first thing drawn and not
        // looked up by name.
        Assert.Equal(new Rect(-90, -300, 1800, 1600), GUI.drawn[0].rect);
        Assert.NotNull(Drawn("left"));
        for (int i = 0; i < 4; i++)
            Press("neg");
        Assert.Equal(new Rect(1200 / 3.5f, 0, 600, 800), GUI.drawn[0].rect);
        Assert.Null(Drawn("left"));
    }

    static puzzle1 OpenKeypad()
    {
        puzzle1 pad = Add<AudioSource>().gameObject.AddComponent<puzzle1>();
        pad.Enter = new Texture { name = "enter" };
        pad.OnTriggerEnter(Player());
        Engine.Frame();
        Press("enter");
        return pad;
    }

    [Fact]
    public void KeypadCodeOf70SavesLevel2AndLoadsScene8()
    {
        puzzle1 pad = OpenKeypad();
        Assert.True(menu.pause);
        foreach (string key in new[] { "1", "Z", "3", "6", "8", "B", "eight" })
            Press(key);
        Assert.Null(Drawn("eight"));
        Press("ent");
        Assert.Equal(2, PlayerPrefs.GetInt("Level"));
        Assert.Equal(8, Application.loadedLevel);
        Assert.Equal(8, pad.audio.played.Count);
    }

    [Fact]
    public void KeypadClosesAndClearsOnAWrongCodeOrAfterNinePressesUnchecked()
    {
        puzzle1 pad = OpenKeypad();
        Press("9");
        Press("ent");
        Assert.False(pad.ok);
        Assert.Equal(0, pad.count);

        Engine.Frame();
        Press("enter");
        foreach (string key in new[] { "9", "9", "9", "9", "9", "9", "7", "5" })
            Press(key);
        // The ninth press: ok reads true in its own frame, and the next frame clears ok and count
        // without loading any scene.
        Assert.True(Engine.Tap("4"));
        Assert.True(pad.ok);
        Engine.Frame();
        Assert.False(pad.ok);
        Assert.Equal(0, pad.count);
        Assert.Null(Application.loadedLevel);
    }

    [Fact]
    public void KeypadEnterShowsOnlyToThePlayerWhenNotPaused()
    {
        puzzle1 pad = Add<AudioSource>().gameObject.AddComponent<puzzle1>();
        pad.OnTriggerEnter(Add<Collider>());
        Engine.Frame();
        Assert.Empty(GUI.drawn);
        Collider player = Player();
        pad.OnTriggerEnter(player);
        menu.pause = true;
        // Called outside Engine.Frame with pause set, OnGUI adds nothing; the full frame after it
        // begins with pause still set, and it draws one thing.
        pad.OnGUI();
        Assert.Empty(GUI.drawn);
        Engine.Frame();
        Assert.Single(GUI.drawn);
        pad.OnTriggerExit(player);
        Engine.Frame();
        Assert.Empty(GUI.drawn);
    }

    [Fact]
    public void GameOverLoadsLevel7After3Seconds()
    {
        game_over over = Add<game_over>();
        over.frame = new Texture { name = "over" };
        for (int i = 0; i < 3; i++)
        {
            // Each 1-second frame is followed by an extra OnGUI in layout mode. After three frames
            // Time.time is 3 and nothing is loaded, and the 0.01-second frame at 3.01 loads scene
            // 7.
            Engine.Frame(1);
            LayoutPass(over.OnGUI);
        }
        Assert.Equal(new Rect(0, 0, 1200, 800), Drawn("over").rect);
        Assert.Null(Application.loadedLevel);
        Engine.Frame(0.01f);
        Assert.Equal(7, Application.loadedLevel);
    }

    [Fact]
    public void DyingEffectDrawsTheSetOfTheDistanceAndEndsTheSceneUnder2()
    {
        GUITexture fade = Add<GUITexture>();
        dying_efect effect = fade.gameObject.AddComponent<dying_efect>();
        effect.sceneFadeInOut = fade.gameObject.AddComponent<SceneFadeInOut>();
        effect.frames1 = Frames("a", 4);
        effect.frames2 = Frames("b", 3);
        effect.frames3 = Frames("c", 5);
        Transform player = Player().transform;
        // Frame adds its default 0.02, so the scripts run at Time.time 2.30, with the player on
        // the z axis at this distance from the effect's object at the origin.
        foreach (var (distance, drawn) in new[] { (17f, "a2"), (12f, "b0"), (5f, "c3"), (2.5f, null), (25f, null) })
        {
            player.position = new Vector3(0, 0, distance);
            Time.time = 2.28f;
            Engine.Frame();
            Assert.Equal(drawn, GUI.drawn.SingleOrDefault()?.content);
        }
        Assert.Null(Application.loadedLevel);

        // (1, 0, 1) is about 1.41 from the origin, which is under 2. Then 0.1-second frames run,
        // each with a layout pass, until a scene loads or 40 frames have passed.
        player.position = new Vector3(1, 0, 1);
        int frames = 0;
        for (; frames < 40 && Application.loadedLevel == null; frames++)
        {
            Engine.Frame(0.1f);
            LayoutPass(effect.OnGUI);
        }
        Assert.Equal(11, Application.loadedLevel);
        Assert.Equal(19, frames); // as many as with no layout pass: one fade step a frame
        Assert.True(fade.enabled && fade.color.a >= 0.95f);
    }

    [Fact]
    public void FadeCoversTheScreenAndClearsAsTheSceneStarts()
    {
        GUITexture fade = Add<GUITexture>();
        fade.color = Color.black;
        fade.gameObject.AddComponent<SceneFadeInOut>();
        // This is checked before any frame, so the full-screen inset is set when the component is
        // added.
        Assert.Equal(new Rect(0, 0, 1200, 800), fade.pixelInset);
        Engine.Frame(0.1f);
        Assert.Equal(0.85f, fade.color.a, 5);
        for (int i = 0; i < 17; i++)
            Engine.Frame(0.1f);
        Assert.True(fade.enabled);
        Engine.Frame(0.1f);
        Assert.False(fade.enabled);
        Assert.Equal(Color.clear, fade.color);
    }
}

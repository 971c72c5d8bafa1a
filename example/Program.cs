// The start: plays the engine's part for the main menu on the stand-in in stubs/. A 1200x800
// screen, one object with an AudioSource and MainMenu, then one frame per command-line word: a
// number sets the saved Level first; a button's style name taps the centre of that button as the
// frame before drew it. After each frame it prints what the engine kept.
using System;
using UnityEngine;

Screen.width = 1200;
Screen.height = 800;
var menuObject = new GameObject("main menu");
AudioSource source = menuObject.AddComponent<AudioSource>();
MainMenu mainMenu = menuObject.AddComponent<MainMenu>();
mainMenu.customSkin = new GUISkin { name = "blank skin" };
mainMenu.sond = new AudioClip { name = "blank click" };
Engine.Frame();
foreach (string word in args)
{
    if (int.TryParse(word, out int level))
    {
        PlayerPrefs.SetInt("Level", level);
        Engine.Frame();
        Console.WriteLine($"Level {level} saved");
    }
    else
        Console.WriteLine(Engine.Tap(word) ? $"tapped {word}" : $"{word}: no such button on the screen");
    string sound = source.played.Count == 0 ? "none" : $"{source.played[^1]?.name} x{source.played.Count}";
    Console.WriteLine($"  scene loaded: {Application.loadedLevel?.ToString() ?? "none"}; page opened: {Application.openedURL ?? "none"}; "
        + $"quit: {(Application.quit ? "yes" : "no")}; sound played: {sound}; saved Level: {PlayerPrefs.GetInt("Level")}");
}

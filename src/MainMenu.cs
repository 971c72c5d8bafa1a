/*
 * Draws the title screen as one full-screen window of image-styled buttons sized from the screen.
 * The saved "Level" decides whether continue and rating buttons appear. Starting a new game resets
 * the saved progress keys. Each scene-changing button plays sond first.
 */
using System;
using UnityEngine;

[Serializable]
public class MainMenu : MonoBehaviour
{
    private int y;
    private int x;
    public AudioClip sond;
    public GUISkin customSkin;
    private Rect r_window;
    private Rect r_start;
    private Rect r_guide;
    private Rect r_continue;
    private Rect r_rate;
    private Rect r_quit;
    public MainMenu()
    {
        this.y = Screen.height;
        this.x = Screen.width;
        this.r_window = new Rect(0, 0, this.x, this.y);
        // Sizes come from the screen at construction. On 1200x800, r_start is (60, 228.6, 400,
        // 160), because the width division is integer and the height division is float.
        this.r_start = new Rect(this.x / 20, this.y / 3.5F, this.x / 3, this.y / 5);
        this.r_guide = new Rect(this.x / 20, this.y / 2.2F, this.x / 3, this.y / 5);
        this.r_continue = new Rect(this.x / 20, this.y / 15, this.x / 3, this.y / 5);
        this.r_rate = new Rect(this.x / 10, this.y / 1.6F, this.x / 4, this.y / 5);
        this.r_quit = new Rect(this.x / 10, this.y / 1.3F, this.x / 4, this.y / 5);
    }

    public virtual void OnGUI()
    {
        GUI.skin = this.customSkin;
        // Each OnGUI pass draws window 0 through DoMyWindow and keeps the returned rect for the
        // next pass.
        this.r_window = GUI.Window(0, this.r_window, id => this.DoMyWindow(), string.Empty);
    }

    public virtual void DoMyWindow()
    {
        // Continue loads the scene whose build index is the saved Level, so it is shown only past
        // level 1; a fresh save reads 0 and hides it.
        if (PlayerPrefs.GetInt("Level") > 1)
        {
            if (GUI.Button(this.r_continue, string.Empty, GUI.skin.GetStyle("continue")))
            {
                audio.clip = this.sond;
                audio.Play();
                Application.LoadLevel(PlayerPrefs.GetInt("Level"));
            }
        }
        if (GUI.Button(this.r_start, string.Empty, GUI.skin.GetStyle("start")))
        {
            audio.clip = this.sond;
            audio.Play();
            // A new game writes Level 1 and diary 1 and zeroes the other keys, including "item",
            // which EquibItem compares at start.
            PlayerPrefs.SetInt("Level", 1);
            PlayerPrefs.SetInt("diary", 1);
            PlayerPrefs.SetInt("flash", 0);
            PlayerPrefs.SetInt("key1", 0);
            PlayerPrefs.SetInt("redKey", 0);
            PlayerPrefs.SetInt("blueKey", 0);
            PlayerPrefs.SetInt("item", 0);
            PlayerPrefs.SetInt("puzzle", 0);
            // Loads build index 8, not the Level value just saved.
            Application.LoadLevel(8);
        }
        if (GUI.Button(this.r_quit, string.Empty, GUI.skin.GetStyle("quit")))
        {
            audio.clip = this.sond;
            audio.Play();
            Application.Quit();
        }
        // The rating button follows the same Level rule as continue.
        if (PlayerPrefs.GetInt("Level") > 1)
        {
            if (GUI.Button(this.r_rate, string.Empty, GUI.skin.GetStyle("rate")))
                Application.OpenURL("https://play.google.com/store/apps/details?id=com.Company.Lost_In_Nightmare&hl=en");
        }
        if (GUI.Button(this.r_guide, string.Empty, GUI.skin.GetStyle("guide")))
            Application.OpenURL("https://play.google.com/store/apps/details?id=com.rentanix.guide");
    }
    public virtual void Main()
    {
    }
}

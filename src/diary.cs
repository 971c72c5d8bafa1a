/*
 * Shows a full-screen narration screen between levels, chosen by the saved "Level". Levels 1, 2, 5
 * and 7 each have their own line and load the scene whose build index equals Level once the screen
 * is touched. Level 10 shows a closing line and loads scene 9 on touch. Any other value loads its
 * scene at once with no text.
 */
using System;
using UnityEngine;

[Serializable]
public class diary : MonoBehaviour
{
    public GUISkin customSkin;
    private int y;
    private int x;
    private Rect r_window;
    public diary()
    {
        this.y = Screen.height;
        this.x = Screen.width;
        this.r_window = new Rect(0, 0, this.x, this.y);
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
        // Read once per pass; a missing key gives 0, which falls to the last branch and loads
        // scene 0 straight away.
        int lvl = PlayerPrefs.GetInt("Level");
        if (lvl == 1)
        {
            // Any touch counts, and the check runs on every GUI event, so the LOADING label is
            // drawn in the same pass that starts the load.
            if (Input.touchCount > 0)
            {
                GUI.Label(new Rect(0, 0, this.x, this.y), "LOADING...");
                Application.LoadLevel(PlayerPrefs.GetInt("Level"));
            }
            else
            {
                // The line breaks push the touch prompt four lines below the narration in the
                // full-screen label.
                GUI.Label(
                    new Rect(0, 0, this.x, this.y), 
                    "I wake up to find myself in some kind of school... \n\n\n\n <touch>");
            }
        }
        else if (lvl == 2)
        {
            if (Input.touchCount > 0)
            {
                GUI.Label(new Rect(0, 0, this.x, this.y), "LOADING...");
                Application.LoadLevel(PlayerPrefs.GetInt("Level"));
            }
            else
            {
                GUI.Label(
                    new Rect(0, 0, this.x, this.y), 
                    "There is something wrong with this school... it's getting darker.... \n\n\n\n <touch>");
            }
        }
        else if (lvl == 5)
        {
            if (Input.touchCount > 0)
            {
                GUI.Label(new Rect(0, 0, this.x, this.y), "LOADING...");
                Application.LoadLevel(PlayerPrefs.GetInt("Level"));
            }
            else
            {
                GUI.Label(
                    new Rect(0, 0, this.x, this.y), 
                    "I need to get out of here..... no matter what! \n\n\n\n <touch>");
            }
        }
        else if (lvl == 7)
        {
            if (Input.touchCount > 0)
            {
                GUI.Label(new Rect(0, 0, this.x, this.y), "LOADING...");
                Application.LoadLevel(PlayerPrefs.GetInt("Level"));
            }
            else
            {
                GUI.Label(
                    new Rect(0, 0, this.x, this.y), 
                    "Where am I? ....Is this a dream, or maybe a nightmare! \n\n\n\n <touch>");
            }
        }
        else if (lvl == 10)
        {
            if (Input.touchCount > 0)
            {
                // Level 10 is the only branch that loads a fixed scene instead of its own index.
                GUI.Label(new Rect(0, 0, this.x, this.y), "THE END.");
                Application.LoadLevel(9);
            }
            else
            {
                GUI.Label(new Rect(0, 0, this.x, this.y), " Will I ever get out of this? \n\n\n\n <touch>");
            }
        }
        else
            Application.LoadLevel(PlayerPrefs.GetInt("Level"));
    }

    public virtual void Main()
    {
    }
}

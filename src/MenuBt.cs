/*
 * Draws a textured menu button only while the static menu.pause and menu.InPuz flags are both
 * false. A click only sets the static press flag for other code to read.
 */
using System;
using UnityEngine;

[Serializable]
public class MenuBt : MonoBehaviour
{
    private int y;
    private int x;
    public Texture ButtonTexture;
    public GUISkin customSkin;
    [NonSerialized]
    public static bool press;
    public MenuBt()
    {
        this.y = Screen.height;
        this.x = Screen.width;
    }

    // Use this for initialization
	public virtual void Start ()
	{
	}

	public virtual void OnGUI()
    {
        GUI.skin = this.customSkin;
        if (!menu.pause)
        {
            if (!menu.InPuz)
            {
                // Top-left corner, a twelfth of the screen wide and a ninth tall by integer
                // division: on 1200x800 it is 100 by 88.
                if (GUI.Button(new Rect(0, 0, this.x / 12, this.y / 9), this.ButtonTexture))
                {
                    press = true;
                }
            }
        }
    }

    static MenuBt()
    {
    }

    public virtual void Main()
    {
    }
}

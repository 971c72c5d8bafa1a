/*
 * Shows a zoomable picture viewer in a full-screen window while the player stands in this object's
 * trigger volume. The trigger callbacks set a flag that makes OnGUI draw an enter button. Pressing
 * that button opens the window, and OnGUI then calls DoMyWindow every frame to draw the picture
 * and the zoom, pan and back buttons. While the window is open, the shared menu.InPuz and
 * menu.pause flags are held true.
 */
using System;
using UnityEngine;

[Serializable]
public class puzzle : MonoBehaviour
{
	/// <summary>
	/// True only while a collider tagged "Player" is inside the trigger, as set by OnTriggerEnter
	/// and OnTriggerExit.
	/// </summary>
	private bool puz;

	public Texture Enter;

	/// <summary>
	/// True while the viewer window is open; the back button clears it.
	/// </summary>
	public bool ok;

	private int x;

	private int y;

	public Texture backgroundPic;

	public GUISkin customSkin;

	private Rect r_window;

	private Rect r_up;

	private Rect r_down;

	private Rect r_right;

	private Rect r_left;

	private Rect r_plus;

	private Rect r_neg;

	private Rect r_back;

	public int posX;

	public int posY;

	private int zoom;

	/// <summary>
	/// Layout is fixed from the screen size when the object is constructed; at 1920x1080, r_up is
	/// (240, 540) with size 320x180.
	/// </summary>
	public puzzle()
	{
		x = Screen.width;
		y = Screen.height;
		r_window = new Rect(0f, 0f, x, y);
		r_up = new Rect(x / 8, y / 2, x / 6, y / 6);
		r_down = new Rect(x / 8, y / 1.2f, x / 6, y / 6);
		r_right = new Rect(x / 4, y / 1.5f, x / 6, y / 6);
		r_left = new Rect(0f, y / 1.5f, x / 6, y / 6);
		r_plus = new Rect(x / 1.15f, y / 6, x / 10, y / 5);
		r_neg = new Rect(x / 1.15f, y / 2.5f, x / 10, y / 5);
		r_back = new Rect(x / 1.15f, y / 1.2f, x / 10, y / 5);
	}

	public virtual void Start()
	{
		posX = 0;
		// Starts the view shifted up by a quarter screen, e.g. -270 at a height of 1080.
		posY = -y / 4;
	}

	public virtual void OnGUI()
	{
		GUI.skin = customSkin;
		if (menu.pause == false && puz)
		{
			if (GUI.Button(new Rect(x / 2.5f, y / 2.5f, x / 6, y / 4), Enter))
			{
				ok = true;
				// Every entry resets the pan and the zoom.
				posX = 0;
				posY = -y / 4;
				zoom = 0;
			}
		}
		if (ok)
		{
			// The menu flags are rewritten on every GUI pass, so clearing ok releases them on the
			// next frame.
			r_window = GUI.Window(0, r_window, windowID => DoMyWindow(), string.Empty);
			menu.InPuz = true;
			menu.pause = true;
		}
		else
		{
			menu.InPuz = false;
			menu.pause = false;
		}
	}

	public virtual void DoMyWindow()
	{
		// At zoom 0 the picture is half the screen width and is offset from the left edge; zooms 1
		// to 3 enlarge it and place it at the pan offset.
		if (zoom == 1)
		{
			GUI.DrawTexture(new Rect(posX, posY, x, y * 1.5f), backgroundPic);
		}
		else if (zoom == 2)
		{
			GUI.DrawTexture(new Rect(posX - 30, posY - 50, x * 1.1f, y * 1.7f), backgroundPic);
		}
		else if (zoom == 3)
		{
			GUI.DrawTexture(new Rect(posX - 90, posY - 100, x * 1.5f, y * 2), backgroundPic);
		}
		else
		{
			GUI.DrawTexture(new Rect(x / 3.5f, 0f, x / 2, y), backgroundPic);
		}
		// Panning is offered only when zoomed. Each press shifts the picture by 50 pixels opposite
		// to the arrow, so "up" moves the picture down to reveal its top.
		if (zoom > 0)
		{
			if (GUI.Button(r_up, string.Empty, GUI.skin.GetStyle("up")))
			{
				posY += 50;
			}
			if (GUI.Button(r_down, string.Empty, GUI.skin.GetStyle("down")))
			{
				posY -= 50;
			}
			if (GUI.Button(r_right, string.Empty, GUI.skin.GetStyle("right")))
			{
				posX -= 50;
			}
			if (GUI.Button(r_left, string.Empty, GUI.skin.GetStyle("left")))
			{
				posX += 50;
			}
		}
		// The button is evaluated first, so it is drawn even at the limit, and clicks there are
		// ignored; zoom stays within 0 to 3.
		if (GUI.Button(r_plus, string.Empty, GUI.skin.GetStyle("plus")) && zoom < 3)
		{
			zoom++;
		}
		if (GUI.Button(r_neg, string.Empty, GUI.skin.GetStyle("neg")) && zoom > 0)
		{
			zoom--;
		}
		if (GUI.Button(r_back, string.Empty, GUI.skin.GetStyle("back")))
		{
			ok = false;
		}
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "Player")
		{
			puz = true;
		}
	}

	public virtual void OnTriggerExit(Collider other)
	{
		if (other.gameObject.tag == "Player")
		{
			puz = false;
		}
	}

	public virtual void Main()
	{
	}
}

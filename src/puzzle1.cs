/*
 * Shows a nine-button keypad window when the player stands in this object's trigger and presses
 * enter. Each key press adds a fixed value to a running sum and counts the press. Some keys change
 * their style and value after being pressed. The "ent" button checks the sum: if it is exactly 70,
 * a value is saved to PlayerPrefs and another scene loads; otherwise the keypad closes and resets.
 */
using System;
using UnityEngine;

[Serializable]
public class puzzle1 : MonoBehaviour
{
	/// <summary>
	/// Written on every GUI pass, true while the keypad is open.
	/// </summary>
	[NonSerialized]
	public static bool InPuz;

	private int y;

	private int x;

	private bool puz;

	/// <summary>
	/// These flags change which style and value keys 2, 8 and enter use; OnGUI clears them whenever
	/// the window is closed.
	/// </summary>
	private bool z;

	private bool b;

	private bool eight;

	public bool ok;

	public Texture Enter;

	/// <summary>
	/// Running sum of the values of the pressed keys, and the number of key presses so far.
	/// </summary>
	private int secret;

	public int count;

	public GUISkin customSkin;

	private Rect r_window;

	private Rect r_1;

	private Rect r_2;

	private Rect r_3;

	private Rect r_4;

	private Rect r_5;

	private Rect r_6;

	private Rect r_7;

	private Rect r_8;

	private Rect r_9;

	private Rect r_ent;

	/// <summary>
	/// The three columns are placed at x/3.2, x/2.2 and x/1.7, with keys 7 to 9 in the top row and
	/// keys 1 to 3 in the bottom row, and enter below the grid.
	/// </summary>
	public puzzle1()
	{
		y = Screen.height;
		x = Screen.width;
		r_window = new Rect(0f, 0f, x, y);
		r_1 = new Rect(x / 3.2f, y / 2.5f, x / 10, y / 5);
		r_2 = new Rect(x / 2.2f, y / 2.5f, x / 10, y / 5);
		r_3 = new Rect(x / 1.7f, y / 2.5f, x / 10, y / 5);
		r_4 = new Rect(x / 3.2f, y / 5, x / 10, y / 5);
		r_5 = new Rect(x / 2.2f, y / 5, x / 10, y / 5);
		r_6 = new Rect(x / 1.7f, y / 5, x / 10, y / 5);
		r_7 = new Rect(x / 3.2f, 0f, x / 10, y / 5);
		r_8 = new Rect(x / 2.2f, 0f, x / 10, y / 5);
		r_9 = new Rect(x / 1.7f, 0f, x / 10, y / 5);
		r_ent = new Rect(x / 2.5f, y / 1.6f, x / 5, y / 5);
	}

	public virtual void Start()
	{
		InPuz = false;
		z = false;
		b = false;
		eight = false;
	}

	public virtual void OnGUI()
	{
		GUI.skin = customSkin;
		if (menu.pause == false && puz)
		{
			if (GUI.Button(new Rect(x / 2.5f, y / 2.5f, x / 6, y / 4), Enter))
			{
				ok = true;
			}
		}
		if (ok)
		{
			r_window = GUI.Window(0, r_window, windowID => DoMyWindow(), string.Empty);
			InPuz = true;
			menu.pause = true;
		}
		else
		{
			InPuz = false;
			menu.pause = false;
			z = false;
			b = false;
			eight = false;
		}
	}

	public virtual void DoMyWindow()
	{
		// Up to nine presses are accepted. Once count reaches 9, the next frame closes the keypad
		// and zeroes the sum.
		if (count <= 8)
		{
			if (GUI.Button(r_1, string.Empty, GUI.skin.GetStyle("1")))
			{
				secret += 10;
				count++;
				// After key 1 is pressed, key 2 shows the "Z" style and is worth 10 instead of 2.
				z = true;
				audio.Play();
			}
			if (z)
			{
				if (GUI.Button(r_2, string.Empty, GUI.skin.GetStyle("Z")))
				{
					secret += 10;
					count++;
					audio.Play();
				}
			}
			else if (GUI.Button(r_2, string.Empty, GUI.skin.GetStyle("2")))
			{
				secret += 2;
				count++;
				audio.Play();
			}
			if (GUI.Button(r_3, string.Empty, GUI.skin.GetStyle("3")))
			{
				secret += 10;
				count++;
				audio.Play();
			}
			if (GUI.Button(r_4, string.Empty, GUI.skin.GetStyle("4")))
			{
				secret += 4;
				count++;
				audio.Play();
			}
			if (GUI.Button(r_5, string.Empty, GUI.skin.GetStyle("5")))
			{
				secret += 5;
				count++;
				audio.Play();
			}
			if (GUI.Button(r_6, string.Empty, GUI.skin.GetStyle("6")))
			{
				secret += 10;
				count++;
				audio.Play();
			}
			if (GUI.Button(r_7, string.Empty, GUI.skin.GetStyle("7")))
			{
				secret += 7;
				count++;
				audio.Play();
			}
			// The first press of "8" adds 10 and sets b. From then on, the key shows "B", and each
			// press adds 10 and sets eight, which swaps enter for an "eight" button worth 10 that
			// clears itself.
			if (b)
			{
				if (GUI.Button(r_8, string.Empty, GUI.skin.GetStyle("B")))
				{
					secret += 10;
					eight = true;
					count++;
					audio.Play();
				}
			}
			else if (GUI.Button(r_8, string.Empty, GUI.skin.GetStyle("8")))
			{
				b = true;
				secret += 10;
				count++;
				audio.Play();
			}
			if (GUI.Button(r_9, string.Empty, GUI.skin.GetStyle("9")))
			{
				secret += 9;
				count++;
				audio.Play();
			}
			if (eight)
			{
				if (GUI.Button(r_ent, string.Empty, GUI.skin.GetStyle("eight")))
				{
					secret += 10;
					count++;
					eight = false;
					audio.Play();
				}
			}
			else if (GUI.Button(r_ent, string.Empty, GUI.skin.GetStyle("ent")))
			{
				audio.Play();
				// For example, seven presses of keys worth 10 give 70, as does pressing 7 (7), 9
				// (9), 4 (4), 5 (5), 3 (10), 6 (10), 8 (10) and then 2 after 1, but that is nine
				// presses with 1 itself adding 10, which already reaches 75.
				if (secret == 70)
				{
					PlayerPrefs.SetInt("Level", 2);
					Application.LoadLevel(8);
				}
				else
				{
					// A wrong sum closes the keypad and clears the sum and the count.
					ok = false;
					secret = 0;
					count = 0;
				}
			}
		}
		else
		{
			ok = false;
			count = 0;
			secret = 0;
		}
	}

	/// <summary>
	/// Only colliders tagged "Player" enable the enter button.
	/// </summary>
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

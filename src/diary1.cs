/*
 * Shows a full-screen credits label until the screen is touched. A touch sets the saved Level to 7
 * and loads the scene whose index is num, set in the Inspector.
 */
using System;
using UnityEngine;

[Serializable]
public class diary1 : MonoBehaviour
{
	public GUISkin customSkin;
	private int y;
	private int x;
	public int num;
	private Rect r_window;
	public diary1()
	{
		this.y = Screen.height;
		this.x = Screen.width;
		this.r_window = new Rect(0, 0, this.x, this.y);
	}
	public virtual void OnGUI()
	{
		GUI.skin = this.customSkin;
		this.r_window = GUI.Window(0, this.r_window, id => this.DoMyWindow(), string.Empty);
	}
	public virtual void DoMyWindow()
	{
		if (Input.touchCount > 0)
		{
			// The credits are drawn in the touch pass too, so they stay on screen while the load
			// begins.
			GUI.Label(
				new Rect(0, 0, this.x, this.y), 
				"GAME DESIGNER : Sam Carter \n TESTER : Lee Morgan \n Thanks To \n My family and friends who helped me to finish this game\n special thanks to: \n Alex Rivers (CodeName: NightOwl) \n www.turbosquid.com and their users and \n www.freesfx.co.uk for thier free fx sounds.");
			// Writing Level 7 first means the diary screen or the title menu's continue button
			// will read level 7 after these credits.
			PlayerPrefs.SetInt("Level", 7);
			Application.LoadLevel(num);
		}
		else
		{
			GUI.Label(
				new Rect(0, 0, this.x, this.y), 
				"GAME DESIGNER : Sam Carter \n TESTER : Lee Morgan \n Thanks To \n My family and friends who helped me to finish this game\n special thanks to: \n Alex Rivers (CodeName: NightOwl) \n www.turbosquid.com and their users and \n www.freesfx.co.uk for thier free fx sounds.");
		}
	}
	public virtual void Main()
	{
	}
}

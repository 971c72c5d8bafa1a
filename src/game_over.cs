using System;
using UnityEngine;

[System.Serializable]
public class game_over : MonoBehaviour
{
	public float timer;
	
	public Texture frame;

	
	public void OnGUI()
	{
		// OnGUI runs for each GUI event; the repaint comes once a frame.
		if(Event.current.type == EventType.Repaint){
			this.timer += Time.deltaTime;
		}
		GUI.DrawTexture(new Rect(0f, 0f, Screen.width, Screen.height), this.frame);
		// Loads level 7 once timer exceeds 3 seconds.
		if(this.timer > 3){
			Application.LoadLevel(7);
		}
	}
}

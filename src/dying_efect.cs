/*
 * Overlays a looping full-screen animation whose frame set depends on the player's distance to
 * this object. Once the player is within 2 units, it runs the fade to black that ends the scene.
 */
using System;
using UnityEngine;

[System.Serializable]
public class dying_efect : MonoBehaviour
{
	public Texture[] frames1;
	
	public Texture[] frames2;
	
	public Texture[] frames3;
	
	public SceneFadeInOut sceneFadeInOut;
	
	private int framesPerSecond = 8;
	
	public bool finish;
	
	private GameObject player;
	
	public float lastDist;

	
	public void Start()
	{
		this.player = GameObject.FindWithTag("Player");
	}

	
	public void OnGUI()
	{
		float dist = (this.transform.position - this.player.transform.position).magnitude;
		int index;
		if(dist < 20 && dist > 15){
			// For example, at Time.time 2.3 with 5 frames, 18.4 % 5 = 3.4, which truncates to
			// index 3.
			index = ((int)((Time.time * this.framesPerSecond)%this.frames1.Length));
			GUI.DrawTexture(new Rect(0f, 0f, Screen.width, Screen.height), this.frames1[index]);
		}
		else{
			if(dist < 15 && dist > 10){
				index = ((int)((Time.time * this.framesPerSecond)%this.frames2.Length));
				GUI.DrawTexture(new Rect(0f, 0f, Screen.width, Screen.height), this.frames2[index]);
			}
			else{
				if(dist < 10 && dist > 3){
					index = ((int)((Time.time * this.framesPerSecond)%this.frames3.Length));
					GUI.DrawTexture(new Rect(0f, 0f, Screen.width, Screen.height), this.frames3[index]);
				}
				else{
					// Distances of 2 to 3, exact band edges such as 15, and 20 or more draw
					// nothing. EndScene runs only on Repaint, so its fade advances once per frame.
					if(dist < 2 && Event.current.type == EventType.Repaint){
						this.sceneFadeInOut.EndScene();
					}
				}
			}
		}
		this.lastDist = dist;
	}
}

/*
 * While the player stays in this trigger, the texture animates and the shared distance drops by 10
 * every 1/frequency seconds. Below 70 the animation switches to frames2.
 */
using System;
using UnityEngine;

[Serializable]
public class losing : MonoBehaviour
{
	public Texture[] frames;	// Assign your Texture Array in Inspector
	public Texture[] frames2;
	public bool attacked;
	public int framesPerSecond;
	public float frequency;
	private float lastFireTime;
	[NonSerialized]
	public static int distance = 100;
	public losing()
	{
		framesPerSecond = 10;
		frequency = 0.5F;
		lastFireTime = -1;
	}
	public virtual void Update()
	{
		if (attacked)
		{
			if (distance < 70)
			{
				int index2 = ((int)(Time.time * framesPerSecond) % frames2.Length);
				renderer.material.mainTexture = frames2[index2];
			}
			else
			{
				int index = ((int)(Time.time * framesPerSecond) % frames.Length);
				renderer.material.mainTexture = frames[index];
			}
			// With frequency 0.5 the gap is 2 s, so from 100 the fourth step brings distance to 60
			// and frames2 takes over.
			if (Time.time > lastFireTime + 1 / frequency)
			{
				distance = distance - 10;
				lastFireTime = Time.time;
			}
		}
	}
	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "Player")
		{
			attacked = true;
		}
	}
	public virtual void OnTriggerExit(Collider other)
	{
		if (other.gameObject.tag == "Player")
		{
			attacked = false;
		}
	}
	public virtual void Main()
	{
	}
}

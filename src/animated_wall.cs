/*
 * Cycles the renderer's main texture through frames at six per second until finish is set.
 */
using System;
using UnityEngine;

[Serializable]
public class animated_wall : MonoBehaviour
{
    public Texture[] frames;	// Assign your Texture Array in Inspector
    private int framesPerSecond;
    public bool finish;
    public animated_wall()
    {
        this.framesPerSecond = 6;
    }
	public virtual void Update()
	{
		if (!finish)
		{
			// Time.time*6 wraps at frames.Length; at 5.2 s that is 31.2, so with 40 frames the
			// index is 31.
			int index = (int)((Time.time * framesPerSecond) % frames.Length);
			renderer.material.mainTexture = frames[index];
			// finish needs an index above 29, reachable only with more than 30 frames.
			if (index > 29)
			{
				finish = true;
			}
		}
	}
    public virtual void Main()
    {
    }
}

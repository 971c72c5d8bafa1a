/*
 * Plays the attached audio source when an object tagged Player enters or leaves this trigger,
 * counting exits so later entries swap in sond.
 */
using System;
using UnityEngine;

[Serializable]
public class ClipTrigger : MonoBehaviour
{
    public AudioClip sond;
    public int count;
    public ClipTrigger()
    {
    }

    public virtual void OnTriggerEnter(Collider other)
    {
		if (other.gameObject.tag == "Player")
		{
			// count rises only on exit, so from the third entry on, the clip becomes sond before
			// it plays.
			if (this.count > 1)
			{
				audio.clip = this.sond;
				audio.Play();
			}
			else
				audio.Play();
		}
    }

    public virtual void OnTriggerExit(Collider other)
    {
		if (other.gameObject.tag == "Player")
		{
			this.count ++;
			audio.Play();
		}
    }
	public virtual void Main() { }
}

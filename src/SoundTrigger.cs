/*
 * Plays the attached audio source each time an object tagged Player enters or leaves this trigger.
 */
using System;
using UnityEngine;

[Serializable]
public class SoundTrigger : MonoBehaviour
{
	public SoundTrigger()
	{
	}
	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "Player")
		{
			audio.Play();
		}
	}
	public virtual void OnTriggerExit(Collider other)
	{
		if (other.gameObject.tag == "Player")
		{
			audio.Play();
		}
	}
	public virtual void Main()
	{
	}
}

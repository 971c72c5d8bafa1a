/*
 * Each frame after updates, turns this transform toward lookat, eased or at once. It then snaps
 * its position onto follow; either target may be left empty.
 */
using System;
using UnityEngine;

[Serializable]
[AddComponentMenu("Camera-Control/Smooth Look At")]
public class SmoothLookAt : MonoBehaviour
{
    public Transform lookat;
    public Transform follow;
    public float damping;
    public bool smooth;
    public SmoothLookAt()
    {
        this.damping = 6F;
        this.smooth = true;
    }

	public virtual void LateUpdate()
	{
		if (lookat)
		{
			if (smooth)
			{
				Quaternion rotation = Quaternion.LookRotation(lookat.position - transform.position);
				// Slerp moves Time.deltaTime*damping of the remaining turn per frame; at 60 fps
				// and damping 6 that is a tenth, giving an easing turn.
				transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * damping);
			}
			else
			{
				transform.LookAt(lookat);
			}
		}
		if (follow)
		{
			transform.position = follow.position;
		}
	}
    // Use this for initialization
	public virtual void Start ()
	{
		if (rigidbody)
		{
			rigidbody.freezeRotation = true;
		}
	}
	public virtual void Main() { }
}

/*
 * Bobs the object vertically above its starting local height, following a sine of an angle that
 * advances every physics step.
 */
using System;
using UnityEngine;

[System.Serializable]
public class animate : MonoBehaviour
{
	private float maxUpAndDown = 0.5f;
	
	
	private float speed = 100;
	
	
	protected float angle = -90;
	
	protected float toRadians = Mathf.Deg2Rad;
	
	protected float startHeight;

	
	public void Start()
	{
		this.startHeight = this.transform.localPosition.y;
	}

	
	public void FixedUpdate()
	{
		this.angle += this.speed * Time.deltaTime;
		if((this.angle > 270)){
			this.angle = (this.angle - 360);
		}
		Vector3 position = this.transform.localPosition;
		// The offset spans 0 to maxUpAndDown: sine -1 at angle -90 gives 0, and sine 1 at angle 90
		// gives 0.5.
		position.y = (this.startHeight + ((this.maxUpAndDown * (1 + Mathf.Sin((this.angle * this.toRadians)))) / 2));
		this.transform.localPosition = position;
	}
}

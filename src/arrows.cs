/*
 * Turns this object each frame toward one of three targets chosen from key state read from menu
 * and take: key1 when only the blue key is held, key2 when only the red one, and door when both
 * are held. It either slerps by damping or snaps with LookAt.
 */
using System;
using UnityEngine;

[System.Serializable]
[AddComponentMenu("Camera-Control/Smooth Look At")]
public class arrows : MonoBehaviour
{
	public Transform key1;
	
	public Transform key2;
	
	public Transform door;
	
	public int step = 1;
	
	public float damping = 6f;
	
	public bool smooth = true;
	
	
	public void LateUpdate()
	{
		// A key counts as held if its menu flag is set or the inventory value matches it. With
		// neither key held, step keeps its last value.
		if((menu.redKey || take.inventory == 45) && (menu.blueKey || take.inventory == 55)){
			this.step = 3;
		}
		else{
			if(menu.blueKey || take.inventory == 55){
				this.step = 1;
			}
			else{
				if(menu.redKey || take.inventory == 45){
					this.step = 2;
				}
			}
		}
		switch(this.step)
		{
			case 1:
				if(this.key1){
					if(this.smooth){
						Quaternion rotation = Quaternion.LookRotation(this.key1.position - this.transform.position);
						// The slerp fraction is Time.deltaTime * damping, so 0.016 * 6 ≈ 0.1
						// closes about a tenth of the remaining angle per frame.
						this.transform.rotation = Quaternion.Slerp(this.transform.rotation, rotation, Time.deltaTime * this.damping);
					}
					else{
						this.transform.LookAt(this.key1);
					}
				}
				break;
			case 2:
				if(this.key2){
					if(this.smooth){
						// Smoothly rotates towards target.
						Quaternion rotation2 = Quaternion.LookRotation(this.key2.position - this.transform.position);
						this.transform.rotation = Quaternion.Slerp(this.transform.rotation, rotation2, Time.deltaTime * this.damping);
					}
					else{
						this.transform.LookAt(this.key2);
					}
				}
				break;
			case 3:
				if(this.door){
					if(this.smooth){
						// Smoothly rotates towards target.
						Quaternion rotation3 = Quaternion.LookRotation(this.door.position - this.transform.position);
						this.transform.rotation = Quaternion.Slerp(this.transform.rotation, rotation3, Time.deltaTime * this.damping);
					}
					else{
						this.transform.LookAt(this.door);
					}
				}
				break;
		}
	}
}

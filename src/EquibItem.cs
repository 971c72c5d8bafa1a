/*
 * Shows this object at start only when the saved "item" value equals showItem; a missing key reads
 * 0.
 */
using System;
using UnityEngine;

[Serializable]
public class EquibItem : MonoBehaviour
{
    public int showItem;

    public EquibItem() { }
    // Use this for initialization
	public virtual void Start ()
	{
	    if (PlayerPrefs.GetInt("item") == showItem)
	    {
	        gameObject.SetActive(true);
	    }
        else
	    {
	        gameObject.SetActive(false);
	    }
	}
    public virtual void Main() { }
}

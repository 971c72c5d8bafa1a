using System;
using UnityEngine;

// The item the player holds: 45 is the red key, 55 the blue one.
[Serializable]
public class take : MonoBehaviour
{
    [NonSerialized]
    public static int inventory;
}

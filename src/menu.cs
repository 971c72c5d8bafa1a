using System;
using UnityEngine;

// The game's shared state of the menu and of the keys found, read by the other scripts.
[Serializable]
public class menu : MonoBehaviour
{
    [NonSerialized]
    public static bool pause;
    [NonSerialized]
    public static bool InPuz;
    [NonSerialized]
    public static bool redKey;
    [NonSerialized]
    public static bool blueKey;
}

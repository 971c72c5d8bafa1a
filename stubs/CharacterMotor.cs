// Stand-in for the engine's standard-asset character motor: it only keeps what it is handed.
using UnityEngine;

public class CharacterMotor : MonoBehaviour
{
    public Vector3 inputMoveDirection;
    public bool inputJump;
}

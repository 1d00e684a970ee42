using UnityEngine;

/// <summary>
/// Holds only the target and offset; no movement is applied here.
/// </summary>
public class CameraFollow : MonoBehaviour
{
    public Transform target;  // The object to follow
    public Vector3 offset;    // The offset from the target's position
}

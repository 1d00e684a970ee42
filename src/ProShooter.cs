using UnityEngine;

/// <summary>
/// Holds only settings; no shooting is done in this class.
/// </summary>
public class ProShooter : MonoBehaviour
{
    public GameObject projectilePrefab; // The projectile to shoot
    public float shootInterval = 2.0f;  // Time between each shot
}

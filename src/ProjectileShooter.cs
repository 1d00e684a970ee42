using UnityEngine;

public class ProjectileShooter : MonoBehaviour
{
    public GameObject Projectile;
    public float shotInterval = 0.5f;
    public float projectileZPosition = 0.5f;
    public AudioSource soundEffectAudioSource;
    /// <summary>
    /// Only fields are declared here; nothing in this class reads them.
    /// </summary>
    public AudioClip[] soundEffects; // An array to hold the three sound effect clips
}

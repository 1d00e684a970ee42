using UnityEngine;

public class ProjectilePooler : MonoBehaviour
{
    public GameObject projectilePrefab; // Your projectile prefab
    public int poolSize = 10;           // Number of projectiles you want to have in pool

    public GameObject GetPooledProjectile()
    {
        // A new instance is created on every call, spawned at this object's pose with no parent;
        // poolSize is not read here.
        return Instantiate(projectilePrefab, transform.position, transform.rotation, null);
    }

    public void ReturnProjectileToPool(GameObject returnedProjectile)
    {
        // The projectile is destroyed, not reused.
        Destroy(returnedProjectile);
    }
}

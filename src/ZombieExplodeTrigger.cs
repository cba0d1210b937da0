using UnityEngine;

public class ZombieExplodeTrigger : MonoBehaviour {
    public GameObject CubeExplosionBig;
    private bool insideTrigger = false;

    void OnTriggerEnter(Collider other)
    {
        // Only Player-tagged colliders trigger the explosion.
        if (other.tag == "Player")
        {
            insideTrigger = true;
            CubeExplosionBig.SetActive(true);
            // Destroying this object destroys its children too, so the explosion object must live
            // outside this hierarchy.
            Destroy(this.gameObject);
        }
    }
}

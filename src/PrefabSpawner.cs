/*
 * Spawns a randomly chosen LAVA1 prefab at this object's position whenever Timess exceeds Delayer,
 * and requests this object's destruction after destroytime.
 */
using UnityEngine;
public class PrefabSpawner : MonoBehaviour
{
    public GameObject[] LAVA1;
    public float destroytime;
    public float Delayer;
    public float Timess;

    void Start()
    {
        
    }
    void FixedUpdate()
    {
        Timess += Time.deltaTime;
        if (Timess > Delayer)
        {
            // Rotating up onto up yields the identity rotation.
            Quaternion spawnRotation = Quaternion.FromToRotation(Vector3.up, Vector3.up);
            // The integer Range excludes its maximum, so any LAVA1 index can be picked.
            Instantiate(LAVA1[UnityEngine.Random.Range(0, LAVA1.Length)], transform.position,spawnRotation);
            Timess = 0;
        }
        Destroy(gameObject, destroytime);
    }
}

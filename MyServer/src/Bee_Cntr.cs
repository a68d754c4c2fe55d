/*
 * Every 0.05 seconds, starting 0.05 seconds after Awake, shifts the object vertically by a random
 * step between -0.1 and 0.1 units.
 */
using UnityEngine;

public class Bee_Cntr : MonoBehaviour {
    Vector3 OriginPosition;
    private void Awake()
    {
        InvokeRepeating("Move", 0.05f, 0.05f);
    }

    void Move()
    {
        transform.position = transform.position + new Vector3(0, Random.RandomRange(-0.1f, 0.1f), 0);
    }
}

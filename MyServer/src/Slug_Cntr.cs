/*
 * Every 0.1 seconds, starting 0.1 seconds after Awake, moves the object 0.01 units to the left
 * along x.
 */
using UnityEngine;

public class Slug_Cntr : MonoBehaviour {
	public Slug_Cntr(){}
	void Awake () {
        InvokeRepeating("Move", 0.1f, 0.1f);
	}

    void Move()
    {
        transform.position = transform.position + new Vector3(-0.01f, 0, 0);
    }
}

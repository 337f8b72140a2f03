/*
 * Spins this object about its negative Z axis at speed degrees per second.
 */
using UnityEngine;

public class HeliBlades : MonoBehaviour 
{
	public float speed = 1000f;          

    void Start ()
    {
 
    }

    void Update () 
	{
		transform.Rotate (Vector3.back * Time.deltaTime * speed);
    }
}

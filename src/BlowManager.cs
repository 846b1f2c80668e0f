/*
 * Keeps the last awakened instance in a static field, so other scripts can spawn a copy of the
 * explosion prefab at a given position and rotation.
 */
using UnityEngine;

public class BlowManager : MonoBehaviour {
	public static BlowManager instance;
	public ParticleSystem explosion;

	void Awake () { instance = this; }
	public void Blow(Vector3 position, Quaternion rotation){ Instantiate(explosion, position, rotation); }
}

/*
 * Spawns a copy of the given bubble prefab at a position, facing no rotation, and sets its text.
 * The last awakened instance is reached through the static field.
 */
using UnityEngine;

public class BubleTextManager : MonoBehaviour {
	public static BubleTextManager local;

	void Awake () { local = this; }
	public void CreateText(Vector3 position, string text, BubleText prefab){ Instantiate(prefab, position, Quaternion.identity).text = text; }
}

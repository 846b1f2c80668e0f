/*
 * Gives ships a fixed-speed forward movement through a Rigidbody and a gradual turn toward a
 * direction.
 */
using UnityEngine;

public class ShipController : MonoBehaviour {
	public Rigidbody rigBody;
	public float speed = 10;

	public void MoveShip(Rigidbody body){
		// Each call advances by speed times the step, so 10 × 0.02 moves the ship 0.2 units.
		body.MovePosition(transform.position + transform.forward * speed * Time.fixedDeltaTime);
	}

	public void RotateShip(Vector3 direction){
		// Adds the direction, scaled by the step, to the current heading and renormalizes. For
		// example, forward (0,0,1) with (-1,0,0) becomes about (-0.02,0,1), which is a slight turn
		// left.
		transform.forward = (transform.forward + direction * Time.fixedDeltaTime).normalized;
	}
}

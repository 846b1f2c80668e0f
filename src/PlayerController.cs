/*
 * Steers the player ship from the static joystick, turning only while the stick is in use, and
 * moves the ship forward on every physics step.
 */
using UnityEngine;

public class PlayerController : ShipController {
	public static PlayerController localPlayer;

	void Awake () { localPlayer = this; }

	void FixedUpdate () {
		if (Joystick.input.isUsing)
			RotateShip(new Vector3(Joystick.input.Horizontal, 0, Joystick.input.Vertical));
		MoveShip(rigBody);
	}
}

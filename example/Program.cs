// The engine's part: builds the scene and plays a round.
using UnityEngine;

public static class Program {
	/// <summary>
	/// Creates each manager in turn, and each constructor runs its Awake, so the static instances
	/// exist before the ships. Both ships start with 3 health and are worth 10 points. Start is
	/// sent last, once every object and reference is in place.
	/// </summary>
	public static NpcController[] Build(){
		// Clearing every live component lets Build be called again, as the tests do, without
		// finding objects from an earlier scene.
		foreach (var component in Object.FindObjectsOfType<Component>()) Object.Destroy(component);
		new GameManager { currentScoreText = new(), startGamePanel = new(), shop = new(), mainCanvas = new(), shopCanvas = new(), mainCamera = new(), shopCamera = new() };
		new DataController();
		new SoungManager { blowSound = new() };
		new BlowManager { explosion = new() };
		new BubleTextManager();
		new IapManager();
		var stick = new Joystick { background = new() { position = new(100, 100, 0), sizeDelta = new(200, 200) }, handle = new() };
		new OptoinManager { buttons = new(), joystick = stick.gameObject, menuPanel = new(), settigsPanel = new(), vibrateToggle = new() { isOn = true } };
		NpcController[] ships = [new() { transform = { position = new(10, 0, 0) } }, new() { superCop = true, transform = { position = new(-10, 0, 0) } }];
		foreach (var ship in ships) { ship.npcHpCount = 3; ship.destroyScore = 10; ship.smoke = new(); ship.fire = new(); ship.bubleText = new(); }
		new PlayerController();
		// This runs after the player is made, so the player gets a body too. Sharing the ship's
		// GameObject makes MovePosition move that ship's own transform.
		foreach (var ship in Object.FindObjectsOfType<ShipController>()) ship.rigBody = new() { gameObject = ship.gameObject };
		Send("Start");
		return ships;
	}

	static void Send(string message){
		// Only behaviours with a non-public method of that name react.
		foreach (var behaviour in Object.FindObjectsOfType<MonoBehaviour>()) behaviour.SendMessage(message);
	}

	public static void Frames(int count){
		// Each frame runs FixedUpdate on every behaviour before Update, so the score text shows
		// the physics of the same frame.
		for (int i = 0; i < count; i++) { Send("FixedUpdate"); Send("Update"); }
	}

	static void Main(){
		var ship = Build()[0];
		OptoinManager.optManager.VibrateButton(true);
		OptoinManager.optManager.BuyNOADS();
		GameManager.instance.isGameStart = true;
		// The touch is 150 units to the right of the stick background's position.
		Joystick.input.OnPointerDown(new() { position = new(250, 100) });
		foreach (var tag in new[] { "Water", "Rock", "Island" }) {
			// Each tag is sent to the first ship as a collision. Five frames then let the ships
			// move before the heading, health and score are printed.
			ship.SendMessage("OnCollisionEnter", new Collision { gameObject = new() { tag = tag } });
			Frames(5);
			System.Console.WriteLine($"{tag} hit: heading {PlayerController.localPlayer.transform.forward.x:0.00}, health {ship.npcHpCount}, score {GameManager.instance.currentScoreText.text}");
		}
	}
}

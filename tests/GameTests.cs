/*
 * These xUnit tests build a fresh scene for each test through the field initializer and capture
 * console output in a buffer. They drive the game by sending collisions and frames, and check
 * health, activity flags, score text and the stub's printed lines.
 */
using UnityEngine;
using Xunit;

public class GameTests {
	NpcController[] ships = Program.Build();
	System.IO.StringWriter output = new();
	OptoinManager options => OptoinManager.optManager;
	GameManager game => GameManager.instance;

	/// <summary>
	/// xUnit makes a new instance per test, so every test gets its own buffer, and Build has
	/// already run by the time this body executes.
	/// </summary>
	public GameTests(){ System.Console.SetOut(output); }

	/// <summary>
	/// Sends a collision with the given tag, refreshes the health display, and returns the
	/// remaining health.
	/// </summary>
	int Hit(int ship, string tag){
		ships[ship].SendMessage("OnCollisionEnter", new Collision { gameObject = new() { tag = tag } });
		ships[ship].ShowHPStatus();
		return ships[ship].npcHpCount;
	}

	[Fact]
	public void JoystickSteersThePlayerAndShipsChaseIt(){
		var stick = Joystick.input;
		stick.OnPointerDown(new() { position = new(-200, 500) });
		Assert.Equal(80, stick.handle.anchoredPosition.y, 3);
		Program.Frames(5);
		// The player is expected to turn left, and ship 0 to follow it and move forward.
		Assert.True(PlayerController.localPlayer.transform.forward.x < 0 && ships[0].transform.forward.x < 0 && ships[0].transform.position.z > 0.5f);
		stick.OnPointerUp(null);
		Assert.Equal((0f, 0f), (stick.Horizontal, stick.handle.anchoredPosition.y));
	}

	[Fact]
	public void HitsCostHealthAndShowDamage(){
		// The expectations are that an island leaves the super cop at 3, water costs nothing, and
		// a rock costs 1 and shows smoke.
		Assert.Equal((3, 3, 2, true), (Hit(1, "Island"), Hit(0, "Water"), Hit(0, "Rock"), ships[0].smoke.activeSelf));
		ships[1].transform.position = new(0, 0, 30);
		// With the super cop moved far away, ship 0 is expected to drop to 1 with fire showing and
		// then to 0, while the super cop still ignores a rock.
		Assert.Equal((1, true, 0, 3), (Hit(0, "Rock"), ships[0].fire.activeSelf, Hit(0, "Island"), Hit(1, "Rock")));
	}

	[Fact]
	public void DestroyedShipBlowsUpAndScores(){
		options.VibrateButton(true);
		// Vibration is chosen before the rebuild, and the closing Handheld.Vibrate line shows it
		// still applies in the new scene.
		ships = Program.Build();
		ships[1].transform.position = new(0, 0, 100);
		Program.Frames(2);
		game.isGameStart = true;
		ships[0].npcHpCount = 0;
		Program.Frames(2);
		// The expectations are that no NPC ship is left, the score text reads "10", and the newest
		// bubble reads "+10".
		Assert.Equal((0, 3, "10", "+10"), (Object.FindObjectsOfType<NpcController>().Length, Object.FindObjectsOfType<ParticleSystem>().Length, game.currentScoreText.text, Object.FindObjectsOfType<BubleText>()[^1].text));
		Assert.EndsWith("Play\nHandheld.Vibrate\n", output.ToString());
	}

	[Fact]
	public void OptionsMenu(){
		options.VibrateButton(false);
		Program.Build();
		options.Vibrate();
		options.BuyNOADS();
		// The expectations are that settings stay hidden, vibration is off, and the purchase stub
		// prints its unsold product.
		Assert.Equal((false, false, "Product 0 not bought\n"), (options.settigsPanel.activeSelf, options.vibrateToggle.isOn, output.ToString()));
		options.ShowSettings();
		Assert.True(options.settigsPanel.activeSelf && !options.menuPanel.activeSelf);
		game.isShop = true;
		options.BackToMenu();
		options.SetButtons();
		// Going back with the shop flag set should hide settings, the shop and the joystick, and
		// choosing buttons should show them.
		Assert.Equal((false, false, false, true), (options.settigsPanel.activeSelf, game.shop.activeSelf, options.joystick.activeSelf, options.buttons.activeSelf));
		options.SetJoystick();
		Assert.False(options.buttons.activeSelf);
	}
}

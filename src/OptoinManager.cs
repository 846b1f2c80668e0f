/*
 * Holds menu and settings state. It switches between joystick and button controls, swaps the menu,
 * settings and shop views, and stores a vibration setting that gates device vibration. The
 * instance is published in Awake so other scripts can reach it from Start onward.
 */
using UnityEngine;
using UnityEngine.UI;

public class OptoinManager : MonoBehaviour {

	public static OptoinManager optManager;

	public GameObject buttons;
	public GameObject joystick;
	public GameObject menuPanel;
	public GameObject settigsPanel;
	public Toggle vibrateToggle;

	int vibrationLevel;


	void Awake () {
		optManager = this;
	}
	void Start () {
		settigsPanel.SetActive(false);
		vibrationLevel = DataController.instance.LoadInt("vibrationLevel");
		// A stored 0 switches the toggle off; any other value leaves the toggle as the scene set
		// it.
		if(vibrationLevel == 0){
			vibrateToggle.isOn = false;
		}
	}

	public void SetJoystick(){
		joystick.SetActive(true);
		buttons.SetActive(false);
	}

	public void SetButtons(){
		joystick.SetActive(false);
		buttons.SetActive(true);
	}

	public void ShowSettings(){
		menuPanel.SetActive(false);
		GameManager.instance.startGamePanel.SetActive(false);
		settigsPanel.SetActive(true);
	}


	public void BackToMenu(){
		menuPanel.SetActive(true);
		GameManager.instance.startGamePanel.SetActive(true);
		settigsPanel.SetActive(false);

		// Leaving the shop also restores the main canvas and camera and hides the shop view.
		if (GameManager.instance.isShop)
        {
			GameManager.instance.isShop = false;
			GameManager.instance.mainCanvas.gameObject.SetActive(true);
			GameManager.instance.mainCamera.gameObject.SetActive(true);
			GameManager.instance.shopCamera.gameObject.SetActive(false);
			GameManager.instance.shop.SetActive(false);
			GameManager.instance.shopCanvas.gameObject.SetActive(false);
        }
		

	}

	

	public void VibrateButton(bool level){
		if(level){
			vibrationLevel = 1;
		} else {
			vibrationLevel = 0;
		}
		DataController.instance.SaveInt("vibrationLevel" , vibrationLevel);
	}

	public void Vibrate()
    {
		if (vibrationLevel == 1)
        {
            Handheld.Vibrate();
        }
	}

	public void BuyNOADS()
    {
        // Product index 0 is passed to the purchase manager.
        IapManager.local.BuyNonConsumable(0);
    }

}

/*
 * Holds the state shared across the game: start and shop flags, the score and the UI objects that
 * other scripts switch. Each Update writes the float score into the score text, so a score of 10
 * shows as "10".
 */
using UnityEngine;
using UnityEngine.UI;

public class GameManager : MonoBehaviour {
	public static GameManager instance;

	public bool isGameStart, isShop;
	public float curScore;
	public Text currentScoreText;
	public GameObject startGamePanel, shop;
	public Canvas mainCanvas, shopCanvas;
	public Camera mainCamera, shopCamera;

	void Awake () { instance = this; }
	void Update () { currentScoreText.text = curScore.ToString(); }
}

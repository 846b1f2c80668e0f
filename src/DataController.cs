/*
 * Reads and writes saved integers through PlayerPrefs behind a static instance. A key never saved
 * loads as 0.
 */
using UnityEngine;

public class DataController : MonoBehaviour {
	public static DataController instance;

	void Awake () { instance = this; }
	public int LoadInt(string key){ return PlayerPrefs.GetInt(key); }
	public void SaveInt(string key, int value){ PlayerPrefs.SetInt(key, value); }
}

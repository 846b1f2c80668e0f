/*
 * Plays the explosion sound through the static instance set in Awake.
 */
using UnityEngine;

public class SoungManager : MonoBehaviour {
	public static SoungManager soungManager;
	public AudioSource blowSound;

	void Awake () { soungManager = this; }
	public void PlayBlowSound(){ blowSound.Play(); }
}

// A stand-in for the in-app purchase service: it never sells.
using UnityEngine;

public class IapManager : MonoBehaviour {
	public static IapManager local;

	void Awake () { local = this; }
	public void BuyNonConsumable(int product){ System.Console.WriteLine("Product " + product + " not bought"); }
}

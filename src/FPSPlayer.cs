/*
 * Keeps the player's hit points; Awake publishes itself as instance.
 */
using UnityEngine;

public class FPSPlayer : MonoBehaviour {

	public static FPSPlayer instance;
	public float hitPoints = 100f;

	void Awake ()
	{
		instance=this;
	}
}

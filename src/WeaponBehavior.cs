using UnityEngine;

public class WeaponBehavior : MonoBehaviour {

	// The score shown on the HUD.
	public static int count;
}

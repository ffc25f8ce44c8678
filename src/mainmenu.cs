using UnityEngine;

public class mainmenu : MonoBehaviour {

	// What the menu leaves for the level scene: the chosen level, counted from 1, and its enemy count.
	public static int currentlevel;
	public static int totalEnemy_;
}

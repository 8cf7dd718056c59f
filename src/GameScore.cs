/*
 * Holds the final score so the GameOver scene can still read it after the game scene is unloaded.
 */
using UnityEngine;

public class GameScore : MonoBehaviour {
	public int value;
}

/*
 * Static values shared across scenes; hantuScript raises score by 20 per hit.
 */
using UnityEngine;

public class GameWorld {
	public static int currentLevel;
    public static float damage = 100.0f;
    public static float score = 10.0f;

	void Start () {
	
	}
	
	void Update () {
	
	}
}

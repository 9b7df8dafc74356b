/*
 * Holds shared game state in one lazily created instance reached through Instance. The constructor
 * is private, so every script reading Raycast, CountRay or b_isRateCall works on the same object.
 */
using UnityEngine;

public class GameManager {

    private static GameManager instance;
    public bool check = false;
    public bool b_isRateCall = false;
    public int questionCounter = 1;
    public string currentBoxName;
    public string currentRibbonName;
    public Vector2 oldPos;
    public string sceneName;
    public int i = 0;
    public int selection;
    public int scene;

	public int Raycast;
    public int CountRay;

    private GameManager() {
    }

	public static GameManager Instance {
        get {
            if (instance == null)
	        {
                instance = new GameManager ();
		
            }
            return instance;
        }
	}

}

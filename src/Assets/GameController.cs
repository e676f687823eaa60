/*
 * Keeps shared board state in statics that tanks, tiles and displays read: tanks keyed by "x-z"
 * cell, current turn, selection and move flag.
 */
using System.Collections.Generic;
using UnityEngine;

public class GameController : MonoBehaviour {
    public static Dictionary<string, Tank> map = new Dictionary<string, Tank>();
    public static int playerTurn = 0;
    public static bool moved = false;
    public static Tank selectedTank;
    private void Start() {

    }

    // Update is called once per frame
    private void Update() {
        
    }

    /// <summary>
    /// Resets the move flag and selection, then toggles the player between 0 and 1.
    /// </summary>
    public void NextTurn() {
        moved = false;
        selectedTank = null;
        if (playerTurn == 0) {
            playerTurn = 1;
        } else {
            playerTurn = 0;
        }


    }
}

/*
 * Every frame, counts the tanks in the shared map for each player and writes either the counts or
 * the outcome into this object's Text component.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayerPieces : MonoBehaviour {
    // Start is called before the first frame update
    private void Start() {
        
    }

    // Update is called once per frame
    private void Update() {
        
        // Any player value other than 0, including the default -1, counts toward player 2.
        int player1 = 0, player2 = 0;
        foreach(Tank tank in GameController.map.Values) {
            if (tank.player == 0) {
                player1++;
            } else {
                player2++;
            }
        }
        Text txt = GetComponent<Text>();
        if (player1 > 0 && player2 > 0) {
            txt.text = "Player 1 has " + player1 + " pieces\nPlayer 2 has " + player2 + " pieces";
        } else if (player1 == 0 && player2 > 0) {
            txt.text = "Player 2 wins";
        } else if (player2 == 0 && player1 > 0) {
            txt.text = "Player 1 wins";
        } else {
            txt.text = "Draw";
        }
    }
}

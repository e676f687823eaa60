/*
 * Places each tank on a free random cell at start. A click on one of the current player's tanks
 * selects it. A click on an enemy tank in line with the selection destroys the enemy and spends
 * the move.
 */
using System.Collections.Generic;
using UnityEngine;

public class Tank : MonoBehaviour {
    public int type;
    public int player = -1;
    void Start() {

        // Integer Range(0, 7) excludes 7, so cells run 0..6. It keeps drawing until it finds an
        // "x-z" key that is not in the map.
        while (true) {
            int x = Random.Range(0, 7);
            int z = Random.Range(0, 7);

            if (!GameController.map.ContainsKey(x + "-" + z)) {
                GameController.map.Add(x + "-" + z, this);
                transform.position = new Vector3(x, 0, z);
                break;
            }

        }


    }

    // Update is called once per frame
    void Update() {

    }

    void OnMouseDown() {
        // Resets the previously selected tank's rotation before this tank is turned to mark the
        // new selection.
        if ((player == GameController.playerTurn)  &&  GameController.selectedTank != null) {
            GameController.selectedTank.gameObject.transform.rotation = Quaternion.Euler(new Vector3(0, 0, 0));
        }
        if (player == GameController.playerTurn) {

            transform.rotation = Quaternion.Euler(new Vector3(0, 90, 0));

            GameController.selectedTank = this;
            Debug.Log("tst");
        } else {
            // Only one capture or move per turn, and NextTurn clears the flag.
            if (GameController.moved) {
                return;
            }
                if (GameController.selectedTank != null) {
                int x = (int)Mathf.Round(GameController.selectedTank.transform.position.x);
                int z = (int)Mathf.Round(GameController.selectedTank.transform.position.z);

                int x2 = (int)transform.position.x;

                int z2 = (int)transform.position.z;

                // The target must share a row or column with the selection, at any distance, e.g.
                // selected (2,5) and target (2,1).
                if (x == x2 || z == z2) {

                        GameController.selectedTank.transform.LookAt(transform);

                        string found = string.Empty;
                    // The map is keyed by position, so this tank's key is found by scanning the
                    // entries.
                    foreach (string position in GameController.map.Keys) {
                        Tank tank = GameController.map[position];
                        if (tank == this) {
                            found = position;
                        }
                    }
                    GameController.moved = true;
                    GameController.map.Remove(found);
                    Destroy(gameObject);
                    Destroy(this);
                    
                }
            }
        }
    }
}

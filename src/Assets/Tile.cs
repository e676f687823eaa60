/*
 * Moves the selected tank onto a clicked tile if the turn's move is unspent and no enabled tank
 * stands on that tile.
 */
using UnityEngine;

public class Tile : MonoBehaviour {
    // Start is called before the first frame update
    void Start() {

    }

    // Update is called once per frame
    void Update() {

    }

    void OnMouseDown() {
        if (GameController.moved) {
            return;
        }

        if (GameController.selectedTank != null) {
            int x = (int)GameController.selectedTank.transform.position.x;
            int z = (int)GameController.selectedTank.transform.position.z;

            int x2 = (int)transform.position.x;

            int z2 = (int)transform.position.z;
            // Any live, enabled tank already on the tile blocks the move; destroyed tanks fail
            // Unity's bool check and are skipped.
            foreach (Tank tank in GameController.map.Values) {
                if (tank) {
                    if (tank.enabled) {
                        if ((int)tank.transform.position.x == x2 && (int)tank.transform.position.z == z2) {
                            return;
                        }
                    }
                    
                }
            }
            // The destination can be any free tile, with no distance or line limit, and y is set
            // to 0.
            if (x != x2 || z != z2) {

                GameController.selectedTank.transform.position = new Vector3(x2, 0, z2);
                GameController.moved = true;


            }

        }
    }
}

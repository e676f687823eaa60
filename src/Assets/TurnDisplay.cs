using UnityEngine;
using UnityEngine.UI;

public class TurnDisplay : MonoBehaviour {
    // Start is called before the first frame update
    void Start() {
        

    }

    // Update is called once per frame
    void Update() {
        Text txt = GetComponent<Text>();
        // playerTurn 0 or 1 is shown as 1 or 2.
        txt.text = "Turn of player: " + (GameController.playerTurn + 1);
    }
}

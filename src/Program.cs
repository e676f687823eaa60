// The start: builds the scene's objects and does the engine's part at the console.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Program {
    /// <summary>
    /// Objects in creation order; Find returns the first match in this order, and destroyed objects
    /// are pruned after each Update round.
    /// </summary>
    static List<GameObject> scene = new List<GameObject>();

    static T Add<T>() where T : MonoBehaviour, new() {
        GameObject gameObject = new GameObject();
        scene.Add(gameObject);
        return gameObject.AddComponent<T>();
    }

    static T Find<T>(int x, int z) where T : MonoBehaviour {
        foreach (GameObject gameObject in scene) {
            T component = gameObject.GetComponent<T>();
            // Positions are truncated to int before comparing, and destroyed components fail the
            // bool test, so they are passed over.
            if (component && (int)component.transform.position.x == x && (int)component.transform.position.z == z) {
                return component;
            }
        }
        return null;
    }

    public static void Main() {
        for (int i = 0; i < 49; i++) {
            // Seven-by-seven board: i=10 gives x=1, z=3.
            Add<Tile>().transform.position = new Vector3(i / 7, 0, i % 7);
        }
        for (int i = 0; i < 6; i++) {
            // Players alternate 0,1,0,...; no position is set here.
            Add<Tank>().player = i % 2;
        }
        GameController controller = Add<GameController>();
        Text turn = Add<TurnDisplay>().gameObject.AddComponent<Text>();
        Text pieces = Add<PlayerPieces>().gameObject.AddComponent<Text>();
        scene.ForEach(gameObject => gameObject.SendMessage("Start"));
        // Starting from an empty line prints the board once before any input; the loop ends when
        // ReadLine returns null at end of input.
        for (string line = ""; line != null; line = Console.ReadLine()) {
            string[] words = line.Split(' ');
            if (line == "next") {
                controller.NextTurn();
            } else if (words.Length == 2 && int.TryParse(words[0], out int x) && int.TryParse(words[1], out int z)) {
                // A tank on the square takes priority over the tile; the cast gives both sides of
                // ?? one type.
                MonoBehaviour target = Find<Tank>(x, z) ?? (MonoBehaviour)Find<Tile>(x, z);
                target?.gameObject.SendMessage("OnMouseDown");
            }
            scene.ForEach(gameObject => gameObject.SendMessage("Update"));
            scene.RemoveAll(gameObject => !gameObject);
            string board = "";
            for (int i = 0; i < 49; i++) {
                // i=0 maps to x=0, z=6, so the highest z prints first.
                Tank tank = Find<Tank>(i % 7, 6 - i / 7);
                // The selected tank shows as *, others by 1-based player number.
                board += tank == null ? "." : tank == GameController.selectedTank ? "*" : "" + (tank.player + 1);
                board += i % 7 == 6 ? "\n" : "";
            }
            Console.Write(board + turn.text + "\n" + pieces.text + "\n");
        }
    }
}

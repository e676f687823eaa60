/*
 * Tests drive the game scripts through the stub engine: each builds bare objects, registers tanks
 * in GameController.map under "x-z" keys, fires OnMouseDown, Start or Update by SendMessage, and
 * checks the results. The constructor resets the shared statics, since xUnit makes a new instance
 * per test while statics persist.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GameTests {
    public GameTests() {
        GameController.map.Clear();
        GameController.playerTurn = 0;
        GameController.moved = false;
        GameController.selectedTank = null;
    }

    static T Make<T>() where T : MonoBehaviour, new() {
        return new GameObject().AddComponent<T>();
    }

    static Tank Place(int player, int x, int z) {
        Tank tank = Make<Tank>();
        tank.player = player;
        tank.transform.position = new Vector3(x, 0, z);
        // Registered by hand because no Start runs here; (2,5) becomes key "2-5".
        GameController.map.Add(x + "-" + z, tank);
        return tank;
    }

    static void Click(MonoBehaviour target) {
        target.gameObject.SendMessage("OnMouseDown");
    }

    static void ClickTile(int x, int z) {
        // A fresh tile each click, never added to map.
        Tile tile = Make<Tile>();
        tile.transform.position = new Vector3(x, 0, z);
        Click(tile);
    }

    static string Show<T>() where T : MonoBehaviour, new() {
        // Text shares the object with T, so the one Update message reaches T and its text is then
        // read.
        Text text = Make<T>().gameObject.AddComponent<Text>();
        text.gameObject.SendMessage("Update");
        return text.text;
    }

    [Fact]
    public void StartPutsEveryTankOnItsOwnSquare() {
        // 49 tanks fill the 7x7 board; each key must hold a tank at exactly that square.
        for (int i = 0; i < 49; i++) {
            Make<Tank>().gameObject.SendMessage("Start");
        }
        for (int x = 0; x < 7; x++) {
            for (int z = 0; z < 7; z++) {
                Assert.Equal(new Vector3(x, 0, z), GameController.map[x + "-" + z].transform.position);
            }
        }
    }

    [Fact]
    public void SelectTurnsTheTankAndStraightensTheLastOne() {
        Tank first = Place(0, 0, 0);
        Tank second = Place(0, 1, 0);
        Tank enemy = Place(1, 5, 0);
        // With nothing selected, clicking an enemy must not destroy it.
        Click(enemy);
        Assert.True(enemy);
        Click(first);
        Click(second);
        Assert.Same(second, GameController.selectedTank);
        Assert.Equal(0, first.transform.rotation.eulerAngles.y);
        Assert.Equal(90, second.transform.rotation.eulerAngles.y);
    }

    [Fact]
    public void MoveGoesToAFreeTileOnceATurn() {
        Tank tank = Place(0, 0, 0);
        Place(1, 2, 2);
        Click(tank);
        // (2,2) holds the enemy, so no move; of (3,4) and (5,5) only the first counts in the turn.
        ClickTile(2, 2);
        Assert.Equal(new Vector3(0, 0, 0), tank.transform.position);
        ClickTile(3, 4);
        ClickTile(5, 5);
        Assert.Equal(new Vector3(3, 0, 4), tank.transform.position);
    }

    [Fact]
    public void AttackDestroysAnEnemyInLineOnceATurn() {
        Tank tank = Place(0, 2, 2);
        Tank outOfLine = Place(1, 4, 4);
        Tank inLine = Place(1, 2, 5);
        Tank next = Place(1, 6, 2);
        Click(tank);
        // (4,4) shares neither x nor z with (2,2), (2,5) shares x, and (6,2) shares z but comes
        // after the one allowed attack.
        Click(outOfLine);
        Click(inLine);
        Click(next);
        Assert.True(outOfLine);
        Assert.False(inLine);
        Assert.True(next);
        Assert.DoesNotContain(inLine, GameController.map.Values);
        Assert.Equal(0, tank.transform.rotation.eulerAngles.y);
    }

    [Fact]
    public void NextTurnPassesPlayAndClearsTheTurn() {
        Click(Place(0, 0, 0));
        // Set by hand so the test sees NextTurn clear it.
        GameController.moved = true;
        Make<GameController>().NextTurn();
        Assert.Equal(1, GameController.playerTurn);
        Assert.Null(GameController.selectedTank);
        Assert.False(GameController.moved);
    }

    [Fact]
    public void TurnDisplayShowsThePlayer() {
        GameController.playerTurn = 1;
        Assert.Equal("Turn of player: 2", Show<TurnDisplay>());
    }

    [Fact]
    public void PlayerPiecesShowsCountsWinnerOrDraw() {
        // An empty map is a draw; only one side left wins; removing "0-0" drops the lone player-2
        // tank.
        Assert.Equal("Draw", Show<PlayerPieces>());
        Place(1, 0, 0);
        Assert.Equal("Player 2 wins", Show<PlayerPieces>());
        Place(0, 1, 0);
        Place(0, 2, 0);
        Assert.Equal("Player 1 has 2 pieces\nPlayer 2 has 1 pieces", Show<PlayerPieces>());
        GameController.map.Remove("0-0");
        Assert.Equal("Player 1 wins", Show<PlayerPieces>());
    }
}

using UnityEngine;

public class GestoreBet : MonoBehaviour {

    // The 15 slots of the board, row by row: 0 to 4 the top row, 5 to 9 the middle, 10 to 14 the
    // bottom.
    public GameObject[] estrazioni;

}

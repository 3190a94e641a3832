using UnityEngine;

public class carta : MonoBehaviour {

    // cod tells the cards apart, peso is the card's value; all jollies share one cod.
    public int cod;
    public int peso;
    public bool isJolly;

}

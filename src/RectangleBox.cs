using UnityEngine;

public class RectangleBox : MonoBehaviour {

    // The card shown in this slot: a child object with a carta.
    public GameObject card;

}

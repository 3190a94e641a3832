using UnityEngine;
using System.Collections.Generic;

// Builds in code what the game's scene holds and fills the fields that the Inspector would.
public class Scena {

    // The deck: a card's cod and peso are its index here. W is the jolly, X is in no prize entry.
    public static string[] mazzo = { "W", "X", "J", "Q", "K", "A" };
    // The prizes of J, Q, K and A for runs of three, four and five.
    public static string[] vincite3 = { "10", "20", "30", "50" };
    public static string[] vincite4 = { "20", "40", "60", "100" };
    public static string[] vincite5 = { "50", "100", "150", "250" };

    public winsmanager wins;
    public List<GameObject> padripunti = new List<GameObject>();

    // carte holds the 15 cards of the board, slots 0 to 14, row by row.
    public Scena(string[] carte)
    {
        GestoreBet gestbet = new GameObject("GestoreBet").AddComponent<GestoreBet>();
        gestbet.estrazioni = new GameObject[15];
        for (int a = 0; a < 15; a++)
        {
            gestbet.estrazioni[a] = new GameObject("slot" + a);
            GameObject card = new GameObject("card");
            card.transform.parent = gestbet.estrazioni[a].transform;
            nuovacarta(carte[a], card);
            gestbet.estrazioni[a].AddComponent<RectangleBox>().card = card;
        }

        wins = new GameObject("winsmanager").AddComponent<winsmanager>();
        wins.gestbet = gestbet;
        wins.estrazione = new GameObject[5];
        wins.ce = new carta[5];
        for (int riga = 1; riga <= 7; riga++)
        {
            GameObject padre = new GameObject("winpunti" + riga);
            padripunti.Add(padre);
            GameObject[] seq = new GameObject[10];
            GameObject[] punti = new GameObject[10];
            for (int i = 0; i < 10; i++)
            {
                seq[i] = new GameObject("winseqriga" + riga + "[" + i + "]");
                seq[i].SetActive(false);
                punti[i] = new GameObject("winpunti" + riga + "[" + i + "]");
                punti[i].transform.parent = padre.transform;
                punti[i].SetActive(false);
            }
            typeof(winsmanager).GetField("estrazioneR_" + riga).SetValue(wins, new GameObject[5]);
            typeof(winsmanager).GetField("winseqriga" + riga).SetValue(wins, seq);
            typeof(winsmanager).GetField("winpunti" + riga).SetValue(wins, punti);
        }
        wins.dadistruggere = new List<GameObject>();

        wins.premiomonete = new GameObject("premiomonete").AddComponent<UILabel>();
        wins.premiomonete.gameObject.SetActive(false);
        wins.padremonete = new GameObject("padremonete");
        wins.cartevincenti = new carta[4];
        for (int a = 0; a < 4; a++)
        {
            wins.cartevincenti[a] = nuovacarta(mazzo[a + 2], new GameObject("cartavincente"));
        }
        wins.vincite3 = vincite3;
        wins.vincite4 = vincite4;
        wins.vincite5 = vincite5;
    }

    public static carta nuovacarta(string nome, GameObject card)
    {
        carta c = card.AddComponent<carta>();
        c.cod = c.peso = System.Array.IndexOf(mazzo, nome);
        c.isJolly = c.cod == 0;
        return c;
    }

    // The names of the highlight clones, in the order made.
    public List<string> evidenziati()
    {
        List<string> nomi = new List<string>();
        foreach (GameObject g in wins.dadistruggere)
        {
            nomi.Add(g.name);
        }
        return nomi;
    }

    // The names of the active points clones under the winpunti parents.
    public List<string> punti()
    {
        List<string> nomi = new List<string>();
        foreach (GameObject padre in padripunti)
        {
            foreach (Transform t in padre.transform)
            {
                if (t.gameObject.activeSelf)
                {
                    nomi.Add(t.gameObject.name);
                }
            }
        }
        return nomi;
    }

    // The texts of the coin labels under padremonete.
    public List<string> monete()
    {
        List<string> testi = new List<string>();
        foreach (Transform t in wins.padremonete.transform)
        {
            testi.Add(t.gameObject.GetComponent<UILabel>().text);
        }
        return testi;
    }

}

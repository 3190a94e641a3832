/*
 * Scores up to seven five-card lines of a drawn layout, then spawns the win markers and coin
 * labels for each line. findextraction fills each line's array from gestbet.estrazioni and starts
 * findwins for it. findwins does not yield until its last statement, so each line is fully handled
 * inside its StartCoroutine call, in order from 1 to num. findwins clones the line's five boxes
 * into ce, lets Jolly1 rewrite the wild cards' cod and peso in place, then walks a
 * longest-run-first chain of matches and shows the templates for the first run found, with runs of
 * three or more priced by calcolacoins. The fields estrazione, ce and temp are scratch state
 * reused by every line, and winyes collects whether any line won.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class winsmanager : MonoBehaviour {

    /// <summary>
    /// Source of the drawn boxes. findextraction reads indices 0 to 14 of gestbet.estrazioni, so
    /// that array needs at least fifteen entries before it is called.
    /// </summary>
    public GestoreBet gestbet;

    /// <summary>
    /// Five-slot working copy of the line being scored. findwins overwrites it at the start of each
    /// call, so after a full pass it holds only the last line scored.
    /// </summary>
    public GameObject[] estrazione;
    /// <summary>
    /// Per-line sets of five boxes, one array for each line number from 1 to 7. Each array must
    /// have at least five slots, and findextraction fills each one just before the matching
    /// findwins runs.
    /// </summary>
    public GameObject[] estrazioneR_1;
    public GameObject[] estrazioneR_2;
    public GameObject[] estrazioneR_3;
    public GameObject[] estrazioneR_4;
    public GameObject[] estrazioneR_5;
    public GameObject[] estrazioneR_6;
    public GameObject[] estrazioneR_7;

    /// <summary>
    /// Win-sequence templates per line, indexed by the run found: 0 to 3 for pairs starting at
    /// positions 0 to 3, 4 to 6 for threes starting at 0 to 2, 7 and 8 for fours starting at 0 and
    /// 1, and 9 for all five. Each array therefore needs ten entries.
    /// </summary>
    public GameObject[] winseqriga1;
    public GameObject[] winseqriga2;
    public GameObject[] winseqriga3;
    public GameObject[] winseqriga4;
    public GameObject[] winseqriga5;
    public GameObject[] winseqriga6;
    public GameObject[] winseqriga7;

    /// <summary>
    /// Point-marker templates per line, with the same ten-entry indexing as the win-sequence
    /// arrays. Their clones are placed under the template's own parent rather than left at the
    /// scene root.
    /// </summary>
    public GameObject[] winpunti1;
    public GameObject[] winpunti2;
    public GameObject[] winpunti3;
    public GameObject[] winpunti4;
    public GameObject[] winpunti5;
    public GameObject[] winpunti6;
    public GameObject[] winpunti7;

    /// <summary>
    /// Receives every win-sequence clone that findwins makes. The point-marker and coin-label
    /// clones are not added, and this class only adds to the list, never removes from it.
    /// </summary>
    public List<GameObject> dadistruggere;



    public int indexseq;

    /// <summary>
    /// Template label for coin prizes. calcolacoins writes the prize text into it and then clones
    /// it, so the template keeps the last text it was given.
    /// </summary>
    public UILabel premiomonete;



    /// <summary>
    /// The five cards of the line being scored, read from the clones that findwins makes. Jolly1
    /// and the match chain both read and rewrite cod and peso through this array.
    /// </summary>
    public carta[] ce;

    /// <summary>
    /// Lookup table for calcolacoins: the position of the entry whose peso matches selects the
    /// prize text in vincite3, vincite4 or vincite5.
    /// </summary>
    public carta[] cartevincenti;

    /// <summary>
    /// Prize texts parallel to cartevincenti, one array per run length. Each needs at least as many
    /// entries as cartevincenti, since any matched position is used directly as an index.
    /// </summary>
    public string[] vincite3;
    public string[] vincite4;
    public string[] vincite5;

    /// <summary>
    /// Parent that every coin-label clone is moved under.
    /// </summary>
    public GameObject padremonete;
    /// <summary>
    /// Scratch reference reused for every clone this class makes, so it holds only the most recent
    /// one.
    /// </summary>
    public GameObject temp;

    /// <summary>
    /// Set to false by findextraction and to true by any line that finds at least a pair. It stays
    /// true for the rest of the call even if later lines lose.
    /// </summary>
    public bool winyes;
    public SA.AN.GOOGLE_SAVED_GAMES.SavedGamesTab gestsave;


    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void findextraction(int num)
    {
        // Reset once per call, not once per line, so after the loop the flag reports whether any
        // of the scored lines won.
        winyes = false;
        for (int a = 1; a <= num; a++)
        {
            if (a == 1)
            {
                estrazioneR_1[0] = gestbet.estrazioni[5];
                estrazioneR_1[1] = gestbet.estrazioni[6];
                estrazioneR_1[2] = gestbet.estrazioni[7];
                estrazioneR_1[3] = gestbet.estrazioni[8];
                estrazioneR_1[4] = gestbet.estrazioni[9];
                StartCoroutine("findwins", 1);
            }
            else if (a == 2)
            {
                estrazioneR_2[0] = gestbet.estrazioni[0];
                estrazioneR_2[1] = gestbet.estrazioni[1];
                estrazioneR_2[2] = gestbet.estrazioni[2];
                estrazioneR_2[3] = gestbet.estrazioni[3];
                estrazioneR_2[4] = gestbet.estrazioni[4];
                StartCoroutine("findwins", 2);
            }
            else if (a == 3)
            {
                estrazioneR_3[0] = gestbet.estrazioni[10];
                estrazioneR_3[1] = gestbet.estrazioni[11];
                estrazioneR_3[2] = gestbet.estrazioni[12];
                estrazioneR_3[3] = gestbet.estrazioni[13];
                estrazioneR_3[4] = gestbet.estrazioni[14];
                StartCoroutine("findwins", 3);
            }
            else if (a == 4)
            {
                estrazioneR_4[0] = gestbet.estrazioni[0];
                estrazioneR_4[1] = gestbet.estrazioni[1];
                estrazioneR_4[2] = gestbet.estrazioni[7];
                estrazioneR_4[3] = gestbet.estrazioni[13];
                estrazioneR_4[4] = gestbet.estrazioni[14];
                StartCoroutine("findwins", 4);
            }
            else if (a == 5)
            {
                estrazioneR_5[0] = gestbet.estrazioni[10];
                estrazioneR_5[1] = gestbet.estrazioni[11];
                estrazioneR_5[2] = gestbet.estrazioni[7];
                estrazioneR_5[3] = gestbet.estrazioni[3];
                estrazioneR_5[4] = gestbet.estrazioni[4];
                StartCoroutine("findwins", 5);
            }
            else if (a == 6)
            {
                estrazioneR_6[0] = gestbet.estrazioni[0];
                estrazioneR_6[1] = gestbet.estrazioni[6];
                estrazioneR_6[2] = gestbet.estrazioni[12];
                estrazioneR_6[3] = gestbet.estrazioni[8];
                estrazioneR_6[4] = gestbet.estrazioni[4];
                StartCoroutine("findwins", 6);
            }
            else if (a == 7)
            {
                estrazioneR_7[0] = gestbet.estrazioni[10];
                estrazioneR_7[1] = gestbet.estrazioni[6];
                estrazioneR_7[2] = gestbet.estrazioni[2];
                estrazioneR_7[3] = gestbet.estrazioni[8];
                estrazioneR_7[4] = gestbet.estrazioni[14];
                StartCoroutine("findwins", 7);
            }
        }

    }





    /// <summary>
    /// Scores one line. The riga branch chooses which estrazioneR array and which template arrays
    /// are used. A riga outside 1 to 7 copies nothing and spawns no markers, but it still scores
    /// whatever estrazione holds, and a run of three or more still goes to calcolacoins.
    /// </summary>
    IEnumerator findwins(int riga)
    {

        if (riga == 1)
        {
            // Copying into the shared estrazione lets every step after this use one set of
            // indices, whichever line is being scored.
            estrazione[0] = estrazioneR_1[0];
            estrazione[1] = estrazioneR_1[1];
            estrazione[2] = estrazioneR_1[2];
            estrazione[3] = estrazioneR_1[3];
            estrazione[4] = estrazioneR_1[4];
        }
        else if (riga == 2)
        {
            estrazione[0] = estrazioneR_2[0];
            estrazione[1] = estrazioneR_2[1];
            estrazione[2] = estrazioneR_2[2];
            estrazione[3] = estrazioneR_2[3];
            estrazione[4] = estrazioneR_2[4];
        }
        else if (riga == 3)
        {
            estrazione[0] = estrazioneR_3[0];
            estrazione[1] = estrazioneR_3[1];
            estrazione[2] = estrazioneR_3[2];
            estrazione[3] = estrazioneR_3[3];
            estrazione[4] = estrazioneR_3[4];
        }
        else if (riga == 4)
        {
            estrazione[0] = estrazioneR_4[0];
            estrazione[1] = estrazioneR_4[1];
            estrazione[2] = estrazioneR_4[2];
            estrazione[3] = estrazioneR_4[3];
            estrazione[4] = estrazioneR_4[4];
        }
        else if (riga == 5)
        {
            estrazione[0] = estrazioneR_5[0];
            estrazione[1] = estrazioneR_5[1];
            estrazione[2] = estrazioneR_5[2];
            estrazione[3] = estrazioneR_5[3];
            estrazione[4] = estrazioneR_5[4];
        }
        else if (riga == 6)
        {
            estrazione[0] = estrazioneR_6[0];
            estrazione[1] = estrazioneR_6[1];
            estrazione[2] = estrazioneR_6[2];
            estrazione[3] = estrazioneR_6[3];
            estrazione[4] = estrazioneR_6[4];
        }
        else if (riga == 7)
        {
            estrazione[0] = estrazioneR_7[0];
            estrazione[1] = estrazioneR_7[1];
            estrazione[2] = estrazioneR_7[2];
            estrazione[3] = estrazioneR_7[3];
            estrazione[4] = estrazioneR_7[4];
        }

        // Each box is cloned and its card is read from the clone's RectangleBox. If card points
        // inside the box's own hierarchy, Instantiate remaps it to the clone's copy, so the cod
        // and peso rewrites in Jolly1 land on that copy.
        for (int a = 0; a < 5; a++)
        {
            temp = (GameObject)Instantiate(estrazione[a]);
            // The card is reached through the clone's RectangleBox. The cleanup at the end finds
            // the card's parent through ce, not through temp, which is overwritten on the next
            // pass.
            ce[a] = temp.GetComponent<RectangleBox>().card.GetComponent<carta>();
        }
        // Wilds must be resolved before any comparison, because the chain below tests only cod,
        // never isJolly. For example, J A A B B with a single wild at position 0 becomes A A A B B
        // and scores as a three from position 0.
        Jolly1();

        // The chain is tested longest run first and stops at the first hit, so only one run is
        // shown per line. With cods A A A B B, the three at 0 to 2 wins and the pair at 3 to 4 is
        // never shown. Five of a kind uses template index 9.
        if (ce[0].cod == ce[1].cod && ce[1].cod == ce[2].cod && ce[2].cod == ce[3].cod && ce[3].cod == ce[4].cod)
        {

            if (riga == 1)
            {
                // Instantiate with no parent places this clone at the scene root with the
                // template's position. It is tracked in dadistruggere, while the point clone below
                // is reparented and not tracked.
                temp = (GameObject)Instantiate(winseqriga1[9]);
                // Instantiate copies the template's active state, so this SetActive call is what
                // makes the clone show even if the template is kept inactive.
                temp.SetActive(true);
                dadistruggere.Add(temp);

                temp = (GameObject)Instantiate(winpunti1[9]);
                // Assigning transform.parent keeps the clone's world position, so the marker
                // appears where the template is while it sits under the template's parent.
                temp.transform.parent = winpunti1[9].transform.parent.gameObject.transform;
                temp.SetActive(true);
                winyes = true;
            }
            else if (riga == 2)
            {
                temp = (GameObject)Instantiate(winseqriga2[9]);
                temp.SetActive(true);
                dadistruggere.Add(temp);

                temp = (GameObject)Instantiate(winpunti2[9]);
                temp.transform.parent = winpunti2[9].transform.parent.gameObject.transform;
                temp.SetActive(true);
                winyes = true;
            }
            else if (riga == 3)
            {
                temp = (GameObject)Instantiate(winseqriga3[9]);
                temp.SetActive(true);
                dadistruggere.Add(temp);

                temp = (GameObject)Instantiate(winpunti3[9]);
                temp.transform.parent = winpunti3[9].transform.parent.gameObject.transform;
                temp.SetActive(true);
                winyes = true;
            }
            else if (riga == 4)
            {
                temp = (GameObject)Instantiate(winseqriga4[9]);
                temp.SetActive(true);
                dadistruggere.Add(temp);

                temp = (GameObject)Instantiate(winpunti4[9]);
                temp.transform.parent = winpunti4[9].transform.parent.gameObject.transform;
                temp.SetActive(true);
                winyes = true;
            }
            else if (riga == 5)
            {
                temp = (GameObject)Instantiate(winseqriga5[9]);
                temp.SetActive(true);
                dadistruggere.Add(temp);

                temp = (GameObject)Instantiate(winpunti5[9]);
                temp.transform.parent = winpunti5[9].transform.parent.gameObject.transform;
                temp.SetActive(true);
                winyes = true;
            }
            else if (riga == 6)
            {
                temp = (GameObject)Instantiate(winseqriga6[9]);
                temp.SetActive(true);
                dadistruggere.Add(temp);

                temp = (GameObject)Instantiate(winpunti6[9]);
                temp.transform.parent = winpunti6[9].transform.parent.gameObject.transform;
                temp.SetActive(true);
                winyes = true;
            }
            else if (riga == 7)
            {
                temp = (GameObject)Instantiate(winseqriga7[9]);
                temp.SetActive(true);
                dadistruggere.Add(temp);

                temp = (GameObject)Instantiate(winpunti7[9]);
                temp.transform.parent = winpunti7[9].transform.parent.gameObject.transform;
                temp.SetActive(true);
                winyes = true;
            }

            // The prize weight comes from the run's first card, ce[0]. If that card is a wild,
            // Jolly1 has already given it the peso of the card it copied.
            calcolacoins(5, ce[0].peso);
        }

        else if (ce[0].cod == ce[1].cod && ce[1].cod == ce[2].cod && ce[2].cod == ce[3].cod)
        {
            if (riga == 1)
            {
                temp = (GameObject)Instantiate(winseqriga1[7]);
                temp.SetActive(true);
                dadistruggere.Add(temp);

                temp = (GameObject)Instantiate(winpunti1[7]);
                temp.transform.parent = winpunti1[7].transform.parent.gameObject.transform;
                temp.SetActive(true);
                winyes = true;
            }
            else if (riga == 2)
            {
                temp = (GameObject)Instantiate(winseqriga2[7]);
                temp.SetActive(true);
                dadistruggere.Add(temp);

                temp = (GameObject)Instantiate(winpunti2[7]);
                temp.transform.parent = winpunti2[7].transform.parent.gameObject.transform;
                temp.SetActive(true);
                winyes = true;
            }
            else if (riga == 3)
            {
                temp = (GameObject)Instantiate(winseqriga3[7]);
                temp.SetActive(true);
                dadistruggere.Add(temp);

                temp = (GameObject)Instantiate(winpunti3[7]);
                temp.transform.parent = winpunti3[7].transform.parent.gameObject.transform;
                temp.SetActive(true);
                winyes = true;
            }
            else if (riga == 4)
            {
                temp = (GameObject)Instantiate(winseqriga4[7]);
                temp.SetActive(true);
                dadistruggere.Add(temp);

                temp = (GameObject)Instantiate(winpunti4[7]);
                temp.transform.parent = winpunti4[7].transform.parent.gameObject.transform;
                temp.SetActive(true);
                winyes = true;
            }
            else if (riga == 5)
            {
                temp = (GameObject)Instantiate(winseqriga5[7]);
                temp.SetActive(true);
                dadistruggere.Add(temp);

                temp = (GameObject)Instantiate(winpunti5[7]);
                temp.transform.parent = winpunti5[7].transform.parent.gameObject.transform;
                temp.SetActive(true);
                winyes = true;
            }
            else if (riga == 6)
            {
                temp = (GameObject)Instantiate(winseqriga6[7]);
                temp.SetActive(true);
                dadistruggere.Add(temp);

                temp = (GameObject)Instantiate(winpunti6[7]);
                temp.transform.parent = winpunti6[7].transform.parent.gameObject.transform;
                temp.SetActive(true);
                winyes = true;
            }
            else if (riga == 7)
            {
                temp = (GameObject)Instantiate(winseqriga7[7]);
                temp.SetActive(true);
                dadistruggere.Add(temp);

                temp = (GameObject)Instantiate(winpunti7[7]);
                temp.transform.parent = winpunti7[7].transform.parent.gameObject.transform;
                temp.SetActive(true);
                winyes = true;
            }
            calcolacoins(4, ce[0].peso);
        }
        else if (ce[1].cod == ce[2].cod && ce[2].cod == ce[3].cod && ce[3].cod == ce[4].cod)
        {
            if (riga == 1)
            {
                temp = (GameObject)Instantiate(winseqriga1[8]);
                temp.SetActive(true);
                dadistruggere.Add(temp);

                temp = (GameObject)Instantiate(winpunti1[8]);
                temp.transform.parent = winpunti1[8].transform.parent.gameObject.transform;
                temp.SetActive(true);
                winyes = true;
            }
            else if (riga == 2)
            {
                temp = (GameObject)Instantiate(winseqriga2[8]);
                temp.SetActive(true);
                dadistruggere.Add(temp);

                temp = (GameObject)Instantiate(winpunti2[8]);
                temp.transform.parent = winpunti2[8].transform.parent.gameObject.transform;
                temp.SetActive(true);
                winyes = true;
            }
            else if (riga == 3)
            {
                temp = (GameObject)Instantiate(winseqriga3[8]);
                temp.SetActive(true);
                dadistruggere.Add(temp);

                temp = (GameObject)Instantiate(winpunti3[8]);
                temp.transform.parent = winpunti3[8].transform.parent.gameObject.transform;
                temp.SetActive(true);
                winyes = true;
            }
            else if (riga == 4)
            {
                temp = (GameObject)Instantiate(winseqriga4[8]);
                temp.SetActive(true);
                dadistruggere.Add(temp);

                temp = (GameObject)Instantiate(winpunti4[8]);
                temp.transform.parent = winpunti4[8].transform.parent.gameObject.transform;
                temp.SetActive(true);
                winyes = true;
            }
            else if (riga == 5)
            {
                temp = (GameObject)Instantiate(winseqriga5[8]);
                temp.SetActive(true);
                dadistruggere.Add(temp);

                temp = (GameObject)Instantiate(winpunti5[8]);
                temp.transform.parent = winpunti5[8].transform.parent.gameObject.transform;
                temp.SetActive(true);
                winyes = true;
            }
            else if (riga == 6)
            {
                temp = (GameObject)Instantiate(winseqriga6[8]);
                temp.SetActive(true);
                dadistruggere.Add(temp);

                temp = (GameObject)Instantiate(winpunti6[8]);
                temp.transform.parent = winpunti6[8].transform.parent.gameObject.transform;
                temp.SetActive(true);
                winyes = true;
            }
            else if (riga == 7)
            {
                temp = (GameObject)Instantiate(winseqriga7[8]);
                temp.SetActive(true);
                dadistruggere.Add(temp);

                temp = (GameObject)Instantiate(winpunti7[8]);
                temp.transform.parent = winpunti7[8].transform.parent.gameObject.transform;
                temp.SetActive(true);
                winyes = true;
            }
            calcolacoins(4, ce[1].peso);
        }
        else if (ce[0].cod == ce[1].cod && ce[1].cod == ce[2].cod)
        {
            if (riga == 1)
            {
                temp = (GameObject)Instantiate(winseqriga1[4]);
                temp.SetActive(true);
                dadistruggere.Add(temp);

                temp = (GameObject)Instantiate(winpunti1[4]);
                temp.transform.parent = winpunti1[4].transform.parent.gameObject.transform;
                temp.SetActive(true);
                winyes = true;
            }
            else if (riga == 2)
            {
                temp = (GameObject)Instantiate(winseqriga2[4]);
                temp.SetActive(true);
                dadistruggere.Add(temp);

                temp = (GameObject)Instantiate(winpunti2[4]);
                temp.transform.parent = winpunti2[4].transform.parent.gameObject.transform;
                temp.SetActive(true);
                winyes = true;
            }
            else if (riga == 3)
            {
                temp = (GameObject)Instantiate(winseqriga3[4]);
                temp.SetActive(true);
                dadistruggere.Add(temp);

                temp = (GameObject)Instantiate(winpunti3[4]);
                temp.transform.parent = winpunti3[4].transform.parent.gameObject.transform;
                temp.SetActive(true);
                winyes = true;
            }
            else if (riga == 4)
            {
                temp = (GameObject)Instantiate(winseqriga4[4]);
                temp.SetActive(true);
                dadistruggere.Add(temp);

                temp = (GameObject)Instantiate(winpunti4[4]);
                temp.transform.parent = winpunti4[4].transform.parent.gameObject.transform;
                temp.SetActive(true);
                winyes = true;
            }
            else if (riga == 5)
            {
                temp = (GameObject)Instantiate(winseqriga5[4]);
                temp.SetActive(true);
                dadistruggere.Add(temp);

                temp = (GameObject)Instantiate(winpunti5[4]);
                temp.transform.parent = winpunti5[4].transform.parent.gameObject.transform;
                temp.SetActive(true);
                winyes = true;
            }
            else if (riga == 6)
            {
                temp = (GameObject)Instantiate(winseqriga6[4]);
                temp.SetActive(true);
                dadistruggere.Add(temp);

                temp = (GameObject)Instantiate(winpunti6[4]);
                temp.transform.parent = winpunti6[4].transform.parent.gameObject.transform;
                temp.SetActive(true);
                winyes = true;
            }
            else if (riga == 7)
            {
                temp = (GameObject)Instantiate(winseqriga7[4]);
                temp.SetActive(true);
                dadistruggere.Add(temp);

                temp = (GameObject)Instantiate(winpunti7[4]);
                temp.transform.parent = winpunti7[4].transform.parent.gameObject.transform;
                temp.SetActive(true);
                winyes = true;
            }
            calcolacoins(3, ce[0].peso);
        }
        else if (ce[1].cod == ce[2].cod && ce[2].cod == ce[3].cod)
        {
            if (riga == 1)
            {
                temp = (GameObject)Instantiate(winseqriga1[5]);
                temp.SetActive(true);
                dadistruggere.Add(temp);

                temp = (GameObject)Instantiate(winpunti1[5]);
                temp.transform.parent = winpunti1[5].transform.parent.gameObject.transform;
                temp.SetActive(true);
                winyes = true;
            }
            else if (riga == 2)
            {
                temp = (GameObject)Instantiate(winseqriga2[5]);
                temp.SetActive(true);
                dadistruggere.Add(temp);

                temp = (GameObject)Instantiate(winpunti2[5]);
                temp.transform.parent = winpunti2[5].transform.parent.gameObject.transform;
                temp.SetActive(true);
                winyes = true;
            }
            else if (riga == 3)
            {
                temp = (GameObject)Instantiate(winseqriga3[5]);
                temp.SetActive(true);
                dadistruggere.Add(temp);

                temp = (GameObject)Instantiate(winpunti3[5]);
                temp.transform.parent = winpunti3[5].transform.parent.gameObject.transform;
                temp.SetActive(true);
                winyes = true;
            }
            else if (riga == 4)
            {
                temp = (GameObject)Instantiate(winseqriga4[5]);
                temp.SetActive(true);
                dadistruggere.Add(temp);

                temp = (GameObject)Instantiate(winpunti4[5]);
                temp.transform.parent = winpunti4[5].transform.parent.gameObject.transform;
                temp.SetActive(true);
                winyes = true;
            }
            else if (riga == 5)
            {
                temp = (GameObject)Instantiate(winseqriga5[5]);
                temp.SetActive(true);
                dadistruggere.Add(temp);

                temp = (GameObject)Instantiate(winpunti5[5]);
                temp.transform.parent = winpunti5[5].transform.parent.gameObject.transform;
                temp.SetActive(true);
                winyes = true;
            }
            else if (riga == 6)
            {
                temp = (GameObject)Instantiate(winseqriga6[5]);
                temp.SetActive(true);
                dadistruggere.Add(temp);

                temp = (GameObject)Instantiate(winpunti6[5]);
                temp.transform.parent = winpunti6[5].transform.parent.gameObject.transform;
                temp.SetActive(true);
                winyes = true;
            }
            else if (riga == 7)
            {
                temp = (GameObject)Instantiate(winseqriga7[5]);
                temp.SetActive(true);
                dadistruggere.Add(temp);

                temp = (GameObject)Instantiate(winpunti7[5]);
                temp.transform.parent = winpunti7[5].transform.parent.gameObject.transform;
                temp.SetActive(true);
                winyes = true;
            }
            calcolacoins(3, ce[1].peso);
        }
        else if (ce[2].cod == ce[3].cod && ce[3].cod == ce[4].cod)
        {
            if (riga == 1)
            {
                temp = (GameObject)Instantiate(winseqriga1[6]);
                temp.SetActive(true);
                dadistruggere.Add(temp);

                temp = (GameObject)Instantiate(winpunti1[6]);
                temp.transform.parent = winpunti1[6].transform.parent.gameObject.transform;
                temp.SetActive(true);
                winyes = true;
            }
            else if (riga == 2)
            {
                temp = (GameObject)Instantiate(winseqriga2[6]);
                temp.SetActive(true);
                dadistruggere.Add(temp);

                temp = (GameObject)Instantiate(winpunti2[6]);
                temp.transform.parent = winpunti2[6].transform.parent.gameObject.transform;
                temp.SetActive(true);
                winyes = true;
            }
            else if (riga == 3)
            {
                temp = (GameObject)Instantiate(winseqriga3[6]);
                temp.SetActive(true);
                dadistruggere.Add(temp);

                temp = (GameObject)Instantiate(winpunti3[6]);
                temp.transform.parent = winpunti3[6].transform.parent.gameObject.transform;
                temp.SetActive(true);
                winyes = true;
            }
            else if (riga == 4)
            {
                temp = (GameObject)Instantiate(winseqriga4[6]);
                temp.SetActive(true);
                dadistruggere.Add(temp);

                temp = (GameObject)Instantiate(winpunti4[6]);
                temp.transform.parent = winpunti4[6].transform.parent.gameObject.transform;
                temp.SetActive(true);
                winyes = true;
            }
            else if (riga == 5)
            {
                temp = (GameObject)Instantiate(winseqriga5[6]);
                temp.SetActive(true);
                dadistruggere.Add(temp);

                temp = (GameObject)Instantiate(winpunti5[6]);
                temp.transform.parent = winpunti5[6].transform.parent.gameObject.transform;
                temp.SetActive(true);
                winyes = true;
            }
            else if (riga == 6)
            {
                temp = (GameObject)Instantiate(winseqriga6[6]);
                temp.SetActive(true);
                dadistruggere.Add(temp);

                temp = (GameObject)Instantiate(winpunti6[6]);
                temp.transform.parent = winpunti6[6].transform.parent.gameObject.transform;
                temp.SetActive(true);
                winyes = true;
            }
            else if (riga == 7)
            {
                temp = (GameObject)Instantiate(winseqriga7[6]);
                temp.SetActive(true);
                dadistruggere.Add(temp);

                temp = (GameObject)Instantiate(winpunti7[6]);
                temp.transform.parent = winpunti7[6].transform.parent.gameObject.transform;
                temp.SetActive(true);
                winyes = true;
            }
            calcolacoins(3, ce[2].peso);
        }
        else if (ce[0].cod == ce[1].cod)
        {
            if (riga == 1)
            {
                temp = (GameObject)Instantiate(winseqriga1[0]);
                temp.SetActive(true);
                dadistruggere.Add(temp);

                temp = (GameObject)Instantiate(winpunti1[0]);
                // Only the pairs starting at position 0, and the pair starting at 3 on line 7, copy
                // localScale from the template.
                temp.transform.localScale = winpunti1[0].transform.localScale;
                temp.transform.parent = winpunti1[0].transform.parent.gameObject.transform;
                winyes = true;
                temp.SetActive(true);
            }
            else if (riga == 2)
            {
                temp = (GameObject)Instantiate(winseqriga2[0]);
                temp.SetActive(true);
                dadistruggere.Add(temp);

                temp = (GameObject)Instantiate(winpunti2[0]);
                temp.transform.parent = winpunti2[0].transform.parent.gameObject.transform;
                // Here the scale copy comes after the reparent, so the clone ends with the
                // template's local scale under the same parent.
                temp.transform.localScale = winpunti2[0].transform.localScale;
                winyes = true;
                temp.SetActive(true);
            }
            else if (riga == 3)
            {
                temp = (GameObject)Instantiate(winseqriga3[0]);
                temp.SetActive(true);
                dadistruggere.Add(temp);

                temp = (GameObject)Instantiate(winpunti3[0]);
                temp.transform.parent = winpunti3[0].transform.parent.gameObject.transform;
                temp.transform.localScale = winpunti3[0].transform.localScale;
                winyes = true;
                temp.SetActive(true);
            }
            else if (riga == 4)
            {
                temp = (GameObject)Instantiate(winseqriga4[0]);
                temp.SetActive(true);
                dadistruggere.Add(temp);

                temp = (GameObject)Instantiate(winpunti4[0]);
                temp.transform.parent = winpunti4[0].transform.parent.gameObject.transform;
                temp.transform.localScale = winpunti4[0].transform.localScale;
                winyes = true;
                temp.SetActive(true);
            }
            else if (riga == 5)
            {
                temp = (GameObject)Instantiate(winseqriga5[0]);
                temp.SetActive(true);
                dadistruggere.Add(temp);

                temp = (GameObject)Instantiate(winpunti5[0]);
                temp.transform.parent = winpunti5[0].transform.parent.gameObject.transform;
                temp.transform.localScale = winpunti5[0].transform.localScale;
                winyes = true;
                temp.SetActive(true);
            }
            else if (riga == 6)
            {
                temp = (GameObject)Instantiate(winseqriga6[0]);
                temp.SetActive(true);
                dadistruggere.Add(temp);

                temp = (GameObject)Instantiate(winpunti6[0]);
                temp.transform.parent = winpunti6[0].transform.parent.gameObject.transform;
                temp.transform.localScale = winpunti6[0].transform.localScale;
                winyes = true;
                temp.SetActive(true);
            }
            else if (riga == 7)
            {
                temp = (GameObject)Instantiate(winseqriga7[0]);
                temp.SetActive(true);
                dadistruggere.Add(temp);

                temp = (GameObject)Instantiate(winpunti7[0]);
                temp.transform.parent = winpunti7[0].transform.parent.gameObject.transform;
                temp.transform.localScale = winpunti7[0].transform.localScale;
                winyes = true;
                temp.SetActive(true);
            }
        }
        else if (ce[1].cod == ce[2].cod)
        {
            if (riga == 1)
            {
                temp = (GameObject)Instantiate(winseqriga1[1]);
                temp.SetActive(true);
                dadistruggere.Add(temp);

                temp = (GameObject)Instantiate(winpunti1[1]);
                winyes = true;
                temp.transform.parent = winpunti1[1].transform.parent.gameObject.transform;
                temp.SetActive(true);
            }
            else if (riga == 2)
            {
                temp = (GameObject)Instantiate(winseqriga2[1]);
                temp.SetActive(true);
                dadistruggere.Add(temp);

                temp = (GameObject)Instantiate(winpunti2[1]);
                temp.transform.parent = winpunti2[1].transform.parent.gameObject.transform;
                temp.SetActive(true);
                winyes = true;
            }
            else if (riga == 3)
            {
                temp = (GameObject)Instantiate(winseqriga3[1]);
                temp.SetActive(true);
                dadistruggere.Add(temp);

                temp = (GameObject)Instantiate(winpunti3[1]);
                temp.transform.parent = winpunti3[1].transform.parent.gameObject.transform;
                temp.SetActive(true);
                winyes = true;
            }
            else if (riga == 4)
            {
                temp = (GameObject)Instantiate(winseqriga4[1]);
                temp.SetActive(true);
                dadistruggere.Add(temp);

                temp = (GameObject)Instantiate(winpunti4[1]);
                temp.transform.parent = winpunti4[1].transform.parent.gameObject.transform;
                temp.SetActive(true);
                winyes = true;
            }
            else if (riga == 5)
            {
                temp = (GameObject)Instantiate(winseqriga5[1]);
                temp.SetActive(true);
                dadistruggere.Add(temp);

                temp = (GameObject)Instantiate(winpunti5[1]);
                temp.transform.parent = winpunti5[1].transform.parent.gameObject.transform;
                temp.SetActive(true);
                winyes = true;
            }
            else if (riga == 6)
            {
                temp = (GameObject)Instantiate(winseqriga6[1]);
                temp.SetActive(true);
                dadistruggere.Add(temp);

                temp = (GameObject)Instantiate(winpunti6[1]);
                temp.transform.parent = winpunti6[1].transform.parent.gameObject.transform;
                temp.SetActive(true);
                winyes = true;
            }
            else if (riga == 7)
            {
                temp = (GameObject)Instantiate(winseqriga7[1]);
                temp.SetActive(true);
                dadistruggere.Add(temp);

                temp = (GameObject)Instantiate(winpunti7[1]);
                temp.transform.parent = winpunti7[1].transform.parent.gameObject.transform;
                temp.SetActive(true);
                winyes = true;
            }
        }
        else if (ce[2].cod == ce[3].cod)
        {
            if (riga == 1)
            {
                temp = (GameObject)Instantiate(winseqriga1[2]);
                temp.SetActive(true);
                dadistruggere.Add(temp);

                temp = (GameObject)Instantiate(winpunti1[2]);
                temp.transform.parent = winpunti1[2].transform.parent.gameObject.transform;
                temp.SetActive(true);
                winyes = true;
            }
            else if (riga == 2)
            {
                temp = (GameObject)Instantiate(winseqriga2[2]);
                temp.SetActive(true);
                dadistruggere.Add(temp);

                temp = (GameObject)Instantiate(winpunti2[2]);
                temp.transform.parent = winpunti2[2].transform.parent.gameObject.transform;
                temp.SetActive(true);
                winyes = true;
            }
            else if (riga == 3)
            {
                temp = (GameObject)Instantiate(winseqriga3[2]);
                temp.SetActive(true);
                dadistruggere.Add(temp);

                temp = (GameObject)Instantiate(winpunti3[2]);
                temp.transform.parent = winpunti3[2].transform.parent.gameObject.transform;
                temp.SetActive(true);
                winyes = true;
            }
            else if (riga == 4)
            {
                temp = (GameObject)Instantiate(winseqriga4[2]);
                temp.SetActive(true);
                dadistruggere.Add(temp);

                temp = (GameObject)Instantiate(winpunti4[2]);
                temp.transform.parent = winpunti4[2].transform.parent.gameObject.transform;
                temp.SetActive(true);
                winyes = true;
            }
            else if (riga == 5)
            {
                temp = (GameObject)Instantiate(winseqriga5[2]);
                temp.SetActive(true);
                dadistruggere.Add(temp);

                temp = (GameObject)Instantiate(winpunti5[2]);
                temp.transform.parent = winpunti5[2].transform.parent.gameObject.transform;
                temp.SetActive(true);
                winyes = true;
            }
            else if (riga == 6)
            {
                temp = (GameObject)Instantiate(winseqriga6[2]);
                temp.SetActive(true);
                dadistruggere.Add(temp);

                temp = (GameObject)Instantiate(winpunti6[2]);
                temp.transform.parent = winpunti6[2].transform.parent.gameObject.transform;
                temp.SetActive(true);
                winyes = true;
            }
            else if (riga == 7)
            {
                temp = (GameObject)Instantiate(winseqriga7[2]);
                temp.SetActive(true);
                dadistruggere.Add(temp);

                temp = (GameObject)Instantiate(winpunti7[2]);
                temp.transform.parent = winpunti7[2].transform.parent.gameObject.transform;
                temp.SetActive(true);
                winyes = true;
            }
        }
        else if (ce[3].cod == ce[4].cod)
        {
            if (riga == 1)
            {
                temp = (GameObject)Instantiate(winseqriga1[3]);
                temp.SetActive(true);
                dadistruggere.Add(temp);

                temp = (GameObject)Instantiate(winpunti1[3]);
                temp.transform.parent = winpunti1[3].transform.parent.gameObject.transform;
                temp.SetActive(true);
                winyes = true;
            }
            else if (riga == 2)
            {
                temp = (GameObject)Instantiate(winseqriga2[3]);
                temp.SetActive(true);
                dadistruggere.Add(temp);

                temp = (GameObject)Instantiate(winpunti2[3]);
                temp.transform.parent = winpunti2[3].transform.parent.gameObject.transform;
                temp.SetActive(true);
                winyes = true;
            }
            else if (riga == 3)
            {
                temp = (GameObject)Instantiate(winseqriga3[3]);
                temp.SetActive(true);
                dadistruggere.Add(temp);

                temp = (GameObject)Instantiate(winpunti3[3]);
                temp.transform.parent = winpunti3[3].transform.parent.gameObject.transform;
                temp.SetActive(true);
                winyes = true;
            }
            else if (riga == 4)
            {
                temp = (GameObject)Instantiate(winseqriga4[3]);
                temp.SetActive(true);
                dadistruggere.Add(temp);

                temp = (GameObject)Instantiate(winpunti4[3]);
                temp.transform.parent = winpunti4[3].transform.parent.gameObject.transform;
                temp.SetActive(true);
                winyes = true;
            }
            else if (riga == 5)
            {
                temp = (GameObject)Instantiate(winseqriga5[3]);
                temp.SetActive(true);
                dadistruggere.Add(temp);

                temp = (GameObject)Instantiate(winpunti5[3]);
                temp.transform.parent = winpunti5[3].transform.parent.gameObject.transform;
                temp.SetActive(true);
                winyes = true;
            }
            else if (riga == 6)
            {
                temp = (GameObject)Instantiate(winseqriga6[3]);
                temp.SetActive(true);
                dadistruggere.Add(temp);

                temp = (GameObject)Instantiate(winpunti6[3]);
                temp.transform.parent = winpunti6[3].transform.parent.gameObject.transform;
                temp.SetActive(true);
                winyes = true;
            }
            else if (riga == 7)
            {
                temp = (GameObject)Instantiate(winseqriga7[3]);
                temp.SetActive(true);
                dadistruggere.Add(temp);

                temp = (GameObject)Instantiate(winpunti7[3]);
                temp.transform.parent = winpunti7[3].transform.parent.gameObject.transform;
                temp.transform.localScale = winpunti7[3].transform.localScale;
                temp.SetActive(true);
                winyes = true;
            }
        }
        // Each slot clone made above is destroyed through the parent of its card in ce. This
        // cleanup runs whether or not the line won.
        for (int a = 0; a < 5; a++)
        {
            Destroy(ce[a].gameObject.transform.parent.gameObject);
        }
        // This is the only yield, and everything above has already run inside the StartCoroutine
        // call. Unity defers Destroy to the end of the frame, so the objects behind ce stay valid
        // until then.
        yield return null;
    }

    /// <summary>
    /// Resolves wild cards in ce in place by copying cod and peso from a real card, choosing the
    /// source by the number of wilds and where they sit. isJolly is left set on each wild. The
    /// method is public but reads ce as it stands, so it only gives a meaningful result after
    /// findwins has filled ce.
    /// </summary>
    public void Jolly1()
    {
        // Counts the wilds. Each branch below handles one count, and a count of 0 matches none of
        // them, leaving ce unchanged.
        int effejolly = 0;
        for (int a = 0; a < 5; a++)
        {
            if (ce[a].isJolly)
            {
                effejolly++;
            }
        }
        // With five wilds there is no real card to copy, so ce keeps the values as drawn and the
        // line is scored on those.
        if (effejolly == 5)
        {
        }
        else if (effejolly == 4)
        {
            // With four wilds, the one real card is found by elimination and its values go to the
            // other four. For example, J J J X J matches the second test and becomes X X X X X,
            // five of a kind.
            if (ce[0].isJolly && ce[1].isJolly && ce[2].isJolly && ce[3].isJolly)
            {
                // Chained assignment evaluates right to left, so every card named on the line ends
                // with the value of the rightmost one, here ce[4].
                ce[0].peso = ce[1].peso = ce[2].peso = ce[3].peso = ce[4].peso;
                ce[0].cod = ce[1].cod = ce[2].cod = ce[3].cod = ce[4].cod;
            }
            else if (ce[0].isJolly && ce[1].isJolly && ce[2].isJolly && ce[4].isJolly)
            {
                ce[0].peso = ce[1].peso = ce[2].peso = ce[4].peso = ce[3].peso;
                ce[0].cod = ce[1].cod = ce[2].cod = ce[4].cod = ce[3].cod;
            }
            else if (ce[0].isJolly && ce[1].isJolly && ce[3].isJolly && ce[4].isJolly)
            {
                ce[0].peso = ce[1].peso = ce[3].peso = ce[4].peso = ce[2].peso;
                ce[0].cod = ce[1].cod = ce[3].cod = ce[4].cod = ce[2].cod;
            }
            else if (ce[0].isJolly && ce[2].isJolly && ce[3].isJolly && ce[4].isJolly)
            {
                ce[0].peso = ce[2].peso = ce[3].peso = ce[4].peso = ce[1].peso;
                ce[0].cod = ce[2].cod = ce[3].cod = ce[4].cod = ce[1].cod;
            }
            else if (ce[1].isJolly && ce[2].isJolly && ce[3].isJolly && ce[4].isJolly)
            {
                ce[1].peso = ce[2].peso = ce[3].peso = ce[4].peso = ce[0].peso;
                ce[1].cod = ce[2].cod = ce[3].cod = ce[4].cod = ce[0].cod;
            }

        }
        // Three wilds are handled by two chains. The second chain starts with a plain if, but with
        // exactly three wilds at most one of the eight patterns can match, so it never rewrites a
        // card the first chain filled.
        if (effejolly == 3)
        {
            // Wilds at 0, 1 and 2 take ce[3], giving a four from position 0, or five of a kind if
            // ce[4] shares that cod. Wilds at 0, 1 and 3 take ce[2], and wilds at 0, 2 and 3 take
            // ce[1].
            if (ce[0].isJolly && ce[1].isJolly && ce[2].isJolly)
            {
                ce[0].peso = ce[1].peso = ce[2].peso = ce[3].peso;
                ce[0].cod = ce[1].cod = ce[2].cod = ce[3].cod;
            }
            else if (ce[0].isJolly && ce[1].isJolly && ce[3].isJolly)
            {
                ce[0].peso = ce[1].peso = ce[3].peso = ce[2].peso;
                ce[0].cod = ce[1].cod = ce[3].cod = ce[2].cod;
            }
            else if (ce[0].isJolly && ce[2].isJolly && ce[3].isJolly)
            {
                ce[0].peso = ce[2].peso = ce[3].peso = ce[1].peso;
                ce[0].cod = ce[2].cod = ce[3].cod = ce[1].cod;
            }
            // Wilds at 1, 2 and 3 sit between two real cards; the one with the higher peso is
            // copied, and a tie goes to ce[0]. Pesos 9 at 0 and 4 at 4 give X X X X Y, a four from
            // 0, while pesos 4 and 9 give X Y Y Y Y, a four from 1.
            if (ce[1].isJolly && ce[2].isJolly && ce[3].isJolly)
            {
                if (ce[0].peso >= ce[4].peso)
                {
                    ce[1].peso = ce[2].peso = ce[3].peso = ce[0].peso;
                    ce[1].cod = ce[2].cod = ce[3].cod = ce[0].cod;
                }
                else
                {
                    ce[1].peso = ce[2].peso = ce[3].peso = ce[4].peso;
                    ce[1].cod = ce[2].cod = ce[3].cod = ce[4].cod;
                }
            }
            else if (ce[0].isJolly && ce[1].isJolly && ce[4].isJolly)
            {
                // Wilds at 0, 1 and 4 are split: 0 and 1 take ce[2] and 4 takes ce[3]. The line
                // reads c2 c2 c2 c3 c3, a three from 0, or five of a kind if ce[2] and ce[3] share
                // a cod.
                ce[0].peso = ce[1].peso = ce[2].peso;
                ce[0].cod = ce[1].cod = ce[2].cod;
                ce[4].peso = ce[3].peso;
                ce[4].cod = ce[3].cod;
            }
            else if (ce[0].isJolly && ce[2].isJolly && ce[4].isJolly)
            {
                // Wilds at 0, 2 and 4 surround ce[1] and ce[3]. Whichever has the higher peso,
                // with ties going to ce[1], gets a three, and the other gets a pair at its end.
                // Pesos 8 at 1 and 5 at 3 give A A A B B, while pesos 5 and 8 give A A B B B.
                if (ce[1].peso >= ce[3].peso)
                {
                    ce[0].peso = ce[2].peso = ce[1].peso;
                    ce[0].cod = ce[2].cod = ce[1].cod;
                    ce[4].peso = ce[3].peso;
                    ce[4].cod = ce[3].cod;
                }
                else
                {
                    ce[0].peso = ce[1].peso;
                    ce[0].cod = ce[1].cod;
                    // Right to left: ce[2] takes ce[3]'s value, then ce[4] takes that same value.
                    ce[4].peso = ce[2].peso = ce[3].peso;
                    ce[4].cod = ce[2].cod = ce[3].cod;
                }
            }
            else if (ce[0].isJolly && ce[3].isJolly && ce[4].isJolly)
            {
                // Wilds at 0, 3 and 4: position 0 copies ce[1], and 3 and 4 copy ce[2], giving c1
                // c1 c2 c2 c2, a three from position 2.
                ce[0].peso = ce[1].peso;
                ce[0].cod = ce[1].cod;
                ce[3].peso = ce[4].peso = ce[2].peso;
                ce[3].cod = ce[4].cod = ce[2].cod;
            }
            else if (ce[2].isJolly && ce[3].isJolly && ce[4].isJolly)
            {
                // Wilds at 2, 3 and 4 take ce[1], giving a four from position 1 while ce[0] stays
                // as drawn.
                ce[2].peso = ce[3].peso = ce[4].peso = ce[1].peso;
                ce[2].cod = ce[3].cod = ce[4].cod = ce[1].cod;
            }
        }
        else if (effejolly == 2)
        {
            // With two wilds, one case of positions is taken, tested in the order given here. Each
            // of the ten pairs of positions has its case.
            if (ce[0].isJolly && ce[1].isJolly)
            {
                // Wilds at 0 and 1 take ce[2], giving c2 c2 c2 c3 c4, at least a three from
                // position 0.
                ce[0].peso = ce[1].peso = ce[2].peso;
                ce[0].cod = ce[1].cod = ce[2].cod;
            }
            else if (ce[1].isJolly && ce[2].isJolly)
            {
                // Wilds at 1 and 2: if ce[3] and ce[4] already match, both wilds copy ce[3] for a
                // four from position 1. Otherwise the higher peso of ce[0] and ce[3] is copied,
                // with a tie going to ce[0], giving either A A A x y or x B B B y.
                if (ce[3].cod == ce[4].cod)
                {
                    ce[2].peso = ce[1].peso = ce[3].peso;
                    ce[2].cod = ce[1].cod = ce[3].cod;
                }
                else
                {
                    if (ce[0].peso >= ce[3].peso)
                    {
                        ce[2].peso = ce[1].peso = ce[0].peso;
                        ce[2].cod = ce[1].cod = ce[0].cod;
                    }
                    else
                    {
                        ce[2].peso = ce[1].peso = ce[3].peso;
                        ce[2].cod = ce[1].cod = ce[3].cod;
                    }
                }
            }
            else if (ce[2].isJolly && ce[3].isJolly)
            {
                // Wilds at 2 and 3: a matching pair at 0 and 1 is extended to a four from 0.
                // Otherwise ce[1] is copied only if its peso is strictly higher than ce[4]'s, so a
                // tie copies ce[4] and gives a three from position 2.
                if (ce[0].cod == ce[1].cod)
                {
                    ce[2].peso = ce[3].peso = ce[1].peso;
                    ce[2].cod = ce[3].cod = ce[1].cod;
                }
                else
                {
                    if (ce[1].peso > ce[4].peso)
                    {
                        ce[2].peso = ce[3].peso = ce[1].peso;
                        ce[2].cod = ce[3].cod = ce[1].cod;
                    }
                    else
                    {
                        ce[2].peso = ce[3].peso = ce[4].peso;
                        ce[2].cod = ce[3].cod = ce[4].cod;
                    }
                }
            }
            else if (ce[3].isJolly && ce[4].isJolly)
            {
                // Wilds at 3 and 4 take ce[2], giving at least a three from position 2.
                ce[3].peso = ce[4].peso = ce[2].peso;
                ce[3].cod = ce[4].cod = ce[2].cod;
            }
            else if (ce[0].isJolly && ce[2].isJolly)
            {
                // Wilds at 0 and 2: when ce[3] and ce[4] match, position 2 joins them and 0 copies
                // ce[1], giving c1 c1 c3 c3 c3, which findwins scores as the three from 2 because
                // threes are tested before pairs. Otherwise both wilds copy ce[1], giving c1 c1 c1
                // c3 c4.
                if (ce[3].cod == ce[4].cod)
                {
                    ce[2].peso = ce[3].peso;
                    ce[2].cod = ce[3].cod;
                    ce[0].peso = ce[1].peso;
                    ce[0].cod = ce[1].cod;
                }
                else
                {
                    ce[0].peso = ce[2].peso = ce[1].peso;
                    ce[0].cod = ce[2].cod = ce[1].cod;
                }
            }
            else if (ce[0].isJolly && ce[3].isJolly)
            {
                // Wilds at 0 and 3: both outcomes of the test copy ce[1] into positions 0 and 3,
                // giving c1 c1 c2 c1 c4. When ce[1] and ce[2] share a cod, this makes a four from
                // position 0.
                if (ce[1].cod == ce[2].cod)
                {
                    ce[0].peso = ce[3].peso = ce[1].peso;
                    ce[0].cod = ce[3].cod = ce[1].cod;

                }
                else
                {
                    ce[0].peso = ce[3].peso = ce[1].peso;
                    ce[0].cod = ce[3].cod = ce[1].cod;
                }
            }
            else if (ce[0].isJolly && ce[4].isJolly)
            {
                // Wilds at both ends: position 0 copies ce[1] and 4 copies ce[3], giving c1 c1 c2
                // c3 c3, which findwins reports as the pair from 0 unless a longer run forms.
                ce[0].peso = ce[1].peso;
                ce[0].cod = ce[1].cod;
                ce[4].peso = ce[3].peso;
                ce[4].cod = ce[3].cod;
            }
            else if (ce[2].isJolly && ce[4].isJolly)
            {
                // Wilds at 2 and 4: position 2 copies ce[1] and 4 copies ce[3], giving c0 c1 c1 c3
                // c3.
                ce[2].peso = ce[1].peso;
                ce[2].cod = ce[1].cod;
                ce[4].peso = ce[3].peso;
                ce[4].cod = ce[3].cod;
            }
            else if (ce[1].isJolly && ce[4].isJolly)
            {
                // Wilds at 1 and 4: when ce[2] and ce[3] match, both wilds copy ce[3] for a four
                // from position 1. Otherwise 1 copies ce[0] and 4 copies ce[3], giving two pairs,
                // c0 c0 c2 c3 c3, of which findwins reports the one from 0.
                if (ce[2].cod == ce[3].cod)
                {
                    ce[1].peso = ce[4].peso = ce[3].peso;
                    ce[1].cod = ce[4].cod = ce[3].cod;
                }
                else
                {
                    ce[1].peso = ce[0].peso;
                    ce[1].cod = ce[0].cod;
                    ce[4].peso = ce[3].peso;
                    ce[4].cod = ce[3].cod;
                }
            }
            else if (ce[1].isJolly && ce[3].isJolly)
            {
                // Wilds at 1 and 3 take ce[2], giving c0 c2 c2 c2 c4, a three from position 1.
                ce[1].peso = ce[3].peso = ce[2].peso;
                ce[1].cod = ce[3].cod = ce[2].cod;
            }
        }
        // One wild: a wild at either end copies its only neighbour, and a wild in the middle picks
        // a neighbour by peso, or joins a pair already formed on one side.
        if (effejolly == 1)
        {
            if (ce[0].isJolly)
            {
                ce[0].cod = ce[1].cod;
                ce[0].peso = ce[1].peso;
            }
            else if (ce[4].isJolly)
            {
                ce[4].cod = ce[3].cod;
                ce[4].peso = ce[3].peso;
            }
            else if (ce[1].isJolly)
            {
                // A wild at 1 copies ce[0] only when ce[0]'s peso is strictly higher than ce[2]'s.
                // For example, a peso of 6 at both 0 and 2 is a tie, so position 1 takes ce[2]'s
                // values.
                if (ce[0].peso > ce[2].peso)
                {
                    ce[1].peso = ce[0].peso;
                    ce[1].cod = ce[0].cod;
                }
                else
                {
                    ce[1].peso = ce[2].peso;
                    ce[1].cod = ce[2].cod;
                }
            }
            else if (ce[2].isJolly)
            {
                // A wild at 2 compares the peso, not the cod, of its neighbours. If both sides
                // hold equal pesos it copies ce[1]; if neither does it copies the higher of ce[1]
                // and ce[3], with a tie going to ce[3]; if only one side does it copies that side.
                // Pesos 5 5 J 2 7 copy ce[1], making a three from 0 when ce[0] and ce[1] also
                // share a cod.
                if (ce[0].peso == ce[1].peso && ce[3].peso == ce[4].peso)
                {
                    ce[2].peso = ce[1].peso;
                    ce[2].cod = ce[1].cod;
                }
                else if (ce[0].peso != ce[1].peso && ce[3].peso != ce[4].peso)
                {
                    if (ce[1].peso > ce[3].peso)
                    {
                        ce[2].peso = ce[1].peso;
                        ce[2].cod = ce[1].cod;
                    }
                    else
                    {
                        ce[2].peso = ce[3].peso;
                        ce[2].cod = ce[3].cod;
                    }
                }
                else if (ce[0].peso == ce[1].peso)
                {
                    ce[2].peso = ce[1].peso;
                    ce[2].cod = ce[1].cod;
                }
                else if (ce[3].peso == ce[4].peso)
                {
                    ce[2].peso = ce[3].peso;
                    ce[2].cod = ce[3].cod;
                }
            }
            else if (ce[3].isJolly)
            {
                // A wild at 3: when ce[1] and ce[2] differ in cod, the higher peso of ce[2] and
                // ce[4] is copied, with a tie going to ce[4]. When they share a cod, ce[2] is
                // copied to extend that pair into a three from position 1.
                if (ce[1].cod != ce[2].cod)
                {
                    if (ce[2].peso > ce[4].peso)
                    {
                        ce[3].peso = ce[2].peso;
                        ce[3].cod = ce[2].cod;
                    }
                    else
                    {
                        ce[3].peso = ce[4].peso;
                        ce[3].cod = ce[4].cod;
                    }
                }
                else 
                {
                    ce[3].peso = ce[2].peso;
                    ce[3].cod = ce[2].cod;
                }
            }
        }
    }

    /// <summary>
    /// Shows the coin prize for a run of numcarte cards whose first card has the given peso. The
    /// peso picks a position in cartevincenti, and that position indexes the prize-text array for
    /// the run length. Only counts of 3, 4 and 5 produce a label; any other count, or a peso with
    /// no match, does nothing.
    /// </summary>
    void calcolacoins(int numcarte, int peso)
    {
        int indexv = -1;
        // The scan has no break, so if several entries share the peso the last one wins. For
        // example, pesos 3, 7 and 7 searched for 7 give indexv 2.
        for (int a = 0; a < cartevincenti.Length; a++)
        {
            if (cartevincenti[a].peso == peso)
            {
                indexv = a;
            }
        }
        if (indexv != -1)
        {
            if (numcarte == 5)
            {
                // The text is written to the template before cloning, so the clone is created with
                // that text, and the template keeps it afterwards.
                premiomonete.text = vincite5[indexv];
                // The clone takes the label's world position and rotation and is then moved under
                // padremonete. Setting transform.parent keeps that world pose.
                temp = (GameObject)Instantiate(premiomonete.gameObject, premiomonete.transform.position, premiomonete.transform.rotation);
                temp.transform.parent = padremonete.transform;
                temp.SetActive(true);
            }
            // These are separate ifs rather than else-ifs, but numcarte can equal only one of 5, 4
            // and 3, so at most one label is made per call.
            if (numcarte == 4)
            {
                premiomonete.text = vincite4[indexv];
                temp = (GameObject)Instantiate(premiomonete.gameObject, premiomonete.transform.position, premiomonete.transform.rotation);
                temp.transform.parent = padremonete.transform;
                temp.SetActive(true);
            }
            if (numcarte == 3)
            {
                premiomonete.text = vincite3[indexv];
                temp = (GameObject)Instantiate(premiomonete.gameObject, premiomonete.transform.position, premiomonete.transform.rotation);
                temp.transform.parent = padremonete.transform;
                temp.SetActive(true);
            }
        }
    }

}

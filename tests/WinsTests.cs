/*
 * Drives winsmanager through the Scena test scene. Gira builds a board and runs findextraction for
 * a number of lines. The facts then read back what Scena collects: the names of highlight clones,
 * the active points clones and the coin label texts. Jolly instead fills ce directly and calls
 * Jolly1 to check how jollies are resolved. Expected names are Scena's object names plus the
 * (Clone) suffix that Instantiate puts on a copied root.
 */
using UnityEngine;
using System.Collections.Generic;
using Xunit;

public class WinsTests {

    // Builds the start's scene on a board (15 cards, or 5 for the middle row between rows of X)
    // and checks its first lines as the game does after a spin.
    static Scena Gira(int linee, string carte)
    {
        // A five-card board becomes the middle row, slots 5 to 9, between two rows of X, the card
        // that is in no prize entry.
        if (carte.Split(' ').Length == 5)
        {
            carte = "X X X X X " + carte + " X X X X X";
        }
        Scena scena = new Scena(carte.Split(' '));
        scena.wins.findextraction(linee);
        return scena;
    }

    static string Mostra(List<string> nomi)
    {
        return string.Join(" ", nomi);
    }

    // Resolves five cards put straight into ce and gives the card each one now stands for.
    static string Jolly(string carte)
    {
        // findextraction is not called, so only the five cards placed in ce feed Jolly1.
        Scena scena = new Scena("X X X X X X X X X X X X X X X".Split(' '));
        string[] nomi = carte.Split(' ');
        for (int a = 0; a < 5; a++)
        {
            scena.wins.ce[a] = Scena.nuovacarta(nomi[a], new GameObject("card"));
        }
        scena.wins.Jolly1();
        for (int a = 0; a < 5; a++)
        {
            // Once cod and peso agree, cod alone names the resolved card as an index into
            // Scena.mazzo, where 0 is W.
            Assert.Equal(scena.wins.ce[a].cod, scena.wins.ce[a].peso);
            nomi[a] = Scena.mazzo[scena.wins.ce[a].cod];
        }
        return string.Join(" ", nomi);
    }

    [Fact]
    public void Paylines()
    {
        Scena scena = Gira(1, "X K Q J X W A A A A X K Q J X");
        Assert.True(scena.wins.winyes);
        Assert.Equal("winseqriga1[9](Clone)", Mostra(scena.evidenziati()));
        Assert.Equal("winpunti1[9](Clone)", Mostra(scena.punti()));
        // The jolly was resolved on a clone: the board's own card is still the jolly.
        carta slot5 = scena.wins.gestbet.estrazioni[5].GetComponent<RectangleBox>().card.GetComponent<carta>();
        Assert.True(slot5.cod == 0 && slot5.peso == 0 && slot5.isJolly);
    }

    [Fact]
    public void WildCards()
    {
        Scena scena = Gira(1, "W K K K Q");
        Assert.Equal("winseqriga1[7](Clone)", Mostra(scena.evidenziati()));
        // W K K K Q: the jolly joins the K's, and four K pay vincite4 for K, which is 60.
        Assert.Equal("60", Mostra(scena.monete()));
        // Jollies at 1 and 4 with ce[2] and ce[3] apart: the jolly at 1 joins ce[0].
        scena = Gira(1, "A W A K W");
        Assert.Equal("winseqriga1[4](Clone)", Mostra(scena.evidenziati()));
        Assert.Equal("50", Mostra(scena.monete()));
    }

    [Fact]
    public void CoinPrize()
    {
        Scena scena = Gira(1, "K K K Q J");
        Assert.Equal("30", Mostra(scena.monete()));
        // Scena made premiomonete inactive, so each coin clone must have been switched on after
        // copying.
        foreach (Transform t in scena.wins.padremonete.transform)
        {
            Assert.Equal("premiomonete(Clone)", t.gameObject.name);
            Assert.True(t.gameObject.activeSelf);
        }
    }

    [Fact]
    public void HighlightsCollectedAndJolliesJoined()
    {
        // Contains, not Equal: a row of X can light a line too, as PrizeLookup shows for X X X X
        // X.
        Assert.Contains("winseqriga2[4](Clone)", Gira(2, "A A A K Q X X X X X X X X X X").evidenziati());
        Assert.Contains("winseqriga7[8](Clone)", Gira(7, "X X A X X X A X A X K X X X A").evidenziati());
        Scena scena = Gira(1, "A A W K Q");
        Assert.Equal("winseqriga1[4](Clone)", Mostra(scena.evidenziati()));
        Assert.Equal("50", Mostra(scena.monete()));
        scena = Gira(1, "A J J W K");
        Assert.Equal("winseqriga1[5](Clone)", Mostra(scena.evidenziati()));
        // A J J W K: the jolly at slot 3 joins the J's, and three J pay vincite3 for J, which is
        // 10.
        Assert.Equal("10", Mostra(scena.monete()));
        Assert.Equal("winseqriga1[9](Clone)", Mostra(Gira(1, "K W K W K").evidenziati()));
        // A W K W Q: both jollies take K, giving three K for 30.
        Assert.Equal("30", Mostra(Gira(1, "A W K W Q").monete()));
    }

    [Fact]
    public void PaylineSlots()
    {
        string[] tavole = {
            "A A A A A K Q K Q K Q K Q K Q",
            "K Q K Q K Q K Q K Q A A A A A",
            "A K Q K A K A K A K Q K A K Q",
            "K Q A Q K Q A K A Q A K Q K A" };
        int[] righe = { 2, 3, 6, 7 };
        for (int a = 0; a < 4; a++)
        {
            // Only the [9] entries are kept, since the K and Q cards may light other entries.
            List<string> cinque = Gira(7, tavole[a]).evidenziati().FindAll(n => n.Contains("[9]"));
            Assert.Equal("winseqriga" + righe[a] + "[9](Clone)", Mostra(cinque));
        }
    }

    [Fact]
    public void LinesChecked()
    {
        string tavola = "A A A A A A A A A A A A A A A";
        Scena scena = Gira(0, tavola);
        Assert.Empty(scena.evidenziati());
        // With 0 lines nothing is checked, so winyes stays false.
        Assert.False(scena.wins.winyes);
        Assert.Equal("winseqriga1[9](Clone) winseqriga2[9](Clone) winseqriga3[9](Clone)", Mostra(Gira(3, tavola).evidenziati()));
        // Nine lines still give 7 highlights, the number of winseqriga rows Scena builds.
        Assert.Equal(7, Gira(9, tavola).evidenziati().Count);
    }

    [Fact]
    public void LongestRun()
    {
        // Q K K K K: the four K in slots 1 to 4 pay vincite4 for K, which is 60.
        Scena scena = Gira(1, "Q K K K K");
        Assert.Equal("winseqriga1[8](Clone)", Mostra(scena.evidenziati()));
        Assert.Equal("60", Mostra(scena.monete()));
        scena = Gira(1, "A A K Q J");
        // A pair of A lights the [0] points clone but pays no coins.
        Assert.Equal("winpunti1[0](Clone)", Mostra(scena.punti()));
        Assert.Empty(scena.monete());
    }

    [Fact]
    public void Jolly1Groups()
    {
        Assert.Equal("W W W W W", Jolly("W W W W W"));
        Assert.Equal("K K K K K", Jolly("W W K W W"));
        // Leading jollies take the first real card, here Q.
        Assert.Equal("Q Q Q Q K", Jolly("W W W Q K"));
        Assert.Equal("A A A K K", Jolly("W A W K W"));
        // In both orders the middle jolly becomes A, not K, while each edge jolly takes its
        // neighbour.
        Assert.Equal("K K A A A", Jolly("W K W A W"));
        Assert.Equal("A K K K K", Jolly("A W W K K"));
        Assert.Equal("A A A K Q", Jolly("A W W K Q"));
        Assert.Equal("K K Q J A", Jolly("W K Q J A"));
        // A trailing jolly takes the card before it, J.
        Assert.Equal("A K Q J J", Jolly("A K Q J W"));
    }

    [Fact]
    public void PrizeLookup()
    {
        Scena scena = Gira(1, "X X X X X");
        // X X X X X still sets winyes, but X has no prize entry, so no coin label appears.
        Assert.True(scena.wins.winyes);
        Assert.Empty(scena.monete());
        Assert.Equal("60", Mostra(Gira(1, "K K K K Q").monete()));
        Assert.Equal("150", Mostra(Gira(1, "K K K K K").monete()));
    }

}

using System;

// The start: does Unity's part for one spin. It builds the scene, puts the 15 cards on the board,
// calls findextraction as the game does after a spin and prints what the objects then show.
public class Program {

    public static int Main(string[] args)
    {
        int linee = 0;
        if (args.Length != 16 || !int.TryParse(args[0], out linee) || Array.Exists(args[1..], c => Array.IndexOf(Scena.mazzo, c) < 0))
        {
            Console.WriteLine("usage: dotnet run --project example -- LINES C0 C1 ... C14   (cards: " + string.Join(" ", Scena.mazzo) + ")");
            return 2;
        }
        Scena scena = new Scena(args[1..]);
        scena.wins.findextraction(linee);
        Console.WriteLine("winyes: " + scena.wins.winyes);
        Console.WriteLine("highlights: " + string.Join(" ", scena.evidenziati()));
        Console.WriteLine("points: " + string.Join(" ", scena.punti()));
        Console.WriteLine("coins: " + string.Join(" ", scena.monete()));
        return 0;
    }

}

/*
 * Runs the program's entry point on a freshly written varosok.txt and checks its console report or
 * the exception it throws.
 */
using System.Globalization;
using System.Reflection;
using Xunit;

public class ProgramTests
{
    // Runs the program's own Main on the given varosok.txt and returns what it printed.
    static string Futtat(string fajl)
    {
        File.WriteAllText(Path.Combine(AppContext.BaseDirectory, "varosok.txt"), fajl);
        // Clears the shared static list so rows from earlier runs don't accumulate.
        Data.varosok.Clear();
        // Invariant culture makes the average print as 19.50, with a dot.
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        var kimenet = new StringWriter();
        Console.SetOut(kimenet);
        try { typeof(Varos).Assembly.EntryPoint!.Invoke(null, new object[] { Array.Empty<string>() }); }
        catch (TargetInvocationException e) { throw e.InnerException!; }
        return kimenet.ToString();
    }

    [Fact]
    public void JelentesAFajlVarosairol()
    {
        // On ties the earlier row wins (Pecs, Gyor). The average is 117/6 = 19.50, and Miskolc at
        // 20 is left out, so the cut is strictly above 20.
        string kimenet = Futtat("Nev,Homerseklet\nPecs,25\nSzeged,25,napos\nMiskolc,20\nGyor,12\nEger,12\nDebrecen,23\n");
        Assert.Equal(new[]
        {
            "Legmelegebb: Pecs 25",
            "Leghidegebb: Gyor 12",
            "Átlag hőmérséklet: 19.50",
            "20°C-nál melegebb városok:",
            "\tPecs: 25°C",
            "\tSzeged: 25°C",
            "\tDebrecen: 23°C",
        }, kimenet.Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries));
    }

    [Fact]
    public void HibasFajlok()
    {
        Assert.Throws<InvalidOperationException>(() => Futtat("Nev,Homerseklet\n"));
        Assert.Throws<IndexOutOfRangeException>(() => Futtat("Nev,Homerseklet\nPecs 25\n"));
        Assert.Throws<FormatException>(() => Futtat("Nev,Homerseklet\nPecs,meleg\n"));
    }
}

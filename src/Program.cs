/// <summary>
/// Reads city name and temperature pairs from varosok.txt beside the executable into a shared
/// static list, then prints the warmest and coldest city, the average temperature to two decimals,
/// and the cities above 20 degrees. Loading must run first, because every query reads that list.
/// </summary>
public class Varos
{
    public string Nev;
    public int Homerseklet;

    public Varos(string nev, int homerseklet)
    {
        this.Nev = nev;
        this.Homerseklet = homerseklet;
    }
}

public static class Data
{
    public static List<Varos> varosok = new List<Varos>();
}

class Program
{
    static void Main(string[] args)
    {
        BeolvasasFajlbol();
        Varos legmelegebb = LegmelegebbVaros();
        Console.WriteLine($"Legmelegebb: {legmelegebb.Nev} {legmelegebb.Homerseklet}");

        Varos leghidegebb = LeghidegebbVaros();
        Console.WriteLine($"Leghidegebb: {leghidegebb.Nev} {leghidegebb.Homerseklet}");

        double atlagHomerseklet = Atlaghomerseklet();
        Console.WriteLine($"Átlag hőmérséklet: {atlagHomerseklet:F2}");

        Console.WriteLine("20°C-nál melegebb városok:");
        foreach (Varos varos in MelegebbMintHuszFok())
        {
            Console.WriteLine($"\t{varos.Nev}: {varos.Homerseklet}°C");
        }
    }

    static IEnumerable<Varos> MelegebbMintHuszFok()
    {
        // Evaluated lazily when the loop enumerates it; the strict comparison leaves out a city at
        // exactly 20.
        return Data.varosok.Where(x => x.Homerseklet > 20);
    }

    static double Atlaghomerseklet()
    {
        return Data.varosok.Average(x => x.Homerseklet);
    }

    static Varos LeghidegebbVaros()
    {
        // OrderBy is stable, so on equal temperatures the city read earliest wins.
        return Data.varosok.OrderBy(x => x.Homerseklet).Take(1).First();
    }

    static Varos LegmelegebbVaros()
    {
        return Data.varosok.OrderByDescending(x => x.Homerseklet).Take(1).First();
    }

    static void BeolvasasFajlbol()
    {
        string fajlneve = Path.Combine(AppContext.BaseDirectory, "varosok.txt");
        using (StreamReader sr = new StreamReader(fajlneve))
        {
            // The first line is read and discarded as a header.
            string? sor = sr.ReadLine();
            sor = sr.ReadLine();

            while (sor != null)
            {
                var split = sor.Split(',');

                // A line such as "Eger,25" gives name Eger and temperature 25; a non-integer
                // second field makes Convert.ToInt32 throw.
                Varos varos = new Varos(split[0], Convert.ToInt32(split[1]));

                Data.varosok.Add(varos);

                sor = sr.ReadLine();
            }

        }
    }
}

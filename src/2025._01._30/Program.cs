/*
 * Runs a console menu loop over one BookManager: each pass prints the options, reads a choice,
 * fetches the book list from the manager and passes it to the matching action, until "0" is chosen
 * or input runs out.
 */
using System;
using System.Collections.Generic;

namespace _2025._01._30
{
    public class Program
    {
        public static void Main(string[] args)
        {
            BookManager manager = new BookManager();
            while (true)
            {
                Console.WriteLine("-------------------------------------");
                Console.WriteLine("1 - Felvétel");
                Console.WriteLine("2 - Keresés");
                Console.WriteLine("3 - Listázás");
                Console.WriteLine("4 - Módosítás");
                Console.WriteLine("5 - Törlés");
                Console.WriteLine("0 - Kilépés");
                Console.Write("Válassz: ");
                string valasztas = Console.ReadLine();
                // ReadLine returns null once standard input is exhausted, so scripted input with
                // no trailing "0" still ends the loop instead of spinning forever.
                if (valasztas == null || valasztas == "0")
                {
                    break;
                }
                // The list is requested again on every pass, before the choice is checked, so even
                // an unknown choice such as "9" triggers this call.
                List<Book> books = manager.Konyvek();
                if (valasztas == "1")
                {
                    manager.Felvetel(books);
                }
                else if (valasztas == "2")
                {
                    manager.Kereses(books);
                }
                else if (valasztas == "3")
                {
                    manager.Listazas(books);
                }
                else if (valasztas == "4")
                {
                    manager.Modositas(books);
                }
                else if (valasztas == "5")
                {
                    manager.Torles(books);
                }
                else
                {
                    Console.WriteLine("Nincs ilyen menüpont!");
                }
            }
        }
    }
}

/*
 * Runs a console catalogue of Book records kept in the semicolon-separated file konyvek.txt in the
 * working directory. Konyvek loads the file into a list that the caller passes to the other
 * methods. Felvetel appends straight to the file. Modositas and Torles change that list and then
 * overwrite the whole file from it, so the list should match the file before they run. Kereses and
 * Listazas only print.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace _2025._01._30
{
    public class BookManager
    {
        /// <summary>
        /// Splits each line on ';' to fill a Book, so the line X;Y;2001;4 gives Cim X, Szerzo Y,
        /// Kiadas_eve 2001, Darabszam 4. A missing file, a line with fewer than four fields, or a
        /// non-integer third or fourth field makes the call throw.
        /// </summary>
        public List<Book> Konyvek()
        {
            List<Book> books = new List<Book>();
            StreamReader sr = new StreamReader("konyvek.txt");
            string sor = sr.ReadLine();
            while (sor != null)
            {
                string[] adatok = sor.Split(";");
                Book b = new Book(adatok[0], adatok[1], int.Parse(adatok[2]), int.Parse(adatok[3]));
                books.Add(b);
                sor = sr.ReadLine();
            }
            sr.Close();
            return books;
        }
        /// <summary>
        /// Appends the entered values as one line to konyvek.txt and leaves the passed list as it
        /// is, so the new book shows up in the list only after Konyvek is called again.
        /// </summary>
        public void Felvetel(List<Book> books)
        {
            Console.WriteLine("-------------------------------------");
            Console.WriteLine("Választásod: Új könyv felvétele.");
            Console.WriteLine("Kérlek, add meg a könyv adatait!");
            try
            {
                Console.Write("Cím: ");
                string konyvCim = Console.ReadLine();
                Console.Write("Szerző: ");
                string szerzo = Console.ReadLine();
                Console.Write("Kiadás éve: ");
                // Both numbers are parsed before the empty-text check, so a non-integer entry goes
                // to the catch block even when a text field is also empty.
                int kiadasEve = int.Parse(Console.ReadLine());
                Console.Write("Darabszám: ");
                int darabszam = int.Parse(Console.ReadLine());

                if (string.IsNullOrEmpty(konyvCim) || string.IsNullOrEmpty(szerzo))
                {
                    Console.WriteLine("Minden érték megadása kötelező");
                }
                else
                {
                    // FileMode.Append creates the file if it is absent and writes at its end,
                    // leaving existing records untouched.
                    FileStream fs = new FileStream("konyvek.txt", FileMode.Append, FileAccess.Write);
                    StreamWriter sw = new StreamWriter(fs);
                    sw.WriteLine($"{konyvCim};{szerzo};{kiadasEve};{darabszam}");
                    // Closing the writer flushes the buffered line to the file.
                    sw.Close();
                    fs.Close();
                    Console.WriteLine("Új könyv sikeresen felvéve!");
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine($"Hiba történt: {ex}");
            }
        }
        /// <summary>
        /// Lowers both sides to compare titles without regard to case, and prints only the first
        /// matching book.
        /// </summary>
        public void Kereses(List<Book> books)
        {
            Console.WriteLine("-------------------------------------");
            Console.WriteLine("Választásod: Könyv keresése cím alapján.");
            Console.WriteLine("Kérlek, add meg a könyv címét!");
            string keresettKonyv = Console.ReadLine();

            if (!string.IsNullOrEmpty(keresettKonyv))
            {
                foreach (var book in books)
                {
                    if (book.Cim.ToLower() == keresettKonyv.ToLower())
                    {
                        Console.WriteLine("-------------------------------------");
                        Console.WriteLine("Cím: " + book.Cim);
                        Console.WriteLine("Szerző: " + book.Szerzo);
                        Console.WriteLine($"Kiadás éve: {book.Kiadas_eve}");
                        Console.WriteLine($"Darabszám: {book.Darabszam}");
                        Console.WriteLine("-------------------------------------");
                        break;
                    }
                }
            }
            else
            {
                Console.WriteLine("A cím megadása kötelező!");
            }
        }
        /// <summary>
        /// Prints every book in list order with a separator after each one; an empty list prints
        /// only the header.
        /// </summary>
        public void Listazas(List<Book> books)
        {
            Console.WriteLine("-------------------------------------");
            Console.WriteLine("Választásod: Könyvek listázása.");
            foreach (var book in books)
            {
                Console.WriteLine("Cím: " + book.Cim);
                Console.WriteLine("Szerző: " + book.Szerzo);
                Console.WriteLine($"Kiadás éve: {book.Kiadas_eve}");
                Console.WriteLine($"Darabszám: {book.Darabszam}");
                Console.WriteLine("-------------------------------------");
            }
        }
        /// <summary>
        /// Replaces all four fields of the first book whose title matches the entered one, ignoring
        /// case, then rewrites konyvek.txt from the whole list.
        /// </summary>
        public void Modositas(List<Book> books)
        {
            Console.WriteLine("-------------------------------------");
            Console.WriteLine("Választásod: Könyv módosítása.");
            Console.WriteLine("Add meg a könyv adatait, amit módosítani szeretnél!");
            Console.Write("A könyv címe, aminek az adatait módosítani akarod: ");
            string meglevoKonyvCim = Console.ReadLine();
            try
            {
                if (string.IsNullOrEmpty(meglevoKonyvCim))
                {
                    Console.WriteLine("Könyvcím megadása kötelező!");
                }
                else
                {
                    Console.Write("Cím: ");
                    string konyvCim = Console.ReadLine();
                    Console.Write("Szerző: ");
                    string szerzo = Console.ReadLine();
                    Console.Write("Kiadás éve: ");
                    // Parsing happens before the list is touched, so a bad number leaves both the
                    // list and the file unchanged.
                    int kiadasEve = int.Parse(Console.ReadLine());
                    Console.Write("Darabszám: ");
                    int darabszam = int.Parse(Console.ReadLine());

                    foreach (var book in books)
                    {
                        if (book.Cim.ToLower() == meglevoKonyvCim.ToLower())
                        {
                            book.Cim = konyvCim;
                            book.Szerzo = szerzo;
                            book.Kiadas_eve = kiadasEve;
                            book.Darabszam = darabszam;
                            break;
                        }
                    }
                    // FileMode.Create truncates the file, and each book is written back in the
                    // line format Konyvek reads. This also runs when no title matched, writing the
                    // list back unchanged.
                    FileStream fs = new FileStream("konyvek.txt", FileMode.Create, FileAccess.Write);
                    StreamWriter sw = new StreamWriter(fs);
                    foreach (var book in books)
                    {
                        sw.WriteLine($"{book.Cim};{book.Szerzo};{book.Kiadas_eve};{book.Darabszam}");
                    }
                    sw.Close();
                    fs.Close();
                    Console.WriteLine("Könyv módosítása sikeres!");
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine($"Hiba történt: {ex}");
            }
        }
        /// <summary>
        /// Removes the first book whose title matches, ignoring case, and rewrites the file only if
        /// a removal happened.
        /// </summary>
        public void Torles(List<Book> books)
        {
            Console.WriteLine("-------------------------------------");
            Console.WriteLine("Választásod: Könyv törlése.");
            Console.WriteLine("Add meg a könyv címét, amit törölni szeretnél!");
            string torlottKonyv = Console.ReadLine();

            // The count taken before the loop is compared afterwards; for example, 5 before and 4
            // after triggers the rewrite.
            int sor = books.Count;
            foreach (var book in books)
            {
                if (book.Cim.ToLower() == torlottKonyv.ToLower())
                {
                    // Leaving the loop right after Remove is required, because continuing a
                    // foreach over a changed list throws InvalidOperationException.
                    books.Remove(book);
                    break;
                }
            }
            if (books.Count < sor)
            {
                FileStream fs = new FileStream("konyvek.txt", FileMode.Create, FileAccess.Write);
                StreamWriter sw = new StreamWriter(fs);
                foreach (var book in books)
                {
                    sw.WriteLine($"{book.Cim};{book.Szerzo};{book.Kiadas_eve};{book.Darabszam}");
                }
                sw.Close();
                fs.Close();
                Console.WriteLine("Könyv törlése sikeres!");
            }
        }
    }
}

/*
 * Runs Program.Main end to end with scripted console input against a throwaway data folder, then
 * checks the console output and the resulting konyvek.txt lines. Futtatas seeds a fresh folder,
 * redirects the console and runs Main. Sorok reads the file from the folder the latest Futtatas
 * created, so it is only meaningful after a Futtatas call.
 */
using System;
using System.IO;
using _2025._01._30;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tesztek
{
    public class ProgramTesztek
    {
        /// <summary>
        /// Two seed records with four semicolon-separated fields each. Tests expecting exactly two
        /// lines rely on nothing having been appended.
        /// </summary>
        private const string Konyvek = "Egri csillagok;Gárdonyi Géza;1901;3\nA kőszívű ember fiai;Jókai Mór;1869;2\n";
        private string mappa;

        private string Futtatas(string bemenet)
        {
            // A new random folder per call means each run, even a second one within one test,
            // starts from the same two-record file.
            mappa = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(mappa);
            File.WriteAllText(Path.Combine(mappa, "konyvek.txt"), Konyvek);
            Directory.SetCurrentDirectory(mappa);
            StringWriter kimenet = new StringWriter();
            Console.SetIn(new StringReader(bemenet));
            Console.SetOut(kimenet);
            Program.Main(new string[0]);
            return kimenet.ToString();
        }

        private string[] Sorok()
        {
            return File.ReadAllLines(Path.Combine(mappa, "konyvek.txt"));
        }

        [Fact]
        public void Listazas_IsmeretlenValasztasUtanKiirjaAKonyveket()
        {
            string kimenet = Futtatas("9\n3\n0\n");
            Assert.Contains("Nincs ilyen menüpont!", kimenet);
            Assert.Contains("Cím: Egri csillagok", kimenet);
            Assert.Contains("Szerző: Jókai Mór", kimenet);
        }

        [Fact]
        public void Kereses_KisNagybetutolFuggetlenulMegtalalja()
        {
            // There is no closing "0". Main stops when the reader returns null at the end of the
            // input.
            string kimenet = Futtatas("2\nEGRI CSILLAGOK\n");
            Assert.Contains("Szerző: Gárdonyi Géza", kimenet);
            Assert.DoesNotContain("Jókai Mór", kimenet);
        }

        [Fact]
        public void Felvetel_FajlbaIrjaEsAListazasLatja()
        {
            string kimenet = Futtatas("1\nAbigél\nSzabó Magda\n1970\n4\n3\n0\n");
            Assert.Equal("Abigél;Szabó Magda;1970;4", Sorok()[2]);
            Assert.Contains("Cím: Abigél", kimenet);
        }

        [Fact]
        public void Felvetel_HibasAdatotNemIrFajlba()
        {
            Assert.Contains("Minden érték megadása kötelező", Futtatas("1\n\nValaki\n2000\n3\n"));
            Assert.Equal(2, Sorok().Length);
            // This run creates a new folder, so the next check sees a freshly seeded file. A
            // length of two there means the record with the non-numeric year was not written.
            Assert.Contains("Hiba történt", Futtatas("1\nAbigél\nSzabó Magda\nezer\n4\n"));
            Assert.Equal(2, Sorok().Length);
        }

        [Fact]
        public void Modositas_AMegtalaltKonyvetAtirja()
        {
            Futtatas("4\negri csillagok\nEgri csillagok\nGárdonyi Géza\n1901\n7\n");
            Assert.Equal(new[] { "Egri csillagok;Gárdonyi Géza;1901;7", "A kőszívű ember fiai;Jókai Mór;1869;2" }, Sorok());
        }

        [Fact]
        public void Torles_AMegtalaltKonyvetTorli()
        {
            // The title's capitalisation differs from the stored one, so the test also checks that
            // deletion matches regardless of case.
            Futtatas("5\nEgri Csillagok\n");
            Assert.Equal(new[] { "A kőszívű ember fiai;Jókai Mór;1869;2" }, Sorok());
        }
    }
}

/*
 * Holds one book record as four mutable public fields, all set from the constructor's arguments in
 * the same order.
 */
namespace _2025._01._30
{
    public class Book
    {
        public string Cim;
        public string Szerzo;
        public int Kiadas_eve;
        public int Darabszam;

        public Book(string cim, string szerzo, int kiadas_eve, int darabszam)
        {
            this.Cim = cim;
            this.Szerzo = szerzo;
            this.Kiadas_eve = kiadas_eve;
            this.Darabszam = darabszam;
        }
    }
}

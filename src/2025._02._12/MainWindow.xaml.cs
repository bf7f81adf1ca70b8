/*
 * Shows the titles from konyvek.txt in a list view and lets the user delete or edit the selected
 * book. Each handler reloads the file through Konyvek, changes the first book whose title exactly
 * equals the selected row, updates that row, and rewrites the whole file. Rows hold only title
 * strings, so the title is the only link between a row and a file line.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using _2025._01._30;

namespace _2025._02._12
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
            var konyvek = Konyvek();
            foreach (var konyv in konyvek)
            {
                KonyvekListView.Items.Add(konyv.Cim);
            }
        }
        /// <summary>
        /// Uses the same parsing as BookManager.Konyvek, producing one Book per semicolon-separated
        /// line.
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

        private void TorlesButton_Click(object sender, RoutedEventArgs e)
        {
            if (KonyvekListView.SelectedValue == null)
            {
                return;
            }
            List<Book> books = Konyvek();
            foreach (var book in books)
            {
                // This comparison is exact and case-sensitive.
                if (book.Cim == KonyvekListView.SelectedValue.ToString())
                {
                    // Breaking right after Remove avoids continuing the foreach over a changed
                    // list. The selected row is removed so the view stays in step with the file.
                    books.Remove(book);
                    KonyvekListView.Items.RemoveAt(KonyvekListView.SelectedIndex);
                    break;
                }
            }
            // The file is rewritten from the reloaded list; if no title matched, the same records
            // are written back.
            FileStream fs = new FileStream("konyvek.txt", FileMode.Create, FileAccess.Write);
            StreamWriter sw = new StreamWriter(fs);
            foreach (var book in books)
            {
                sw.WriteLine($"{book.Cim};{book.Szerzo};{book.Kiadas_eve};{book.Darabszam}");
            }
            sw.Close();
            fs.Close();
        }

        private void ModositasButton_Click(object sender, RoutedEventArgs e)
        {
            if (KonyvekListView.SelectedValue == null)
            {
                return;
            }
            try
            {
                // Both numbers are parsed first, so invalid text shows the error box and leaves
                // the file and the view as they were.
                int kiadasEve = int.Parse(KiadasEveTextBox.Text);
                int darabszam = int.Parse(DarabszamTextBox.Text);
                List<Book> books = Konyvek();
                foreach (var book in books)
                {
                    if (book.Cim == KonyvekListView.SelectedValue.ToString())
                    {
                        book.Cim = CimTextBox.Text;
                        book.Szerzo = SzerzoTextBox.Text;
                        book.Kiadas_eve = kiadasEve;
                        book.Darabszam = darabszam;
                        // The row takes the new title so that later clicks still match this book
                        // in the file.
                        KonyvekListView.Items[KonyvekListView.SelectedIndex] = book.Cim;
                        break;
                    }
                }
                FileStream fs = new FileStream("konyvek.txt", FileMode.Create, FileAccess.Write);
                StreamWriter sw = new StreamWriter(fs);
                foreach (var book in books)
                {
                    sw.WriteLine($"{book.Cim};{book.Szerzo};{book.Kiadas_eve};{book.Darabszam}");
                }
                sw.Close();
                fs.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show($"Hiba történt: {ex}");
            }
        }
    }
}

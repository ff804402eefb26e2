/*
 * Exports products for a web shop and keeps its own settings. LadeSettings reads the targets, the
 * two "only" switches and the selected categories from an XML file, falls back to defaults, and
 * builds the category list from the products' categories. Exportieren filters the products by
 * category, writes them through Kb13TsvWebshop to ZielDaten unless NurBilder is set, and copies
 * their existing photos to ZielBilder on a worker thread unless NurDaten is set, reporting
 * progress and messages. SaveSettings writes the current state back to the same file.
 */
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Linq;
using WelleNex.DbModel;
using WelleNex.FileUtility;
using WelleNex.Products;

namespace WelleNex.Apps.WebShop
{
    /// <summary>
    ///     Export für den Webshop: die Artikel der gewählten Artikelgruppen als Datei (Kb13TsvWebshop) und ihre Bilder in
    ///     einen Ordner; Ziele und Auswahl bleiben in Paths.WebShopXmlDatei
    /// </summary>
    public class WebShop : ViewModelBase
    {
        private string _zielDaten;
        private string _zielBilder;
        private bool _nurBilder;
        private bool _nurDaten;
        private int _fortschritt;

        public WebShop()
        {
            // Both collections are created before Init(); LadeSettings adds to Artikelgruppen and
            // Exportieren clears Meldungen.
            Artikelgruppen = new ObservableCollection<Artikelgruppe>();
            Meldungen = new ObservableCollection<string>();
            Init();
        }

        #region Properties

        public string ZielDaten
        {
            get { return _zielDaten; }
            set
            {
                _zielDaten = value;
                OnPropertyChanged("ZielDaten");
            }
        }

        public string ZielBilder
        {
            get { return _zielBilder; }
            set
            {
                _zielBilder = value;
                OnPropertyChanged("ZielBilder");
            }
        }

        public bool NurBilder
        {
            get { return _nurBilder; }
            set
            {
                _nurBilder = value;
                OnPropertyChanged("NurBilder");
            }
        }

        public bool NurDaten
        {
            get { return _nurDaten; }
            set
            {
                _nurDaten = value;
                OnPropertyChanged("NurDaten");
            }
        }

        public int Fortschritt
        {
            get { return _fortschritt; }
            set
            {
                _fortschritt = value;
                OnPropertyChanged("Fortschritt");
            }
        }

        public ObservableCollection<Artikelgruppe> Artikelgruppen { get; private set; }

        public ObservableCollection<string> Meldungen { get; private set; }

        #endregion

        #region Methods

        public void SaveSettings()
        {
            // Only selected categories are stored. The bools are written as "true" or "false",
            // which the bool? casts in LadeSettings read back.
            new XElement("WebShop",
                new XElement("ZielDaten", ZielDaten),
                new XElement("ZielBilder", ZielBilder),
                new XElement("NurBilder", NurBilder),
                new XElement("NurDaten", NurDaten),
                Artikelgruppen.Where(gruppe => gruppe.Ausgewaehlt).Select(gruppe => new XElement("Artikelgruppe", gruppe.Name))).Save(Paths.WebShopXmlDatei.AbsoluterPfad);
        }

        /// <summary>
        ///     Schreibt die Artikel der gewählten Gruppen (keine gewählt: alle) nach ZielDaten und kopiert ihre Bilder nach ZielBilder
        /// </summary>
        public async void Exportieren()
        {
            // Because the method is async void, failures are caught in the try block below: the
            // message is shown in Meldungen and the exception goes to the handler.
            Meldungen.Clear();
            Fortschritt = 0;
            try
            {
                StaticTables.Products.Refresh();
                var gruppen = Artikelgruppen.Where(gruppe => gruppe.Ausgewaehlt).Select(gruppe => gruppe.Name).ToList();
                // With no category selected, all products are exported; otherwise only those whose
                // Category is among the selected names.
                var produkte = StaticTables.Products.Collection.Where(produkt => gruppen.Count == 0 || gruppen.Contains(produkt.Category)).ToList();
                if (!NurBilder)
                {
                    // The data is built in memory and written in one step, so ZielDaten is written
                    // only after CreateTsv returns.
                    using (var stream = new MemoryStream())
                    {
                        Kb13TsvWebshop.CreateTsv(produkte, stream);
                        File.WriteAllBytes(ZielDaten, stream.ToArray());
                    }
                    Meldungen.Add(produkte.Count + " Artikel nach " + ZielDaten + " geschrieben");
                }
                if (!NurDaten)
                {
                    // Products whose photo file does not exist are skipped, and Distinct copies a
                    // photo shared by several products only once.
                    var bilder = produkte.Where(produkt => File.Exists(produkt.PhotoPath)).Select(produkt => produkt.PhotoPath).Distinct().ToList();
                    // Progress<int> is created on the calling context, so its callback sets
                    // Fortschritt there even though reports come from the worker. For example, 4
                    // pictures after the third give 3*100/4 = 75. With no pictures the loop never
                    // reports, so no division by zero occurs.
                    IProgress<int> fortschritt = new Progress<int>(anzahl => Fortschritt = anzahl * 100 / bilder.Count);
                    Directory.CreateDirectory(ZielBilder);
                    await Task.Run(() =>
                    {
                        for (var i = 0; i < bilder.Count; i++)
                        {
                            // The target name is the file name alone and existing files are
                            // overwritten, so of two photos with the same name from different
                            // folders, the later one remains.
                            File.Copy(bilder[i], Path.Combine(ZielBilder, Path.GetFileName(bilder[i])), true);
                            fortschritt.Report(i + 1);
                        }
                    });
                    Meldungen.Add(bilder.Count + " Bilder nach " + ZielBilder + " kopiert");
                }
                // Fortschritt is set to 100 even when both switches are on and nothing was
                // exported.
                Fortschritt = 100;
            }
            catch (Exception ex)
            {
                Meldungen.Add(ex.Message);
                ExceptionHandler.Handler.HandleException("WebShop - Exportieren", ex, true);
            }
        }

        private void LadeSettings()
        {
            var datei = Paths.WebShopXmlDatei.AbsoluterPfad;
            // A missing settings file gives an empty root, so every value below falls back to its
            // default.
            var einstellungen = File.Exists(datei) ? XElement.Load(datei) : new XElement("WebShop");
            // Casting an absent element yields null, which selects the default path. Pictures
            // default to a "Bilder" folder next to the default data file.
            ZielDaten = (string)einstellungen.Element("ZielDaten") ?? Paths.WebShopCsvDatei.AbsoluterPfad;
            ZielBilder = (string)einstellungen.Element("ZielBilder") ?? Path.Combine(Path.GetDirectoryName(Paths.WebShopCsvDatei.AbsoluterPfad), "Bilder");
            NurBilder = (bool?)einstellungen.Element("NurBilder") ?? false;
            NurDaten = (bool?)einstellungen.Element("NurDaten") ?? false;
            var gewaehlt = einstellungen.Elements("Artikelgruppe").Select(gruppe => gruppe.Value).ToList();
            // Categories come from the products already in memory, without empty names and sorted.
            // A saved name that no product uses any more is not shown and disappears at the next
            // save.
            foreach (var name in StaticTables.Products.Collection.Select(produkt => produkt.Category).Where(name => !string.IsNullOrEmpty(name)).Distinct().OrderBy(name => name))
            {
                Artikelgruppen.Add(new Artikelgruppe { Name = name, Ausgewaehlt = gewaehlt.Contains(name) });
            }
        }

        protected override void InitDesigner()
        {
        }

        protected override void InitProduction()
        {
            LadeSettings();
        }

        #endregion

        /// <summary>
        /// One category row with its selection flag, read by SaveSettings and Exportieren.
        /// </summary>
        public class Artikelgruppe
        {
            public string Name { get; set; }

            public bool Ausgewaehlt { get; set; }
        }
    }
}

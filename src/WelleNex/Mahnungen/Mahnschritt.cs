namespace WelleNex.Mahnungen
{
    /// <summary>
    ///     Eine Mahnstufe: Bezeichnung, Texte, Frist in Tagen, Spesen und Verzugszinsen
    /// </summary>
    public class Mahnschritt
    {
        public int Level { get; set; }

        public string Bezeichnung { get; set; }

        public string Vortext { get; set; }

        public string Bedingungen { get; set; }

        public int Frist { get; set; }

        public decimal Mahnspesen { get; set; }

        public decimal Verzugszinsen { get; set; }
    }
}

namespace WelleNex.Enums
{
    /// <summary>
    ///     Die Artikellisten, die die Artikelübersicht druckt (PrintView)
    /// </summary>
    public enum ProductPrintType
    {
        Bestand,
        Lagerbewegungen,
        NachbestellungsListe
    }
}

namespace WelleNex.Wizard
{
    /// <summary>
    ///     Dokumenttyp, in den ein Dokument kopiert wird (WiDokumentKopieren, DokumenteKopieren)
    /// </summary>
    public enum CopyTargetType
    {
        Angebot,
        Auftrag,
        Bestellung,
        Gutschrift,
        Lieferschein,
        Rechnung
    }
}

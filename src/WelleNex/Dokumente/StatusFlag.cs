namespace WelleNex.Dokumente
{
    /// <summary>
    ///     Bearbeitungsstand eines Dokuments, wie ihn der DokumentStatusConverter als Text zeigt
    /// </summary>
    public enum StatusFlag
    {
        Closed,
        Done,
        Nothing,
        Open
    }
}

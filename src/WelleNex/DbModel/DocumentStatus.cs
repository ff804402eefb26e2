namespace WelleNex.DbModel
{
    /// <summary>
    ///     Status einer Rechnung (Spalte Status): 1 bezahlt, 3 offen (auch gemahnt); 2 ist storniert
    /// </summary>
    public enum DocumentStatus
    {
        Bezahlt = 1,
        Gemahnt = 3
    }
}

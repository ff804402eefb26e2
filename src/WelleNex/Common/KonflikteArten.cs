namespace WelleNex2013.Logic
{
    /// <summary>
    ///     Art eines Konflikts oder doppelten Eintrags (KonfliktTyp in KonfliktUndDoppelteEintraege)
    /// </summary>
    public enum KonflikteArten
    {
        WarnungInternDoppelt,
        KonfliktExternIntern,
        KonfliktInternDoppelt,
        KonfliktExternDoppelt,
        KonfliktExistiertNicht
    }
}

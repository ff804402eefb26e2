namespace WelleNex.Common
{
    /// <summary>
    ///     Ergebnis der UID-Prüfung (UIDCheck): None, wenn die Prüfseite nicht antwortet
    /// </summary>
    public enum UIDStatus
    {
        None,
        Confirmed,
        NotVerified
    }
}

namespace WelleNex.Email
{
    /// <summary>
    ///     Mail-Einstellungen: die eigene Adresse (die der Firma), an die z. B. die Beispielrechnung der Einstellungen geht
    /// </summary>
    public static class EmailSettings
    {
        public static string MailAddress
        {
            get { return Einstellungen.Settings.Instance.FirmenEmail; }
        }
    }
}

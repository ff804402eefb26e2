namespace WelleNex
{
    /// <summary>
    ///     Lizenzart; MirageStart setzt sie aus der Zahl der Lizenz, darum die feste Reihenfolge
    /// </summary>
    public enum CredentialType
    {
        Demo = 0,
        Smart = 1,
        Plus = 2,
        Premium = 3,
        Online = 4
    }
}

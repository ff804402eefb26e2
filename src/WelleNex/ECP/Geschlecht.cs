/*
 * Declares the ECP enum Geschlecht with the values Firma and Frau.
 */
namespace WelleNex.ECP
{
    public enum Geschlecht
    {
        Firma,
        Frau
    }
}

using System;

namespace WelleNex.Dokumente
{
    /// <summary>
    ///     Beträge für den Druck: kaufmännisch auf 2 Stellen gerundet, in der Kultur des Programms
    /// </summary>
    public static class Runde
    {
        public static string Format(decimal betrag)
        {
            return Math.Round(betrag, 2, MidpointRounding.AwayFromZero).ToString("N2", CultureBindingHelper.CurrentCulture);
        }
    }
}

namespace WelleNex.Common
{
    /// <summary>
    /// Beinhaltet Informationen zu der ausgewählten Länderregion.
    /// </summary>
    public struct CountrySetting
    {
        /// <summary>
        /// Die Kurzbezeichnung der Culture (z.B. de-DE)
        /// </summary>
        public string CultureName;
        /// <summary>
        /// Der Waehrungscode (z.B. Euro -> €)
        /// </summary>
        public string CurrencyCode;
        /// <summary>
        /// Das verwendete Datums-Format (z.B. dd.MM.yyyy)
        /// </summary>
        public string DateTimeFormat;
        /// <summary>
        /// Die Standardmaessige Mehrwertsteuer fuer diese Region
        /// </summary>
        public decimal DefaultVat;
        /// <summary>
        /// Die Id der Region
        /// </summary>
        public int ID;
        /// <summary>
        /// Der Laendercode (49 Deutschland, 43 Oesterreich, 41 Schweiz)
        /// </summary>
        public int LCID;
        /// <summary>
        /// Der Namen der Region (z.B. Deutschland)
        /// </summary>
        public string Name;
        /// <summary>
        /// Die Anzahl der Nachkommastellen bei Waehrungsbetraegen
        /// </summary>
        public string NumericFormat;
        /// <summary>
        /// Die Regionaltypischen Mehrwertsteuersaetze
        /// </summary>
        public decimal[] Vat;

        public CountrySetting(int id, int lCID, string name, string cultureName, decimal[] vat, string currencyCode)
        {
            this.ID = id;
            LCID = lCID;
            Name = name;
            CultureName = cultureName;
            Vat = vat;
            CurrencyCode = currencyCode;
            DefaultVat = new decimal(0);
            DateTimeFormat = CultureBindingHelper.CurrentCulture.DateTimeFormat.ShortDatePattern;
            NumericFormat = CultureBindingHelper.CurrentCulture.NumberFormat.CurrencyDecimalDigits.ToString(CultureBindingHelper.CurrentCulture);
        }

    }
}

/*
 * Turns one contact record into a report data object. The constructor copies ten string values
 * from a TableDescription.Ansprechpartner into plain properties. Each property carries a
 * DisplayName of the form "Ansprechpartner.X", so tools that read component metadata see dotted
 * field names instead of the prefixed property names. The copy is made once, so later edits to the
 * source record do not show here. KundenDetailBlatt builds one of these for each contact of a
 * customer.
 */
using System.ComponentModel;

namespace WelleNex.DbModel.ListLabel
{
    internal class Ansprechpartner
    {
        private string _ansprechpartnerAdresse;
        private string _ansprechpartnerEmail;
        private string _ansprechpartnerFirma;
        private string _ansprechpartnerFunktion;
        private string _ansprechpartnerTelefon;
        private string _ansprechpartnerNachname;
        private string _ansprechpartnerOrt;
        private string _ansprechpartnerPLZ;
        /// <summary>
        /// Backs AnsprechpartnerMobil even though the name is spelled differently; a rename must
        /// keep both the getter and the setter on this field.
        /// </summary>
        private string _ansprechparteMobil;
        private string _ansprechpartnerVorname;

        /// <summary>
        /// Reads every value through the passed record, so a null argument throws
        /// NullReferenceException before any property is set. Values are taken unchanged, including
        /// null strings.
        /// </summary>
        public Ansprechpartner(TableDescription.Ansprechpartner ansprechpartner)
        {
            AnsprechpartnerAdresse = ansprechpartner.Adresse;
            AnsprechpartnerEmail = ansprechpartner.Email;
            AnsprechpartnerFirma = ansprechpartner.Firma;
            AnsprechpartnerFunktion = ansprechpartner.Funktion;
            AnsprechpartnerMobil = ansprechpartner.Mobil;
            AnsprechpartnerNachname = ansprechpartner.Nachname;
            AnsprechpartnerOrt = ansprechpartner.Ort;
            AnsprechpartnerPLZ = ansprechpartner.PLZ;
            AnsprechpartnerTelefon = ansprechpartner.Telefon;
            AnsprechpartnerVorname = ansprechpartner.Vorname;
        }

        /// <summary>
        /// Metadata-driven consumers show the DisplayName, not the property name. Changing either
        /// string changes the field name they see.
        /// </summary>
        [DisplayName("Ansprechpartner.Adresse")]
        public string AnsprechpartnerAdresse
        {
            get { return _ansprechpartnerAdresse; }
            set { _ansprechpartnerAdresse = value; }
        }

        [DisplayName("Ansprechpartner.Email")]
        public string AnsprechpartnerEmail
        {
            get { return _ansprechpartnerEmail; }
            set { _ansprechpartnerEmail = value; }
        }

        [DisplayName("Ansprechpartner.Firma")]
        public string AnsprechpartnerFirma
        {
            get { return _ansprechpartnerFirma; }
            set { _ansprechpartnerFirma = value; }
        }

        [DisplayName("Ansprechpartner.Funktion")]
        public string AnsprechpartnerFunktion
        {
            get { return _ansprechpartnerFunktion; }
            set { _ansprechpartnerFunktion = value; }
        }

        [DisplayName("Ansprechpartner.Mobil")]
        public string AnsprechpartnerMobil
        {
            get { return _ansprechparteMobil; }
            set { _ansprechparteMobil = value; }
        }

        [DisplayName("Ansprechpartner.Nachname")]
        public string AnsprechpartnerNachname
        {
            get { return _ansprechpartnerNachname; }
            set { _ansprechpartnerNachname = value; }
        }

        [DisplayName("Ansprechpartner.Ort")]
        public string AnsprechpartnerOrt
        {
            get { return _ansprechpartnerOrt; }
            set { _ansprechpartnerOrt = value; }
        }

        [DisplayName("Ansprechpartner.PLZ")]
        public string AnsprechpartnerPLZ
        {
            get { return _ansprechpartnerPLZ; }
            set { _ansprechpartnerPLZ = value; }
        }

        [DisplayName("Ansprechpartner.Telefon")]
        public string AnsprechpartnerTelefon
        {
            get { return _ansprechpartnerTelefon; }
            set { _ansprechpartnerTelefon = value; }
        }

        [DisplayName("Ansprechpartner.Vorname")]
        public string AnsprechpartnerVorname
        {
            get { return _ansprechpartnerVorname; }
            set { _ansprechpartnerVorname = value; }
        }
    }
}

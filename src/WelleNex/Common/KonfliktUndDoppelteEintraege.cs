/*
 * Collects the results of a conflict check for display. KonfliktUndDoppelteEintraege pairs two
 * lists of KonflikteAnzeigeEintrag: internal duplicates and conflicts. Each entry carries the
 * affected value, how often it occurs and a KonfliktTyp. KonfliktTyp wraps a KonflikteArten value
 * and turns it into a German text for the user interface. All fields are set once in the
 * constructors and exposed read-only.
 */
using System.Collections.Generic;
using WelleNex2013.Logic;

namespace WelleNex.Common
{
    public class KonfliktUndDoppelteEintraege
    {
        public KonfliktUndDoppelteEintraege(List<KonflikteAnzeigeEintrag> interneDoppelteEintrage, List<KonflikteAnzeigeEintrag> konflikte)
        {
            // Both lists are kept as the same references the caller passes in, so later changes by
            // the caller show through here. Null is not rejected, so readers must check for it.
            InterneDoppelteEintrage = interneDoppelteEintrage;
            Konflikte = konflikte;
        }

        public List<KonflikteAnzeigeEintrag> InterneDoppelteEintrage { get; private set; }
        public List<KonflikteAnzeigeEintrag> Konflikte { get; private set; }
    }

    public class KonflikteAnzeigeEintrag
    {
        private readonly int _anzahl;
        private readonly KonfliktTyp _anzeigeKonflikt;
        private readonly string _wert;

        /// <summary>
        /// Nothing is validated here: the value may be null and the count may be zero or negative.
        /// </summary>
        public KonflikteAnzeigeEintrag(string wert, KonfliktTyp typ, int anzahl)
        {
            _wert = wert;
            _anzeigeKonflikt = typ;
            _anzahl = anzahl;
        }

        public int Anzahl
        {
            get { return _anzahl; }
        }

        public string Wert
        {
            get { return _wert; }
        }

        public KonfliktTyp AnzeigeKonflikt
        {
            get { return _anzeigeKonflikt; }
        }
    }

    public class KonfliktTyp
    {
        private readonly KonflikteArten _art;

        public KonfliktTyp(KonflikteArten art)
        {
            _art = art;
        }

        public KonflikteArten Art
        {
            get { return _art;}
        }

        public string AnzeigeName
        {
            get
            {
                // For example, KonfliktExternIntern yields "Eintrag kommt intern und extern vor".
                // Any enum member not listed here falls through to the empty string.
                switch (Art)
                {
                    case KonflikteArten.WarnungInternDoppelt:
                        return "Interner Doppelter Eintrag";
                    case KonflikteArten.KonfliktExternIntern:
                        return "Eintrag kommt intern und extern vor";
                    case KonflikteArten.KonfliktInternDoppelt:
                        return "Der Eintrag kommt intern mehrfach vor";
                    case KonflikteArten.KonfliktExternDoppelt:
                        return "Der Eintrag kommt extern mehrfach vor";
                    case KonflikteArten.KonfliktExistiertNicht:
                        return "Der Eintrag existiert nicht";
                    default:
                        return "";
                }
            }
        }
    }
}

using System;
using System.Collections.Generic;
using System.Linq;
using WelleNex.DbModel.TableDescription;
using WelleNex.Einstellungen;

namespace WelleNex.Dokumente
{
    /// <summary>
    ///     Rechnet die Summen eines Dokuments: Netto, MwSt. und Brutto je Steuersatz (Aufteilungen) aus den
    ///     Positionen (ohne Alternativpositionen), mit Rabatt, Ab-/Zuschlag und Versandkosten des Dokuments
    /// </summary>
    public static class DokumentRechner
    {
        /// <summary>
        ///     Ergebnis einer Berechnung; die Beträge sind auf 2 Stellen gerundet
        /// </summary>
        public class Summen
        {
            public decimal SummeNetto { get; set; }

            public decimal SummeMwst { get; set; }

            public decimal SummeBrutto { get; set; }

            /// <summary>
            ///     Rabatt des Dokuments (positiv), brutto wenn das Dokument Bruttopreise hat, sonst netto; ebenso die beiden folgenden
            /// </summary>
            public decimal SummeRabatt { get; set; }

            /// <summary>
            ///     Zuschlag des Dokuments, negativ bei einem Abzug
            /// </summary>
            public decimal SummeZuschlag { get; set; }

            public decimal SummeVersandkosten { get; set; }

            /// <summary>
            ///     Die verwendeten Steuersätze, aufsteigend
            /// </summary>
            public List<decimal> MwStList { get; } = new List<decimal>();

            public List<MwStAufteilung> Aufteilungen { get; } = new List<MwStAufteilung>();
        }

        /// <summary>
        ///     Netto- und MwSt.-Betrag zu einem Steuersatz
        /// </summary>
        public class MwStAufteilung
        {
            public decimal MwStSatz { get; set; }

            public decimal NettoBetragGerundet { get; set; }

            public decimal MwStBetragGerundet { get; set; }
        }

        /// <summary>
        ///     Summen des ganzen Dokuments
        /// </summary>
        public static Summen Berechnung(Dokument dokument)
        {
            return Berechne(dokument, BerechnungsPositionen(dokument), true);
        }

        /// <summary>
        ///     Summen je Kapitel (HauptGruppe) in der Reihenfolge der Positionen, ohne die Beträge des Dokuments
        ///     (Rabatt, Zuschlag, Versandkosten); Positionen ohne Kapitel stehen unter ""
        /// </summary>
        public static Dictionary<string, Summen> BerechnungUeberGruppen(Dokument dokument)
        {
            return BerechnungsPositionen(dokument)
                .GroupBy(position => position.HauptGruppe ?? "")
                .ToDictionary(gruppe => gruppe.Key, gruppe => Berechne(dokument, gruppe, false));
        }

        private static IEnumerable<DokumentPosition> BerechnungsPositionen(Dokument dokument)
        {
            return (dokument.Positionen ?? Enumerable.Empty<DokumentPosition>()).Where(position => !position.IsAlternativposition);
        }

        private static Summen Berechne(Dokument dokument, IEnumerable<DokumentPosition> positionen, bool mitDokumentBetraegen)
        {
            // ungerundete Beträge je Steuersatz
            var netto = new Dictionary<decimal, decimal>();
            var brutto = new Dictionary<decimal, decimal>();
            foreach (var position in positionen)
            {
                var satz = Satz(dokument, position.MwStProzent);
                Addiere(netto, satz, position.SummeNetto);
                Addiere(brutto, satz, dokument.NotUseMwst ? position.SummeNetto : position.SummeBrutto);
            }

            var summen = new Summen();
            if (mitDokumentBetraegen)
            {
                var anteile = new Dictionary<decimal, decimal>(netto);
                var positionenNetto = anteile.Values.Sum();
                var rabatt = dokument.RabattProzent != 0 ? positionenNetto * dokument.RabattProzent / 100 : dokument.RabattNetto;
                var zuschlag = dokument.ZuschlagProzent != 0 ? positionenNetto * dokument.ZuschlagProzent / 100 : dokument.ZuschlagNetto;
                var versandkostenSatz = dokument.GetVersandkostenMwstProzent();

                summen.SummeRabatt = -Verteile(dokument, -rabatt, dokument.GetRabattMwStProzent(), anteile, netto, brutto);
                summen.SummeZuschlag = Verteile(dokument, zuschlag, dokument.GetZuschlagMwStProzent(), anteile, netto, brutto);
                summen.SummeVersandkosten = versandkostenSatz.HasValue
                    ? Verteile(dokument, dokument.VersandkostenNetto, versandkostenSatz, anteile, netto, brutto)
                    : 0;
            }

            foreach (var satz in netto.Keys.OrderBy(s => s))
            {
                var aufteilung = new MwStAufteilung { MwStSatz = satz };
                if (dokument.IsBrutto)
                {
                    var bruttoGerundet = Runde(brutto[satz]);
                    aufteilung.MwStBetragGerundet = Runde(bruttoGerundet * satz / (100 + satz));
                    aufteilung.NettoBetragGerundet = bruttoGerundet - aufteilung.MwStBetragGerundet;
                }
                else
                {
                    aufteilung.NettoBetragGerundet = Runde(netto[satz]);
                    aufteilung.MwStBetragGerundet = Runde(aufteilung.NettoBetragGerundet * satz / 100);
                }

                // ein Steuersatz, auf den kein Betrag fällt (z.B. reine Textpositionen), zählt nicht
                if (aufteilung.NettoBetragGerundet == 0 && aufteilung.MwStBetragGerundet == 0)
                {
                    continue;
                }

                summen.Aufteilungen.Add(aufteilung);
                summen.MwStList.Add(satz);
                summen.SummeNetto += aufteilung.NettoBetragGerundet;
                summen.SummeMwst += aufteilung.MwStBetragGerundet;
            }

            summen.SummeBrutto = summen.SummeNetto + summen.SummeMwst;
            return summen;
        }

        /// <summary>
        ///     Verteilt einen Nettobetrag des Dokuments auf die Steuersätze: ganz auf den festen Satz, wenn einer
        ///     gesetzt ist (sonst -1, siehe Dokument.GetRabattMwStProzent), sonst anteilig nach den Nettobeträgen
        ///     der Positionen. Gibt den gerundeten Betrag zurück, brutto bei Bruttopreisen.
        /// </summary>
        private static decimal Verteile(Dokument dokument, decimal betragNetto, decimal? festerSatz, Dictionary<decimal, decimal> anteile, Dictionary<decimal, decimal> netto, Dictionary<decimal, decimal> brutto)
        {
            var gesamt = anteile.Values.Sum();
            var teile = festerSatz.HasValue || gesamt == 0
                ? new Dictionary<decimal, decimal> { { Satz(dokument, festerSatz ?? Settings.Instance.MwStSatzStandardValue), betragNetto } }
                : anteile.ToDictionary(anteil => anteil.Key, anteil => betragNetto * anteil.Value / gesamt);

            decimal betrag = 0;
            foreach (var teil in teile)
            {
                var teilBrutto = teil.Value * (1 + teil.Key / 100);
                Addiere(netto, teil.Key, teil.Value);
                Addiere(brutto, teil.Key, teilBrutto);
                betrag += dokument.IsBrutto ? teilBrutto : teil.Value;
            }

            return Runde(betrag);
        }

        /// <summary>
        ///     Der wirksame Steuersatz: 0, wenn für das Dokument keine MwSt. berechnet wird
        /// </summary>
        private static decimal Satz(Dokument dokument, decimal mwStProzent)
        {
            return dokument.NotUseMwst ? 0 : mwStProzent;
        }

        private static void Addiere(Dictionary<decimal, decimal> betraege, decimal satz, decimal betrag)
        {
            betraege.TryGetValue(satz, out var bisher);
            betraege[satz] = bisher + betrag;
        }

        /// <summary>
        ///     Auf 2 Stellen gerundet, immer mit 2 Nachkommastellen (200 wird 200.00, für die Texte des Drucks)
        /// </summary>
        private static decimal Runde(decimal betrag)
        {
            return Math.Round(betrag, 2, MidpointRounding.AwayFromZero) + 0.00m;
        }
    }
}

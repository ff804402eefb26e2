using System;
using WelleNex.DbModel.TableDescription;

namespace WelleNex.Dokumente
{
    /// <summary>
    ///     Angaben zu einer Kopie (DokumenteKopieren.Details); die Kopie übernimmt immer Kunde, Beträge, Texte und Positionen
    /// </summary>
    public class DokumentCopyDescription
    {
    }

    /// <summary>
    ///     Kopiert ein Dokument in ein neues Dokument des Typs T: alle Spalten der Quelle (über den Kopierkonstruktor
    ///     T(Dokument), CopyBaseToChild) und Kopien ihrer Positionen; Nummer, Datum, Fälligkeit und Status bekommt die
    ///     Kopie wie ein neues Dokument dieses Typs. Gespeichert wird sie erst im Wizard.
    /// </summary>
    public static class DokumentCopy<T> where T : Dokument
    {
        public static Dokument Copy(DokumentCopyDescription details, Dokument source)
        {
            var neu = (T)Activator.CreateInstance(typeof(T), new object[] { true });
            var kopie = (T)Activator.CreateInstance(typeof(T), new object[] { source });

            kopie.ID = 0;
            kopie._DELETE = false;
            kopie.Betreff = neu.Betreff;
            kopie.Datum = neu.Datum;
            kopie.FaelligkeitsDatum = neu.FaelligkeitsDatum;
            kopie.NextMahnDatum = neu.NextMahnDatum;
            kopie.ZeigeFaelligkeit = neu.ZeigeFaelligkeit;
            kopie.Status = neu.Status;
            kopie.MahnStatus = 0;
            kopie.OffeneBetrag = 0;
            kopie.Wiederholung = null;
            kopie.WiederholungStatus = false;

            foreach (var position in source.Positionen)
            {
                var neuePosition = kopie.NewPosition();
                CopyBaseToChild.DoCopy(position, neuePosition);
                neuePosition.ID = 0;
                neuePosition._DELETE = false;
                neuePosition.Dokument = kopie;
                kopie.Positionen.Add(neuePosition);
            }

            kopie.CalculateSummen();
            return kopie;
        }
    }
}

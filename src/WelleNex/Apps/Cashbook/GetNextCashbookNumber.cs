/*
 * Works out the next receipt number for a cash register from its reset style. A yearly or monthly
 * reset keeps the stored next number only while its timestamp falls in the current year or month,
 * and otherwise starts again at 1. Any other style continues after the highest number already
 * booked for that register.
 */
using System;
using WelleNex._Resources.Languages;
using WelleNex.DbModel.TableDescription;
using WelleNex.Kassabuch;

namespace WelleNex.Apps.Cashbook
{
    /// <summary>
    ///     Nächste Belegnummer einer Kasse, nach ihrer Rücksetzart
    /// </summary>
    public static class GetNextCashbookNumber
    {
        public static int GetNextNumber(KassenbuchKasse kasse)
        {
            var resetStyle = ResetStyle.ResetStyleItemSource[kasse.ResetStyle];
            var stand = kasse.NaechsteNummerTimeStamp;
            if (resetStyle == Strings.JAEHRLICH)
            {
                // Math.Max keeps the result at least 1, e.g. a stored NaechsteNummer of 0 with a
                // timestamp from this year still gives 1, and a timestamp from last year gives 1
                // regardless.
                return stand != null && stand.Value.Year == DateTime.Now.Year ? Math.Max(kasse.NaechsteNummer, 1) : 1;
            }
            if (resetStyle == Strings.MONATLICH)
            {
                return stand != null && stand.Value.Year == DateTime.Now.Year && stand.Value.Month == DateTime.Now.Month ? Math.Max(kasse.NaechsteNummer, 1) : 1;
            }
            return DbModel.DAL.DalBase.SQL_get_int("SELECT Max(Nummer) FROM KassenbuchEintrag WHERE ID_KassenbuchKasse = " + kasse.ID) + 1;
        }
    }
}

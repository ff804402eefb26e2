/*
 * Builds a display label from a record number and a name, choosing the name by record kind:
 * private records prefer the first and last name and fall back to the company name, other records
 * prefer the company name and fall back to the personal names. The number and the name are joined
 * when both are present, and a localized placeholder is returned when neither is.
 */
using WelleNex._Resources.Languages;
using System;

namespace WelleNex.DbModel.DAL
{
    public static class DalSpecial
    {
        public static string BuildNumberName(bool isPrivat, string nummer, string firmenname, string nachname, string vorname)
        {
            var name = "";
            if (isPrivat)
            {
                // Null parts count as empty and whitespace is trimmed only for this test; the name
                // that gets assigned uses the untrimmed values.
                if (((nachname != null ? nachname.Trim() : "") + (vorname != null ? vorname.Trim() : "")) != "")
                {
                    name = vorname + " " + nachname;
                }
                else if ((firmenname != null ? firmenname.Trim() : "") != "")
                {
                    name = firmenname;
                }
            }
            else //gewerbe
            {
                if ((firmenname != null ? firmenname.Trim() : "") != "")
                {
                    name = firmenname;
                }
                else if (((nachname != null ? nachname.Trim() : "") + (vorname != null ? vorname.Trim() : "")) != "")
                {
                    // An empty first name is left out so the result has no leading space.
                    name = (vorname != "" ? vorname + " " : "") + nachname;
                }
            }

            // Example: nummer "100" with name "Muster GmbH" gives "100 | Muster GmbH", while
            // nummer "" with the same name gives just "Muster GmbH".
            if (!String.IsNullOrEmpty(nummer) && !String.IsNullOrEmpty(name))
            {
                return nummer + " | " + name;
            }
			if (String.IsNullOrEmpty(nummer) && !String.IsNullOrEmpty(name)) 
            {
                return name;
            }
            if (!String.IsNullOrEmpty(nummer) && String.IsNullOrEmpty(name))
            {
                return nummer;
            }

            // Reached only when both the number and the name are null or empty.
            return Strings.KEIN_NAME_ZUGEWIESEN;
        }
    }
}

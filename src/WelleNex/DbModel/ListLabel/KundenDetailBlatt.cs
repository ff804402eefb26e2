/*
 * Gathers, for one customer, report objects for all its contacts and for all documents returned by
 * GetDokumente. Both lists are built eagerly in the constructor.
 */
using System.Collections.Generic;
using System.Linq;
using WelleNex.DbModel.TableDescription;

namespace WelleNex.DbModel.ListLabel
{
    internal class KundenDetailBlatt
    {
        public KundenDetailBlatt(Customer customer)
        {
            Ansprechpartner = (from ansprechpartner in customer.Ansprechpartner
                               select new Ansprechpartner(ansprechpartner)).ToList();

            // Each Dokument wraps its own positions at this point as well, so the whole tree is
            // copied here.
            Dokumente = (from dokument in customer.GetDokumente()
                         select new Dokument(dokument)).ToList();
        }

        public List<Ansprechpartner> Ansprechpartner { get; set; }

        public List<Dokument> Dokumente { get; set; }
    }
}

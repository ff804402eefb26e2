/*
 * Saves a customer with one contact through the DAL and loads both into the Managers models. It
 * then checks the fields and the link between contact and customer. Finally it edits the model and
 * saves it back, confirming the DAL sees the change and keeps the rest.
 */
using System.Linq;
using WelleNex.DbModel.TableDescription;
using WelleNex.NewDbModel.Manager;
using Xunit;
using DAL = WelleNex.DbModel.DAL;

namespace WelleNex.Tests
{
    public class NewDbModelTests
    {
        public NewDbModelTests()
        {
            TestDatenbank.Sicherstellen();
        }

        [Fact]
        public void KundeMitAnsprechpartnerWirdInDieNeuenModelleGeladenUndZurueckgespeichert()
        {
            var kunde = new Customer { Nummer = new NumberString("K-0815"), Firma = "Neu GmbH", Ort = "Linz", Rabatt = 3m, IsPrivat = true };
            // Saved first without dependencies to obtain the ID; the second save below also writes
            // the added contact.
            DAL.Customer.UpdateInsertDeleteWithoutDependencies(kunde);
            kunde.Ansprechpartner.Add(new Ansprechpartner { Vorname = "Clara", Nachname = "Klug" });
            DAL.Customer.UpdateInsertDelete(kunde);

            // Contacts are initialized before customers, and the test then expects the contact's
            // Customer to be the very wrapper found below.
            Managers.InitAnsprechpartner();
            Managers.InitCustomer();
            var neu = Managers.Customer.Collection.Single(k => k.DatenbankObjekt.ID == kunde.ID);
            Assert.Equal("K-0815", neu.Nummer.Value);
            Assert.Equal("Neu GmbH", neu.Firma);
            Assert.Equal(3m, neu.Rabatt);
            Assert.True(neu.IsPrivat);
            var ansprechpartner = Assert.Single(neu.Ansprechpartner);
            Assert.Equal("Klug", ansprechpartner.Nachname);
            Assert.Same(neu, ansprechpartner.Customer);

            neu.Ort = "Graz";
            // Writes the model back. The re-read shows the changed town, the unchanged number and
            // company, and still exactly one contact.
            neu.InsertUpdate();
            var gelesen = DAL.Customer.GetOne(kunde.ID);
            Assert.Equal("Graz", gelesen.Ort);
            Assert.Equal("K-0815", gelesen.Nummer.Value);
            Assert.Equal("Neu GmbH", gelesen.Firma);
            Assert.Equal(new[] { "Clara" }, DAL.Ansprechpartner.Get().Where(a => a.ID_Customer == kunde.ID).Select(a => a.Vorname));
        }
    }
}

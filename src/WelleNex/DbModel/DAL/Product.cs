/*
 * Static data access for the Product table and the rows that hang off a product.
 * UpdateInsertDelete checks the article number of a new product, writes the product and deletes
 * stored prices that are missing from its list. It then writes the product's movements and prices
 * under the product's key and refreshes the shared price table. ClearTable also empties the
 * article file and image folders.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows;
using WelleNex._Resources.Languages;
using WelleNex;
using WelleNex.DbModel;
using WelleNex.DbModel.DAL;
using WelleNex.DbModel.TableDescription;
using WelleNex.Dokumente;
using WelleNex.Einstellungen;
using WelleNex.Extensions;
using WelleNex.FileUtility;

namespace WelleNex.DbModel.DAL
{
	public static class Product
	{
		public static Int64 Checksum()
		{
			return table.Checksum();
		}

		public static TrulyObservableCollection<TableDescription.Product> GetHigherIdThen(int x)
		{
			return table.Get("ID > " + x);
		}

		public static DataTable GetDataTable(string addWhere = "")
		{
			return table.GetDataTable(addWhere);
		}

		/// <summary>
		/// An id of -1, the default, means no WHERE clause, so all products are returned.
		/// </summary>
		public static TrulyObservableCollection<TableDescription.Product> Get(int id = -1)
		{
			var sql = "SELECT * FROM " + table.TableName;
			if(id != -1) sql += " WHERE ID = " + id;
			var ret = DalBase.SQL_select<TableDescription.Product>(sql);
			return new TrulyObservableCollection<TableDescription.Product>(ret);
		}

		public static void Delete(TableDescription.Product product)
		{
			product._DELETE = true;
			UpdateInsertDelete(product);
		}

		/// <summary>
		/// Each folder is removed recursively and recreated empty; errors are only logged, and the
		/// table is cleared anyway.
		/// </summary>
		public static void ClearTable()
		{
			try
			{
				if(Directory.Exists(Paths.ArtikelDateienOrdner.AbsoluterPfad))
					Directory.Delete(Paths.ArtikelDateienOrdner.AbsoluterPfad, true);
				Directory.CreateDirectory(Paths.ArtikelDateienOrdner.AbsoluterPfad);
				
				if(Directory.Exists(Paths.ArtikelbilderOrdner.AbsoluterPfad))
					Directory.Delete(Paths.ArtikelbilderOrdner.AbsoluterPfad, true);
				Directory.CreateDirectory(Paths.ArtikelbilderOrdner.AbsoluterPfad);
			}
			catch(Exception e)
			{
                Logger.Warning(e.StackTrace, "");
			}

			table.ClearTable();

		}

		/// <summary>
		/// Returns the first result of Get(id), or null when there is none; with -1 it is the first
		/// product of the whole table.
		/// </summary>
		public static TableDescription.Product First(int id)
		{
			TrulyObservableCollection<TableDescription.Product> tmp = Get(id);
			TableDescription.Product r = null;
			if(tmp.Count > 0)
				r = tmp[0];

			return r;
		}

		/// <summary>
		/// Runs only for new products. ArtikelnummerNn is incremented to the expected next number.
		/// If the entered CodeNr differs, the user is asked: Yes stores the entered number as the
		/// new pattern, while No changes nothing. On a match the entered number becomes the
		/// pattern, so the next increment continues from it.
		/// </summary>
		static void ProductNumberCheck(TableDescription.Product product)
		{
			//Fange FEHLER in der Artikelnummer ab und frage
			//LIEGT ein FEHLER beim NUmmmernsystem vor?
			Settings.Instance.RefreshNummern(); //Versuche einmal zu aktualisieren, falls urpsrünglich auf einer anderen hardware überhaupt keine vorlagen herrschten

			var inc = new Hochzaehlen(Settings.Instance.ArtikelnummerNn);
			var kundennr = inc.Increment();

			//Bei Abweichung, aber nur wen wirklich was eingetragen wirchlich eine neue Nummer war
			if(product.CodeNr.Value != kundennr)
			{
				var x = Hochzaehlen.GetMessageBoxTextWithExamples(product.CodeNr.Value, kundennr);
				var r = MessageBox.Show(x, Strings.NUMMERNSYSTEM_HAT_SICH_GEAENDERT, MessageBoxButton.YesNo);
				if(r == MessageBoxResult.Yes)
				{
					var Incrementer = new Hochzaehlen(product.CodeNr.Value);
					Settings.Instance.ArtikelnummerNn = Incrementer.SourceString; //-> Nur durch Kontrolle wird der QUellcode die Nummer auch hochzählen					
				}
			}
			else //Es ist KEIN Fehler in der Konfiguration überhaupt und die eingegebene Nummer ist wirklich gleich der gezählten
			{
				var incrementer = new Hochzaehlen(product.CodeNr.Value);
				Settings.Instance.ArtikelnummerNn = incrementer.SourceString;
			}
		}

		/// <summary>
		/// Writes only the product row and stores the result in product.ID, with no number check,
		/// no child rows and no price refresh.
		/// </summary>
		public static int UpdateInsertDeleteWithoutDependencies(TableDescription.Product product)
		{
			product.ID = table.UpdateInsertDelete(product);
			return product.ID;
		}

		public static int UpdateInsertDelete(TableDescription.Product product)
		{
			if(product == null)
				return 0;

			bool istNeu = product.ID == 0;
			if(istNeu)
			{
				ProductNumberCheck(product);
			}

			var koennteLeertesObjetSein = DalBase.UpdateInsertDelete(table.TableName, product);

			//Lösche vorherige preise wenn welche vorhanden waren
			TableDescription.Product productInDb = First(koennteLeertesObjetSein);
			if(productInDb != null)
			{
				var positionenZumLoeschen =
					productInDb.Productprices.Where(altePosition =>
													product.Productprices.All(neuePosition => neuePosition.ID != altePosition.ID));

				foreach(var position in positionenZumLoeschen.ToList())
				{
					position._DELETE = true;
					ProductPrice.UpdateInsertDelete(position);
				}
			}

			// Both loops set each non-null child's ID_Product to the written key and OR in the
			// product's delete flag, so deleting a product flags each of its movements and prices.
			for(int i = 0; i < product.ProductMovements.Count; i++)
			{
				var position = product.ProductMovements[i];
				if(position != null)
				{
					position.ID_Product = koennteLeertesObjetSein;
					position._DELETE |= product._DELETE;
                    ProductMovement.UpdateInsertDelete(position);
				}
			}

			for(int i = 0; i < product.Productprices.Count; i++)
			{
				var position = product.Productprices[i];
				if(position != null)  //Position prüfen
				{
					position.ID_Product = koennteLeertesObjetSein;
					position._DELETE |= product._DELETE;
					ProductPrice.UpdateInsertDelete(position);
				}
			}

			StaticTables.ProductPrices.Refresh();
			return product.ID;
		}

		public static TableDescription.Product GetOne(int id)
		{
			return table.Get("ID = " + id).SingleOrDefault();
		}

		static readonly DalTable<TableDescription.Product> table = new DalTable<TableDescription.Product>("Product");
	}
}

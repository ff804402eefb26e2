/*
 * Reads and writes order documents in the DokumentAuftrag table, using a shared DalTable for
 * queries and DalBase for saving, and mirrors saved child records into the StaticTables caches.
 * Lookups pass WHERE fragments to the table, and First and GetOne narrow a result to one record.
 * UpdateInsertDelete first advances the order number for new records and writes the header
 * synchronously to get its ID. A BackgroundWorker then saves positions, action-log entries and
 * status records, updates the caches on the dispatcher thread, and for updates or deletes removes
 * positions that no longer belong to the order. Delete sets _DELETE and reuses that path.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using WelleNex.DbModel.TableDescription;
using System.Data;
using System.Linq;
using WelleNex.ExceptionHandler;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Threading;
using WelleNex.Einstellungen;
using WelleNex.Extensions;
using WelleNex.Common;
using WelleNex.Dokumente;
using WelleNex._Resources.Languages;

namespace WelleNex.DbModel.DAL
{
	/// <summary>
	/// Beschreibungsklasse für die Tabelle »DokumentAuftrag«
	/// </summary>
	public static class DokumentAuftrag
	{
	    //###################################################### table
	    private static readonly DalTable<DbModel.TableDescription.DokumentAuftrag> table = new DalTable<DbModel.TableDescription.DokumentAuftrag>("DokumentAuftrag");

	    /// <summary>
	    /// Returns table.Get "ID > x"
	    /// </summary>
	    /// <param name="x">Value the returned IDs must be higher than</param>
	    /// <returns>observable collection of generated class</returns>
	    public static TrulyObservableCollection<DbModel.TableDescription.DokumentAuftrag> GetHigherIdThen(int x)
	    {
	        // Filters on IDs strictly above x, e.g. x = 7 gives "ID > 7".
	        return table.Get(string.Format("ID > {0}", x));
	    }

	    /// <summary>
	    /// gibt die Checksum der Tabelle zurück
	    /// </summary>
	    public static long Checksum()
	    {
	        // The table checksum is returned as long.
	        return (long)table.Checksum();
	    }

	    //######################################################## data
		/// <summary>
		/// gibt ein _gefüllte_ Datatable
		/// </summary>
		/// <param name="idCustomers">Primärschlüssel in Customers</param>
		/// <returns>ein _gefüllte_ Datatable</returns>
		public static DataTable GetDataTable(int idCustomers = -1)
		{
		    // idCustomers defaults to -1 and is passed unchanged, together with this table's name,
		    // to the shared Dokument helper.
		    return Dokument.GetDataTable(table.TableName, idCustomers);
		}

        public static DbModel.TableDescription.DokumentAuftrag First(int id)
        {
            // Looks the order up by ID through the table filter.
            var treffer = Get(id);
            DbModel.TableDescription.DokumentAuftrag auftrag = null;
            // With no match the result stays null; if several rows match, the first one wins.
            if (treffer.Count > 0)
            {
                auftrag = treffer[0];
            }

            return auftrag;
        }

		/// <summary>
		/// gibt eine Colleciton aus alle Elementen, deren ID übereinstimmt
		/// </summary>
		/// <param name="id">ID zum suchen</param>
		/// <returns>ObservableCollection der gewünschten Daten</returns>
        public static TrulyObservableCollection<DbModel.TableDescription.DokumentAuftrag> Get(int id)
		{
            // The int ID is appended straight into the filter, e.g. id 42 gives " ID = 42".
            return table.Get(" ID = " + id);
        }

		/// <summary>
		/// gibt die ganze DB Tabelle zurück
		/// </summary>
		/// <returns>ObservableCollection der gewünschten Daten</returns>
		public static TrulyObservableCollection<DbModel.TableDescription.DokumentAuftrag> Get()
		{
            // An empty filter returns the whole table.
            return table.Get("");
		}

		
        public static void Delete(DbModel.TableDescription.DokumentAuftrag oDokumentAuftrag)
		{
			// Sets the delete flag so UpdateInsertDelete handles the order and also cascades to
			// its positions and caches.
			oDokumentAuftrag._DELETE = true;
		    UpdateInsertDelete(oDokumentAuftrag);
		}


		/// <summary>
		/// Writes the order header now and its child records on a background thread, so the caller
		/// gets the ID before the children are stored.
		/// </summary>
		public static int UpdateInsertDelete(DbModel.TableDescription.DokumentAuftrag auftrag)
		{
			// A null order is ignored and reported as 0.
			if (auftrag == null)
				return 0;

			// ID 0 marks an unsaved order. Because this is tested before the delete flag, an
			// unsaved order marked for deletion is treated as an insert.
			bool isInsert = (auftrag.ID == 0);
			bool isDelete = auftrag._DELETE;

            //hochzählen
            if (isInsert)
            {
                // Shows a warning if the subject differs from what CreateBetreff would produce
                // now; the save continues either way.
                if (auftrag.Betreff.Value != auftrag.CreateBetreff().Value)
                {
                    MessageBox.Show(Strings.HOCHZAEHLSYSTEM_DOKUMENTE_WARNING);
                }

                // Advances the stored order number once per inserted order and writes the advanced
                // text back to Settings.
                var hochzaehlen = new Hochzaehlen(Settings.Instance.NummerAuftrag);
                hochzaehlen.Increment();
                Settings.Instance.NummerAuftrag = hochzaehlen.SourceString; //Wert wird erst später (nach der query in UpdateInsertDelete(...)) in den Settings gespeichert.
            }

			//erst Auftrag. Wichtig! ID holen
            var id = DalBase.UpdateInsertDelete(table.TableName, auftrag, false);
            
            // Copies the positions before the worker starts, so both the save loop and the later
            // reconciliation use this fixed list.
            var snapshotPositionen = auftrag.Positionen.ToList();
            // Each call creates its own worker.
            var bgWorker = new BackgroundWorker();
            bgWorker.DoWork += delegate
                               {
                                   // Here Activate is called before the try block, so an exception
                                   // from it is not passed to the handler below; End runs in
                                   // RunWorkerCompleted.
                                   BackgroundWorkerHandler.Activate();

                                   try
                                   {
                                       //jetzt aufspalten auf Dokumentenpositionen & ActionLog
                                       foreach (var position in snapshotPositionen.Where(position => position != null))
                                       {
                                            // A position that is not an order position makes this
                                            // cast throw, and the catch below handles it.
                                            DbModel.TableDescription.DokumentAuftragPosition dokumentAuftragPosition = (DbModel.TableDescription.DokumentAuftragPosition) position;

                                            // Assigns the header ID obtained above, which is why
                                            // the header save has to come first.
                                            dokumentAuftragPosition.SetDokumentAuftrag(id);
                                            WelleNex.DbModel.DAL.DokumentAuftragPosition.UpdateInsertDelete(dokumentAuftragPosition);

                                            var positionLocalCopy = position;
                                           // Skips positions already cached under the same ID;
                                           // otherwise the add is run on the dispatcher thread via
                                           // Invoke, which waits for completion.
                                           if (
                                               StaticTables.AuftragPositionen.Collection.All(
                                                   x => x.ID != positionLocalCopy.ID))
                                               Application.Current.Dispatcher.Invoke(
                                                   () =>
                                                   StaticTables.AuftragPositionen.Collection.Add(
                                                       dokumentAuftragPosition));
                                       }

                                       // Action-log entries come straight from the order, not from
                                       // a copy, and each is saved before its cache update.
                                       foreach (var logentry in auftrag.ActionLog.Where(p => p != null))
                                       {
                                           ActionLog.UpdateInsertDelete(logentry);
                                           var logentryLocalCopy = logentry;
                                           // Keeps the action-log cache consistent with the saved
                                           // entry: flagged entries are removed if present, others
                                           // are added if absent.
                                           Application.Current.Dispatcher.Invoke(() =>
                                           {
                                               if (logentryLocalCopy._DELETE)
                                               {
                                                   if (StaticTables.Actionlog.Collection.Contains(logentryLocalCopy))
                                                       StaticTables.Actionlog.Collection.Remove(logentryLocalCopy);
                                               }
                                               else
                                               {
                                                   if (!StaticTables.Actionlog.Collection.Contains(logentryLocalCopy))
                                                       StaticTables.Actionlog.Collection.Add(logentryLocalCopy);
                                               }

                                           });

                                       }

                                       // Status records are saved and mirrored into the
                                       // DatensatzInformationen cache the same way as the action
                                       // log.
                                       foreach (var status in auftrag.DokumentStatus.Where(status => status != null)
                                           )
                                       {
                                           DatensatzInformation.UpdateInsertDelete(status);
                                           var statusLocalCopy = status;
                                           Application.Current.Dispatcher.Invoke(() =>
                                           {
                                               if (statusLocalCopy._DELETE)
                                               {
                                                   if (StaticTables.DatensatzInformationen.Collection
                                                       .Contains(statusLocalCopy))
                                                       StaticTables.DatensatzInformationen.Collection.Remove(
                                                           statusLocalCopy);
                                               }
                                               else
                                               {
                                                   if (
                                                       !StaticTables.DatensatzInformationen.Collection.Contains(
                                                           (statusLocalCopy)))
                                                       StaticTables.DatensatzInformationen.Collection.Add(
                                                           statusLocalCopy);
                                               }

                                           });
                                       }

                                       // A newly inserted order has no earlier positions to
                                       // compare against, so nothing more is done.
                                       if (isInsert)
		                                       return;

		                               if (isDelete)
		                               {
		                                   // On delete every position currently on the order is
		                                   // flagged and saved, and it is removed from the cache
		                                   // when cached.
		                                   foreach (var pos in auftrag.Positionen)
		                                   {
		                                       pos._DELETE = true;
		                                       WelleNex.DbModel.DAL.DokumentAuftragPosition.UpdateInsertDelete(
		                                           (DbModel.TableDescription.DokumentAuftragPosition)pos);

		                                       // This Contains check runs on the worker thread
		                                       // before the removal is dispatched.
		                                       if (StaticTables.AuftragPositionen.Collection.Contains(pos))
		                                       {
		                                           DokumentPosition dokumentPositionLocalCopy = pos;
		                                           Application.Current.Dispatcher.Invoke(
		                                               () => StaticTables.AuftragPositionen.Collection.Remove(
		                                                   (DbModel.TableDescription.DokumentAuftragPosition) dokumentPositionLocalCopy));
		                                       }
		                                   }
		                                   // A deleted order needs no reconciliation with its
		                                   // stored positions.
		                                   return;
		                               }

		                               // Reloads the stored order so its saved positions can be
		                               // compared with the snapshot.
		                               DbModel.TableDescription.DokumentAuftrag tmpAuftrag = First(auftrag.ID);

		                               var alteDokumentPositionen = tmpAuftrag.Positionen;
		                               // Keeps only stored positions with no matching ID in the
		                               // snapshot, e.g. stored 10, 11, 12 against snapshot 10, 12
		                               // leaves 11 to delete.
		                               foreach (var altePosition in
                                           alteDokumentPositionen.Where(
		                                   altePosition =>
		                                       snapshotPositionen.All(
		                                           neuePosition =>
		                                               (neuePosition).ID !=
		                                               (altePosition).ID)))
		                               {
		                                   // Each orphaned position is flagged and saved, deleting
		                                   // it through the position table's own write path.
		                                   altePosition._DELETE = true;
                                           DokumentAuftragPosition.UpdateInsertDelete((DbModel.TableDescription.DokumentAuftragPosition)altePosition);

                                           var position = altePosition;
		                                   // The removal from the cache runs on the dispatcher
		                                   // thread, guarded by a Contains check.
		                                   Application.Current.Dispatcher.Invoke(() =>
		                                   {
		                                       if (
		                                           StaticTables.AuftragPositionen.Collection.Contains(
		                                               (DbModel.TableDescription.DokumentAuftragPosition) position))
		                                           StaticTables.AuftragPositionen.Collection.Remove(
		                                               (DbModel.TableDescription.DokumentAuftragPosition) position);
		                                   });

		                               }

		                           }
		                           catch (Exception ex)
		                           {
		                               // Exceptions raised inside the try are passed to the
		                               // central handler.
		                               ExceptionHandler.Handler.HandleException(ex);
		                           }
		                       };


            // When the worker finishes, End is called to match the Activate call above.
            bgWorker.RunWorkerCompleted +=
                delegate(object sender, RunWorkerCompletedEventArgs args) { BackgroundWorkerHandler.End(); };

            // Returns without waiting for the background save.
            bgWorker.RunWorkerAsync();

			// The order's ID property is returned as read after the header save.
			return auftrag.ID;
		}

	    public static DbModel.TableDescription.DokumentAuftrag GetOne(int id)
	    {
	        // Returns null when no order has this ID; more than one match makes SingleOrDefault
	        // throw.
	        return table.Get(string.Format("ID = {0}", id)).SingleOrDefault();
	    }
	}
}

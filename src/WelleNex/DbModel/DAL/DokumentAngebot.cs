/*
 * Reads and writes offer documents in the DokumentAngebot table through a shared DalTable and
 * DalBase, and keeps the application-wide StaticTables caches in step with what it saves. Read
 * methods either pass a WHERE fragment to the table or, for Get(int), build a full SELECT, and
 * First and GetOne reduce such a result to a single record. UpdateInsertDelete is the one write
 * path. On the calling thread it advances the offer number for new records and saves the header. A
 * BackgroundWorker then saves positions, action-log entries and status records, mirroring each
 * change into the caches through the application Dispatcher. Delete only sets the _DELETE flag and
 * goes through the same path.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Threading;
using WelleNex.Common;
using WelleNex.DbModel.TableDescription;
using WelleNex.Dokumente;
using WelleNex.Einstellungen;
using WelleNex.ExceptionHandler;
using WelleNex.Extensions;
using WelleNex._Resources.Languages;

namespace WelleNex.DbModel.DAL
{
	/// <summary>
	/// Beschreibungsklasse für die Tabelle »DokumentAngebot«
	/// </summary>
	public static class DokumentAngebot
	{
        
        //###################################################### table
        private static readonly DalTable<DbModel.TableDescription.DokumentAngebot> table = new DalTable<DbModel.TableDescription.DokumentAngebot>("DokumentAngebot");

        
        /// <summary>
        /// Returns every offer whose ID is strictly greater than x, e.g. x = 100 yields the filter
        /// "ID &gt; 100".
        /// </summary>
        public static TrulyObservableCollection<DbModel.TableDescription.DokumentAngebot> GetHigherIdThen(int x)
        {
            return table.Get(string.Format("ID > {0}", x));
        }

        
        public static long Checksum()
        {
            // The table checksum is widened to long so both document classes expose the same
            // return type.
            return (long)table.Checksum();
        }

        //######################################################## data
		public static DataTable GetDataTable(string addWhere = "")
		{
		    // addWhere is handed to the table unchanged; the default empty string applies no extra
		    // condition.
		    return table.GetDataTable(addWhere);
		}

		/// <summary>
		/// get the entire table
		/// </summary>
		/// <returns>observable collection of generated class</returns>
		public static TrulyObservableCollection<DbModel.TableDescription.DokumentAngebot> Get() {
			// An empty filter string makes the table return all rows.
			return table.Get("");
		}

		
        public static DbModel.TableDescription.DokumentAngebot First(int id)
        {
            // Uses the SQL-based Get(int) overload, not the table filter.
            var treffer = Get(id);
            DbModel.TableDescription.DokumentAngebot angebot = null;
            // An ID with no row yields an empty collection, so the result stays null; with several
            // rows only the first is used.
            if (treffer.Count > 0)
            {
                angebot = treffer[0];
            }

            return angebot;
        }

        public static TrulyObservableCollection<DbModel.TableDescription.DokumentAngebot> Get(int id) {
			// The ID is an int, so the WHERE clause is built by plain concatenation, e.g. id 42
			// gives "... WHERE ID = 42".
			string sql = "SELECT * FROM " + table.TableName + " WHERE ID = " + id + "";
			List<DbModel.TableDescription.DokumentAngebot> ret = DalBase.SQL_select<DbModel.TableDescription.DokumentAngebot>(sql);
            // The plain list from DalBase is wrapped so callers get the same observable type as
            // the other Get overloads.
            return new TrulyObservableCollection<DbModel.TableDescription.DokumentAngebot>(ret);
		}

        public static DataTable GetDataTable(int idCustomers)
        {
            // Delegates to the shared Dokument helper, passing this table's name along with the
            // customer key.
            return Dokument.GetDataTable(table.TableName, idCustomers);
        }

        public static void Delete(DbModel.TableDescription.DokumentAngebot angebot)
        {
            // Marking the record instead of deleting it directly lets UpdateInsertDelete also
            // remove its positions and cache entries.
            angebot._DELETE = true;

            UpdateInsertDelete(angebot);
        }

        /// <summary>
        /// Saves the header synchronously and its child records asynchronously, so the returned ID
        /// is available before positions, logs and status are written.
        /// </summary>
        public static int UpdateInsertDelete(DbModel.TableDescription.DokumentAngebot angebot)
        {
            // Null input is a no-op that reports 0.
            if (angebot == null)
                return 0;

            // An ID of 0 means the record was never stored. This check comes first, so a record
            // with ID 0 and _DELETE set follows the insert path.
            bool isInsert = angebot.ID == 0;
            bool isDelete = angebot._DELETE;

            //hochzählen
            if (isInsert)
            {
                // Warns when the subject no longer matches the one CreateBetreff would generate,
                // but the insert still goes ahead.
                if (angebot.Betreff.Value != angebot.CreateBetreff().Value)
                    MessageBox.Show(Strings.HOCHZAEHLSYSTEM_DOKUMENTE_WARNING);

                // Builds the counter from the current offer number, advances it, and writes the
                // new text back into Settings.
                Hochzaehlen hochzaehlen = new Hochzaehlen(Settings.Instance.NummerAngebot);
                hochzaehlen.Increment();
                Settings.Instance.NummerAngebot = hochzaehlen.SourceString; //Wert wird erst später (nach der query in UpdateInsertDelete(...)) in den Settings gespeichert.
            }

            //erst Angebot. Wichtig! ID holen
            var id = DalBase.UpdateInsertDelete(table.TableName, angebot, false);
            
            // The position list is copied on the calling thread, so the worker iterates a fixed
            // list even if the document's collection changes meanwhile.
            var snapshotPositionen = angebot.Positionen.ToList();
            BackgroundWorker bgWorker = new BackgroundWorker();

            bgWorker.DoWork += delegate
                               {
                                   try
                                   {
                                       // Registers the running work with BackgroundWorkerHandler;
                                       // RunWorkerCompleted calls End to balance it.
                                       BackgroundWorkerHandler.Activate();

                                       //jetzt aufspalten auf Dokumentenpositionen & ActionLog
                                       foreach (var position in snapshotPositionen.Where(m => m != null))
                                       {
                                            // The cast throws if a position is not an offer
                                            // position, which ends the loop and lands in the catch
                                            // below.
                                            DbModel.TableDescription.DokumentAngebotPosition dokumentAngebotPosition = (DbModel.TableDescription.DokumentAngebotPosition) position;

                                            // Links the position to the header ID returned by the
                                            // save above, which is why the header must be written
                                            // first.
                                            dokumentAngebotPosition.SetDokumentAngebotWithoutPropertyChanging(id);
                                            WelleNex.DbModel.DAL.DokumentAngebotPosition.UpdateInsertDelete(dokumentAngebotPosition);

                                            var positionLocalCopy = position;
                                            // Adds the position to the cache only when no cached
                                            // entry has the same ID. Dispatcher.Invoke runs the
                                            // add on the dispatcher thread and waits for it.
                                            if (
                                                StaticTables.AngebotsPositionen.Collection.All(
                                                    x => x.ID != positionLocalCopy.ID))
                                                Application.Current.Dispatcher.Invoke(
                                                    () => StaticTables.AngebotsPositionen.Collection.Add(dokumentAngebotPosition));
                                       }

                                       // Unlike the positions, the action log is read directly
                                       // from the document while the worker runs.
                                       foreach (var logentry in angebot.ActionLog.Where(p => p != null))
                                       {
                                           ActionLog.UpdateInsertDelete(logentry);
                                           var logentryLocalCopy = logentry;
                                           // Each saved entry is mirrored into the cache. Deleted
                                           // entries are removed and others added, and the
                                           // Contains checks keep it free of duplicates.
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

                                       // Status records follow the same save-then-mirror pattern
                                       // as the action log, but against the DatensatzInformationen
                                       // cache.
                                       foreach (var status in angebot.DokumentStatus.Where(status => status != null)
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

                                       // A new document has no previously stored positions to
                                       // reconcile, so the work ends here.
                                       if (isInsert)
		                                       return;

		                               if (isDelete)
		                               {
		                                   // Deletion cascades over the document's current
		                                   // positions (not the snapshot). Each one is flagged,
		                                   // saved and dropped from the cache.
		                                   foreach (var pos in angebot.Positionen)
		                                   {
		                                       pos._DELETE = true;
		                                       WelleNex.DbModel.DAL.DokumentAngebotPosition.UpdateInsertDelete(
		                                           (DbModel.TableDescription.DokumentAngebotPosition)pos);

		                                       // The Contains check runs on the worker thread; only
		                                       // the removal is sent to the dispatcher.
		                                       if (StaticTables.AngebotsPositionen.Collection.Contains(pos))
		                                       {
		                                           DokumentPosition dokumentPositionLocalCopy = pos;
		                                           Application.Current.Dispatcher.Invoke(
		                                               () => StaticTables.AngebotsPositionen.Collection.Remove(
		                                                   (DbModel.TableDescription.DokumentAngebotPosition) dokumentPositionLocalCopy));
		                                       }
                                           }
                                           return;
		                               }

		                               // For an update, the stored version is reloaded to find
		                               // positions that were removed from the document.
		                               DbModel.TableDescription.DokumentAngebot tmpAngebot = First(angebot.ID);

                                       var alteDokumentPositionen = tmpAngebot.Positionen;
		                               // Selects stored positions whose ID appears nowhere in the
		                               // snapshot, e.g. stored IDs 5, 6, 7 against snapshot IDs 5,
		                               // 7 selects 6.
		                               foreach (var altePosition in
                                           alteDokumentPositionen.Where(
                                           altePosition =>
                                               snapshotPositionen.All(
                                                   neuePosition =>
                                                       (neuePosition).ID !=
                                                       (altePosition).ID)))
		                               {
		                                   // Removed positions are deleted through the same
		                                   // flag-and-save path as the document itself.
		                                   altePosition._DELETE = true;
                                           DokumentAngebotPosition.UpdateInsertDelete((DbModel.TableDescription.DokumentAngebotPosition)altePosition);

                                           var position = altePosition;
		                                   // The cache removal runs on the dispatcher thread, and
		                                   // the Contains check inside it avoids removing an entry
		                                   // that is not there.
		                                   Application.Current.Dispatcher.Invoke(() =>
		                                   {
		                                       if (StaticTables.AngebotsPositionen.Collection.Contains(
		                                           (DbModel.TableDescription.DokumentAngebotPosition) position))
		                                           StaticTables.AngebotsPositionen.Collection.Remove(
		                                               (DbModel.TableDescription.DokumentAngebotPosition) position);
		                                   });

		                               }

		                           }
		                           catch (Exception ex)
		                           {
		                               // Any failure inside the worker is handed to the central
		                               // handler instead of ending the worker with an error
		                               // result.
		                               ExceptionHandler.Handler.HandleException(ex);
		                           }
		                       };

            bgWorker.RunWorkerCompleted +=
                delegate(object sender, RunWorkerCompletedEventArgs args) { BackgroundWorkerHandler.End(); };

            // Starts the child-record work and returns immediately without waiting for it.
            bgWorker.RunWorkerAsync();

			// Returns the ID property as it stands after the header save, not the value returned
			// by DalBase.
			return angebot.ID;
		}

	    public static DbModel.TableDescription.DokumentAngebot GetOne(int id)
	    {
	                   // SingleOrDefault yields null when nothing matches and throws if more than
	                   // one row has this ID.
	                   return table.Get(string.Format("ID = {0}", id)).SingleOrDefault();
	    }
	}
}

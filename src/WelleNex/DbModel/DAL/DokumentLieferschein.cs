/*
 * Reads and saves Lieferschein documents in the DokumentLieferschein table, either through a
 * DalTable or through raw SQL selects via DalBase. Saving writes the main row on the calling
 * thread and advances the NummerLieferschein counter setting on insert. It then hands product
 * movements, positions, action log entries and status records to a BackgroundWorker, which writes
 * each one to the database and mirrors it into the StaticTables collections on the application
 * dispatcher. On an update, positions that are no longer on the document are found by re-reading
 * the stored row and are deleted. IsSaving is set before the main write and is cleared in the
 * worker once the movements are stored, or when an error occurs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows;
using WelleNex.Common;
using WelleNex.DbModel.TableDescription;
using WelleNex.Dokumente;
using WelleNex.Einstellungen;
using WelleNex.ExceptionHandler;
using WelleNex.Extensions;
using WelleNex._Resources.Languages;

namespace WelleNex.DbModel.DAL
{
    public static class DokumentLieferschein
    {
        /// <summary>
        /// DalTable bound to the table named "DokumentLieferschein"; its TableName is the table
        /// that every query and write in this class uses.
        /// </summary>
        private static readonly DalTable<DbModel.TableDescription.DokumentLieferschein> table;

        static DokumentLieferschein()
        {
            DokumentLieferschein.table = new DalTable<DbModel.TableDescription.DokumentLieferschein>("DokumentLieferschein");
        }

        public static long Checksum()
        {
            return DokumentLieferschein.table.Checksum();
        }

        /// <summary>
        /// Filters with the condition "ID &gt; x"; for example, x = 41 returns only rows whose ID
        /// is 42 or higher.
        /// </summary>
        public static TrulyObservableCollection<DbModel.TableDescription.DokumentLieferschein> GetHigherIdThen(int x)
        {
            return DokumentLieferschein.table.Get("ID > " + x);
        }

        /// <summary>
        /// A null input gives an empty collection rather than null; each Dokument is wrapped
        /// through the DokumentLieferschein constructor.
        /// </summary>
        public static TrulyObservableCollection<DbModel.TableDescription.DokumentLieferschein> ConvertFromBase(List<DbModel.TableDescription.Dokument> aDokument)
        {
            List<DbModel.TableDescription.DokumentLieferschein> dokumentLieferscheinList = new List<DbModel.TableDescription.DokumentLieferschein>();
            if (aDokument != null)
            {
                dokumentLieferscheinList.AddRange(aDokument.Select(oDokument => new DbModel.TableDescription.DokumentLieferschein(oDokument)));
            }
            return new TrulyObservableCollection<DbModel.TableDescription.DokumentLieferschein>(dokumentLieferscheinList);
        }

        /// <summary>
        /// Passes this table's name and idCustomer, whose default is -1, unchanged to
        /// Dokument.GetDataTable.
        /// </summary>
        public static DataTable GetDataTable(int idCustomer = -1)
        {
            return Dokument.GetDataTable(DokumentLieferschein.table.TableName, idCustomer);
        }

        /// <summary>
        /// Returns the first row of Get(id), or null when nothing matches; id = -1 loads the whole
        /// table and returns its first row.
        /// </summary>
        public static DbModel.TableDescription.DokumentLieferschein First(int id)
        {
            TrulyObservableCollection<DbModel.TableDescription.DokumentLieferschein> trulyObservableCollection = DokumentLieferschein.Get(id);
            DbModel.TableDescription.DokumentLieferschein dokumentLieferschein = null;
            if (trulyObservableCollection.Count > 0)
                dokumentLieferschein = trulyObservableCollection[0];
            return dokumentLieferschein;
        }

        /// <summary>
        /// With id = -1 no WHERE clause is added and every row is returned; id = 7 gives "SELECT *
        /// FROM DokumentLieferschein WHERE ID = 7".
        /// </summary>
        public static TrulyObservableCollection<DbModel.TableDescription.DokumentLieferschein> Get(int id = -1)
        {
            string sql = "SELECT * FROM " + DokumentLieferschein.table.TableName;
            if (id != -1)
                sql = sql + " WHERE ID = " + id;
            List<DbModel.TableDescription.DokumentLieferschein> source = DalBase.SQL_select<DbModel.TableDescription.DokumentLieferschein>(sql);
            return new TrulyObservableCollection<DbModel.TableDescription.DokumentLieferschein>(source);
        }

        /// <summary>
        /// Setting _DELETE first makes the background step delete every position of this document.
        /// </summary>
        public static void Delete(DbModel.TableDescription.DokumentLieferschein lieferschein)
        {
            lieferschein._DELETE = true;
            UpdateInsertDelete(lieferschein);
        }

        /// <summary>
        /// Returns 0 for null, otherwise lieferschein.ID as it stands after the main write;
        /// dependent records are written later by the worker, so they may not be stored yet when
        /// this returns.
        /// </summary>
        public static int UpdateInsertDelete(DbModel.TableDescription.DokumentLieferschein lieferschein)
        {
            if (lieferschein == null)
                return 0;
            // Both flags are read before the main write, so the worker acts on the state the
            // object had when saving started.
            bool isInsert = lieferschein.ID == 0;
            bool isDelete = lieferschein._DELETE;
            lieferschein.IsSaving = true;
            if (isInsert)
            {
                // A Betreff that differs from the generated one only shows a warning; the save
                // continues and the counter still advances.
                if (lieferschein.Betreff.Value != lieferschein.CreateBetreff().Value)
                {
                    MessageBox.Show(Strings.HOCHZAEHLSYSTEM_DOKUMENTE_WARNING);
                }

                // Each insert parses the NummerLieferschein setting, increments it and stores the
                // result back, whether or not the Betreff used it.
                Hochzaehlen hochzaehlen = new Hochzaehlen(Settings.Instance.NummerLieferschein);
                hochzaehlen.Increment();
                Settings.Instance.NummerLieferschein = hochzaehlen.SourceString;
            }

            // The main row is written synchronously; its returned id becomes the foreign key the
            // worker puts on movements and positions.
            int id = DalBase.UpdateInsertDelete<DbModel.TableDescription.DokumentLieferschein>(DokumentLieferschein.table.TableName, lieferschein, false);

            //Alle dazugehörigen Daten werden in einem neuen Thread verarbeitet
            List<DbModel.TableDescription.DokumentPosition> snapshotPositionen = lieferschein.Positionen.ToList();
            // The positions were copied into a list above, so the worker iterates a fixed list and
            // compares stored positions against it even if Positionen changes after this returns.
            BackgroundWorker backgroundWorker = new BackgroundWorker();
            backgroundWorker.DoWork += (sender, args) => DokumentLieferschein.SaveDependentData(lieferschein, snapshotPositionen, id, isInsert, isDelete);
            // End pairs with the Activate call at the start of SaveDependentData and also runs
            // after an exception, because SaveDependentData catches it.
            backgroundWorker.RunWorkerCompleted += (sender, args) => BackgroundWorkerHandler.End();
            backgroundWorker.RunWorkerAsync();
            return lieferschein.ID;
        }

        /// <summary>
        /// Order: movements, then IsSaving is cleared, then positions, log entries and statuses; an
        /// insert stops there, a delete removes all positions, and an update removes positions
        /// missing from the snapshot.
        /// </summary>
        private static void SaveDependentData(DbModel.TableDescription.DokumentLieferschein lieferschein, List<DbModel.TableDescription.DokumentPosition> snapshotPositionen, int id, bool isInsert, bool isDelete)
        {
            try
            {
                BackgroundWorkerHandler.Activate();

                foreach (DbModel.TableDescription.ProductMovement movement in lieferschein.ProductMovements)
                {
                    movement.ID_DokumentLieferschein = id;
                    // Only new movements (ID <= 0) change StockTot, so saving an existing movement
                    // again does not count it twice; for example, stock 10 with an incoming
                    // quantity of 5 becomes 15, and with an outgoing one becomes 5.
                    if (movement.ID <= 0)
                    {
                        DbModel.TableDescription.Product product = StaticTables.Products.Collection.FirstOrDefault(p => p.ID == movement.ID_Product);
                        if (product != null)
                        {
                            // The stock change runs on the dispatcher thread, while the product's
                            // database write that follows runs on the worker thread.
                            Application.Current.Dispatcher.Invoke(() =>
                            {
                                if (movement.Incoming)
                                    product.StockTot += movement.Quantity;
                                else
                                    product.StockTot -= movement.Quantity;
                            });
                            Product.UpdateInsertDelete(product);
                        }
                    }
                    ProductMovement.UpdateInsertDelete(movement);
                    // The Contains check keeps a movement that is saved again from appearing twice
                    // in the shared collection.
                    Application.Current.Dispatcher.Invoke(() =>
                    {
                        if (!StaticTables.ProductMovements.Collection.Contains(movement))
                            StaticTables.ProductMovements.Collection.Add(movement);
                    });
                }

                lieferschein.IsSaving = false;

                foreach (DbModel.TableDescription.DokumentPosition position in snapshotPositionen.Where(p => p != null))
                {
                    // The cast requires every position to be a DokumentLieferscheinPosition; any
                    // other type throws, and the catch below handles it.
                    DbModel.TableDescription.DokumentLieferscheinPosition lieferscheinPosition = (DbModel.TableDescription.DokumentLieferscheinPosition)position;
                    lieferscheinPosition.SetDokumentLieferschein(id);
                    DokumentLieferscheinPosition.UpdateInsertDelete(lieferscheinPosition);
                    // Matching is by ID rather than by reference, so an object with the same ID
                    // that is already loaded is not added a second time.
                    if (StaticTables.LieferscheinePositionen.Collection.All(x => x.ID != lieferscheinPosition.ID))
                    {
                        Application.Current.Dispatcher.Invoke(() =>
                        {
                            StaticTables.LieferscheinePositionen.Collection.Add(lieferscheinPosition);
                        });
                    }
                }

                // Each entry is saved first, then kept in or removed from Actionlog according to
                // its _DELETE flag.
                foreach (DbModel.TableDescription.ActionLog logEntry in lieferschein.ActionLog.Where(l => l != null))
                {
                    ActionLog.UpdateInsertDelete(logEntry);
                    Application.Current.Dispatcher.Invoke(() =>
                    {
                        if (!logEntry._DELETE)
                        {
                            if (!StaticTables.Actionlog.Collection.Contains(logEntry))
                                StaticTables.Actionlog.Collection.Add(logEntry);
                        }
                        else if (StaticTables.Actionlog.Collection.Contains(logEntry))
                        {
                            StaticTables.Actionlog.Collection.Remove(logEntry);
                        }
                    });
                }

                // Statuses follow the same pattern against DatensatzInformationen.
                foreach (DbModel.TableDescription.DatensatzInformation status in lieferschein.DokumentStatus.Where(s => s != null))
                {
                    DatensatzInformation.UpdateInsertDelete(status);
                    Application.Current.Dispatcher.Invoke(() =>
                    {
                        if (!status._DELETE)
                        {
                            if (!StaticTables.DatensatzInformationen.Collection.Contains(status))
                                StaticTables.DatensatzInformationen.Collection.Add(status);
                        }
                        else if (StaticTables.DatensatzInformationen.Collection.Contains(status))
                        {
                            StaticTables.DatensatzInformationen.Collection.Remove(status);
                        }
                    });
                }

                // A new document has no stored positions that could be stale.
                if (isInsert)
                    return;

                if (isDelete)
                {
                    // On delete the live Positionen list is walked, not the snapshot, and each
                    // position is flagged and written as a delete.
                    foreach (DbModel.TableDescription.DokumentPosition position in lieferschein.Positionen)
                    {
                        position._DELETE = true;
                        DbModel.TableDescription.DokumentLieferscheinPosition lieferscheinPosition = (DbModel.TableDescription.DokumentLieferscheinPosition)position;
                        DokumentLieferscheinPosition.UpdateInsertDelete(lieferscheinPosition);
                        if (StaticTables.LieferscheinePositionen.Collection.Contains(lieferscheinPosition))
                        {
                            Application.Current.Dispatcher.Invoke(() => StaticTables.LieferscheinePositionen.Collection.Remove(lieferscheinPosition));
                        }
                    }
                    return;
                }

                // Re-reads the stored row; any stored position whose ID is not in the snapshot is
                // deleted, so stored IDs 1, 2, 3 and snapshot IDs 1, 3 delete position 2.
                DbModel.TableDescription.DokumentLieferschein gespeicherterLieferschein = DokumentLieferschein.First(lieferschein.ID);
                foreach (DbModel.TableDescription.DokumentPosition altePosition in gespeicherterLieferschein.Positionen.Where(alte => snapshotPositionen.All(neue => neue.ID != alte.ID)))
                {
                    altePosition._DELETE = true;
                    DbModel.TableDescription.DokumentLieferscheinPosition lieferscheinPosition = (DbModel.TableDescription.DokumentLieferscheinPosition)altePosition;
                    DokumentLieferscheinPosition.UpdateInsertDelete(lieferscheinPosition);
                    Application.Current.Dispatcher.Invoke(() =>
                    {
                        if (StaticTables.LieferscheinePositionen.Collection.Contains(lieferscheinPosition))
                            StaticTables.LieferscheinePositionen.Collection.Remove(lieferscheinPosition);
                    });
                }
            }
            catch (Exception ex)
            {
                // IsSaving is reset on the dispatcher so the flag does not stay set after a
                // failure, and the exception then goes to Handler.
                Application.Current.Dispatcher.Invoke(() =>
                {
                    lieferschein.IsSaving = false;
                });
                Handler.HandleException(ex);
            }
        }

        /// <summary>
        /// SingleOrDefault gives null when no row has this ID and throws if more than one does.
        /// </summary>
        public static DbModel.TableDescription.DokumentLieferschein GetOne(int id)
        {
            return DokumentLieferschein.table.Get("ID = " + id).SingleOrDefault();
        }
    }
}

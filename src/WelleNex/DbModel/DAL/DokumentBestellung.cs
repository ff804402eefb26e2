/*
 * Provides static data access for purchase-order documents: reading rows by ID, filter or
 * customer, and saving them. A save writes the order row on the calling thread, then a
 * BackgroundWorker saves its positions, product movements, action log entries and status records.
 * The worker mirrors each change into the StaticTables caches through the UI dispatcher. On an
 * update it also deletes positions that no longer appear, and on a delete it marks every position
 * deleted. BackgroundWorkerHandler.Activate and End bracket the worker's run.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows;
using WelleNex._Resources.Languages;
using WelleNex.DbModel.TableDescription;
using WelleNex.Extensions;
using WelleNex.Common;
using WelleNex.Dokumente;
using WelleNex.Einstellungen;
using WelleNex.ExceptionHandler;

namespace WelleNex.DbModel.DAL
{
    public static class DokumentBestellung
    {
        #region Interantal Parts

        /// <summary>
        /// Shared table wrapper for the "DokumentBestellung" table; its TableName is also pasted
        /// into the raw SQL in Get and GetDataTable.
        /// </summary>
        private static readonly DalTable<TableDescription.DokumentBestellung> table = new DalTable<TableDescription.DokumentBestellung>("DokumentBestellung");

        /// <summary>
        /// Passes a filter string to the table, e.g. x = 10 gives "ID &gt; 10" and returns every
        /// row with a larger ID.
        /// </summary>
        public static TrulyObservableCollection<TableDescription.DokumentBestellung> GetHigherIdThen(int x)
        {
            return table.Get("ID > " + x);
        }

        /// <summary>
        /// Returns whatever checksum the table wrapper computes for this table.
        /// </summary>
        public static long Checksum()
        {
            return table.Checksum();
        }

        #endregion


        // CUSTOM:
        private static RunWorkerCompletedEventHandler hi;
        /// <summary>
        /// Passes this table's name and the customer ID to the shared document query; the default
        /// -1 is forwarded unchanged.
        /// </summary>
        public static DataTable GetDataTable(int idCustomers = -1)
        {
            return Dokument.GetDataTable(table.TableName, idCustomers);
        }
        

        /// <summary>
        /// Takes the first row of Get(id), or null when the list is empty; with id -1 Get returns
        /// the whole table, so the first row of all orders comes back.
        /// </summary>
        public static TableDescription.DokumentBestellung First(int id)
        {
            var dokumentenList = Get(id);
            TableDescription.DokumentBestellung result = null;
            if (dokumentenList.Count > 0)
            {
                result = dokumentenList[0];
            }
            return result;
        }

        /// <summary>
        /// With id -1 no WHERE clause is added and all rows are read; id 5 gives "SELECT * FROM
        /// DokumentBestellung WHERE ID = 5".
        /// </summary>
        public static TrulyObservableCollection<TableDescription.DokumentBestellung> Get(int id = -1)
        {
            string sqlSearch = "SELECT * FROM " + table.TableName;

            if (id != -1)
            {
                sqlSearch += " WHERE ID = " + id;
            }

            List<TableDescription.DokumentBestellung> bestellungen = DalBase.SQL_select<TableDescription.DokumentBestellung>(sqlSearch);
            var result = new TrulyObservableCollection<TableDescription.DokumentBestellung>(bestellungen);
            return result;
        }

        /// <summary>
        /// Deletion goes through the normal save path: the flag is set, and both the row write and
        /// the background cleanup of positions act on it.
        /// </summary>
        public static void Delete(TableDescription.DokumentBestellung bestellung)
        {
            bestellung._DELETE = true;
            UpdateInsertDelete(bestellung);
        }

        /// <summary>
        /// Saves one order and its child records; a null order returns 0 and nothing is written.
        /// </summary>
        public static int UpdateInsertDelete(TableDescription.DokumentBestellung bestellung)
        {
            if (bestellung == null)
                return 0;

            // An ID of 0 marks a new order; the worker below branches on these two captured
            // values.
            var isInsert = bestellung.ID == 0;
            var isDelete = bestellung._DELETE;

            if (isInsert)
            {
                // For a new order, a warning is shown when its subject differs from the one
                // CreateBetreff builds; the save continues either way.
                if (bestellung.Betreff.Value != bestellung.CreateBetreff().Value)
                {
                    MessageBox.Show(Strings.HOCHZAEHLSYSTEM_DOKUMENTE_WARNING);
                }

                // Every insert advances the stored order-number string in Settings by one step
                // through Hochzaehlen, whether or not the warning appeared.
                var ml = new Hochzaehlen(Settings.Instance.NummerBestellung);
                ml.Increment();
                Settings.Instance.NummerBestellung = ml.SourceString;
            }

            // Writes the order row itself; the returned id becomes the foreign key set on
            // positions and product movements in the worker.
            var id = DalBase.UpdateInsertDelete(table.TableName, bestellung);


            var rabbatte = bestellung.Positionen;


            // Copies the positions into a list on the calling thread, so the worker iterates a
            // fixed set; the same list is later compared with the stored positions to find removed
            // ones.
            var snapshotPositionen = bestellung.Positionen.ToList();
            var bw = new BackgroundWorker();
            bw.DoWork += delegate(object sender, DoWorkEventArgs args)
            {
                try
                {
                    // Paired with BackgroundWorkerHandler.End in RunWorkerCompleted.
                    BackgroundWorkerHandler.Activate();


                    // Each non-null position is linked to the order id and saved, then added to
                    // the cached position list only if no entry with the same ID is already there.
                    foreach (DokumentPosition position in snapshotPositionen.Where(position => (position != null)))
                    {
                        ((TableDescription.DokumentBestellungPosition)position).SetDokumentBestellung(id);
                        DokumentBestellungPosition.UpdateInsertDelete((TableDescription.DokumentBestellungPosition)position);
                        var positionLocalCopy = position;
                        if (StaticTables.BestellungenPositionen.Collection.All(x => x.ID != positionLocalCopy.ID))
                        {
                            // Dispatcher.Invoke runs the change synchronously on the UI thread,
                            // which is where the StaticTables collections are modified.
                            Application.Current.Dispatcher.Invoke(
                                () => StaticTables.BestellungenPositionen.Collection.Add((TableDescription.DokumentBestellungPosition)positionLocalCopy));
                        }
                    }
                
                    // Each movement is linked to the order; one not yet stored (ID <= 0) first
                    // adjusts its product's stock, e.g. StockTot 10 with an outgoing quantity of 3
                    // becomes 7, and the product is saved.
                    foreach (TableDescription.ProductMovement movement in bestellung.ProductMovements)
                    {
                        movement.ID_DokumentBestellung = id;
                        var productMovementLocalCopy = movement;
                        if (productMovementLocalCopy.ID <= 0)
                        {
                            var product =
                                StaticTables.Products.Collection.FirstOrDefault(p => p.ID == movement.ID_Product);
                            if (product != null)
                            {
                                Application.Current.Dispatcher.Invoke(delegate
                                {
                                    if (productMovementLocalCopy.Incoming)
                                    {
                                        product.StockTot += productMovementLocalCopy.Quantity;
                                    }
                                    else
                                    {
                                        product.StockTot -= productMovementLocalCopy.Quantity;
                                    }

                                    Product.UpdateInsertDelete(product);
                                });
                            }
                        }

                        // The movement is saved afterwards and added to the cache unless that same
                        // object is already in it.
                        ProductMovement.UpdateInsertDelete(movement);
                        Application.Current.Dispatcher.Invoke(delegate
                        {
                            if (!StaticTables.ProductMovements.Collection.Contains(productMovementLocalCopy))
                            {
                                StaticTables.ProductMovements.Collection.Add(productMovementLocalCopy);
                            }
                        });
                    }

                    // Action log entries are saved, then added to the cache or removed from it
                    // according to their _DELETE flag.
                    foreach (TableDescription.ActionLog logentry in bestellung.ActionLog.Where(logentry => (logentry != null)))
                    {
                        ActionLog.UpdateInsertDelete(logentry);
                        var logentryLocalCopy = logentry;
                        Application.Current.Dispatcher.Invoke(delegate
                        {
                            if (!logentryLocalCopy._DELETE)
                            {
                                if (!StaticTables.Actionlog.Collection.Contains(logentryLocalCopy))
                                {
                                    StaticTables.Actionlog.Collection.Add(logentryLocalCopy);
                                }
                            }
                            else
                            {
                                if (StaticTables.Actionlog.Collection.Contains(logentryLocalCopy))
                                {
                                    StaticTables.Actionlog.Collection.Remove(logentryLocalCopy);
                                }
                            }
                        });
                    }

                    // Status records follow the same save-then-sync pattern as the action log
                    // entries.
                    foreach (TableDescription.DatensatzInformation status in bestellung.DokumentStatus.Where(status => (status != null)))
                    {
                        DatensatzInformation.UpdateInsertDelete(status);
                        var statusLocalCopy = status;
                        Application.Current.Dispatcher.Invoke(delegate
                        {
                            if (!statusLocalCopy._DELETE)
                            {
                                if (!StaticTables.DatensatzInformationen.Collection.Contains(statusLocalCopy))
                                {
                                    StaticTables.DatensatzInformationen.Collection.Add(statusLocalCopy);
                                }
                            }
                            else
                            {
                                if (StaticTables.DatensatzInformationen.Collection.Contains(statusLocalCopy))
                                {
                                    StaticTables.DatensatzInformationen.Collection.Remove(statusLocalCopy);
                                }
                            }
                        });
                    }
                    // delete

                    if (isInsert)
                        return;

                    // New orders have returned before this point, since nothing is stored to
                    // compare against. For a deleted order, every position is flagged, saved and
                    // removed from the cache.
                    if (isDelete)
                    {
                        foreach (DokumentPosition deletionPositions in bestellung.Positionen)
                        {
                            deletionPositions._DELETE = true;
                            DokumentBestellungPosition.UpdateInsertDelete((TableDescription.DokumentBestellungPosition)deletionPositions);

                            if (StaticTables.BestellungenPositionen.Collection.Contains(deletionPositions))
                            {
                                var dokumentPositionLocalCopy = deletionPositions;
                                Application.Current.Dispatcher.Invoke(
                                    () => StaticTables.BestellungenPositionen.Collection.Remove((TableDescription.DokumentBestellungPosition)dokumentPositionLocalCopy));
                            }
                        }
                        return;
                    }

                    // Reloads the stored order by ID and deletes its positions whose IDs are
                    // missing from the snapshot; e.g. stored 1, 2, 3 against snapshot 1, 3 deletes
                    // position 2.
                    TableDescription.DokumentBestellung original = DokumentBestellung.First(bestellung.ID);
                    TrulyObservableCollection<DokumentPosition> originalPositions = original.Positionen;

                    foreach (DokumentPosition position in originalPositions.Where(altePosition => 
                        snapshotPositionen.All(neuePosition => neuePosition.ID != altePosition.ID)))
                    {
                        position._DELETE = true;
                        DokumentBestellungPosition.UpdateInsertDelete((TableDescription.DokumentBestellungPosition)position);

                        DokumentPosition position1 = position;
                        Application.Current.Dispatcher.Invoke(delegate
                        {
                            if (StaticTables.BestellungenPositionen.Collection.Contains((TableDescription.DokumentBestellungPosition)position1))
                            {
                                StaticTables.BestellungenPositionen.Collection.Remove((TableDescription.DokumentBestellungPosition)position1);
                            }
                        });
                    }
                }
                catch (Exception exception)
                {
                    // Exceptions in the worker go to the shared handler instead of escaping, and
                    // RunWorkerCompleted still runs afterwards.
                    Handler.HandleException(exception);
                }
            };

            // Closes the background activity opened by Activate.
            bw.RunWorkerCompleted += delegate(object sender, RunWorkerCompletedEventArgs args)
            {
                BackgroundWorkerHandler.End();
            };

            // The worker runs asynchronously, so when this method returns the child records may
            // not be saved yet.
            bw.RunWorkerAsync();
            // Returns the order object's ID rather than the id returned by DalBase.
            return bestellung.ID;
        }

        /// <summary>
        /// SingleOrDefault returns null when no row matches and throws if more than one row does.
        /// </summary>
        public static TableDescription.DokumentBestellung GetOne(int id)
        {
            return table.Get("ID = " + id).SingleOrDefault();
        }
    }
}

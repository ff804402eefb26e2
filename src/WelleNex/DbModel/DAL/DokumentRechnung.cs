/*
 * Loads and saves invoice documents kept in the DokumentRechnung table, and keeps the in-memory
 * StaticTables collections in step with the database. Reads go through the DalTable wrapper or
 * through hand-built SELECT statements run by DalBase. A save writes the invoice row first to
 * obtain its ID, then a BackgroundWorker writes the product movements, positions, payments,
 * action-log and status entries with that ID. Each change to shared collections or product stock
 * is wrapped in an Action, sent through ReportProgress and run by the ProgressChanged handler.
 * Updates end by deleting stored positions and payments the invoice no longer holds.
 */
using System;
using System.Data;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using WelleNex.Common;
using WelleNex.Dokumente;
using WelleNex.DbModel.TableDescription;
using WelleNex.Einstellungen;
using WelleNex.Extensions;
using WelleNex._Resources.Languages;

namespace WelleNex.DbModel.DAL
{
    public static class DokumentRechnung
    {
        /// <summary>
        /// Shared wrapper for the DokumentRechnung table; its TableName is used to build every
        /// query and the save call below.
        /// </summary>
        static readonly DalTable<DbModel.TableDescription.DokumentRechnung> table = new DalTable<DbModel.TableDescription.DokumentRechnung>("DokumentRechnung");

        public static long Checksum()
        {
            return table.Checksum();
        }

        /// <summary>
        /// Passes the filter text "ID &gt; x" to the table wrapper, so x = 40 returns the rows with
        /// IDs 41 and above.
        /// </summary>
        public static TrulyObservableCollection<DbModel.TableDescription.DokumentRechnung> GetHigherIdThen(int x)
        {       
            return table.Get("ID > " + x);
        }

        /// <summary>
        /// Returns the first row Get produced, or null when nothing matched; since Get treats -1 as
        /// no filter, First(-1) yields the first invoice of the whole table.
        /// </summary>
        public static DbModel.TableDescription.DokumentRechnung First(int id)
        {
            var collection = Get(id);
            DbModel.TableDescription.DokumentRechnung first = null;
            if (collection.Count > 0)
            {
                first = collection[0];
            }
            return first;
        }

        public static DataTable GetDataTable(int idCustomers = -1)
        {
            return Dokument.GetDataTable(table.TableName, idCustomers);
        }

        /// <summary>
        /// An id of -1 leaves off the WHERE clause and loads every invoice; otherwise Get(12) runs
        /// SELECT * FROM DokumentRechnung WHERE ID = 12.
        /// </summary>
        public static TrulyObservableCollection<DbModel.TableDescription.DokumentRechnung> Get(int id = -1)
        {
            string command = "SELECT * FROM " + table.TableName;
            if (id != -1)
            {
                command += " WHERE ID = " + id;
            }

            var rechnungListe = DalBase.SQL_select<DbModel.TableDescription.DokumentRechnung>(command);
            return new TrulyObservableCollection<DbModel.TableDescription.DokumentRechnung>(rechnungListe);
        }

        /// <summary>
        /// The flag must be set before the call because UpdateInsertDelete reads _DELETE once at
        /// its start to pick the delete branch; the returned ID is dropped.
        /// </summary>
        public static void Delete(DbModel.TableDescription.DokumentRechnung rechnung)
        {
            rechnung._DELETE = true;
            UpdateInsertDelete(rechnung);
        }

        /// <summary>
        /// Returns 0 for null; otherwise returns rechnung.ID as soon as the worker has been
        /// started, so child records may still be written after the caller continues.
        /// </summary>
        public static int UpdateInsertDelete(DbModel.TableDescription.DokumentRechnung rechnung)
        {
            if (rechnung == null)
            {
                return 0;
            }

            // Both flags are captured up front, so the worker follows the state the invoice had
            // when the save began.
            bool isInsert = rechnung.ID == 0;
            bool isDelete = rechnung._DELETE;
            rechnung.IsSaving = true;

            // Only new invoices get the subject check and advance the stored invoice number;
            // updates and deletes leave Settings untouched.
            if (isInsert)
            {
                // The warning appears only when IstSchlussOderSammelrechnung is false and Betreff
                // differs from what CreateBetreff produces; saving carries on after the message
                // box closes.
                if (!rechnung.IstSchlussOderSammelrechnung && rechnung.Betreff.Value != rechnung.CreateBetreff().Value)
                {
                    MessageBox.Show(Strings.HOCHZAEHLSYSTEM_DOKUMENTE_WARNING);
                }
                // The stored number is incremented by Hochzaehlen and its SourceString written
                // back, so the next new invoice starts from the advanced value.
                Hochzaehlen hochzaehlen = new Hochzaehlen(Settings.Instance.NummerRechnung);
                hochzaehlen.Increment();
                Settings.Instance.NummerRechnung = hochzaehlen.SourceString;
            }

            // The invoice row is written on the calling thread first because the ID it returns is
            // stamped onto every child record in the worker.
            int id = DalBase.UpdateInsertDelete(table.TableName, rechnung, false);
            // Positions are copied now, so the worker saves and later compares against the
            // positions present at this moment even if the invoice's collection changes meanwhile.
            var snapshotPositionen = rechnung.Positionen.ToList();
            // WorkerReportsProgress must be true; otherwise each ReportProgress call below throws
            // and no collection or stock change reaches the ProgressChanged handler.
            var worker = new BackgroundWorker { WorkerReportsProgress = true };
            worker.DoWork += (sender, args) =>
            {
                try
                {
                    // Paired with BackgroundWorkerHandler.End in RunWorkerCompleted.
                    BackgroundWorkerHandler.Activate();
                    foreach (var movement in rechnung.ProductMovements)
                    {
                        movement.ID_DokumentRechnung = id;
                        
                        var productMovementLocalCopy = movement;
                        // An ID of zero or less marks a movement not yet stored, so stock changes
                        // once per movement: StockTot 10 with an outgoing Quantity of 3 becomes 7,
                        // an incoming one 13.
                        if (movement.ID <= 0)
                        {
                            var product = StaticTables.Products.Collection.FirstOrDefault(p => p.ID == movement.ID_Product);
                            if (product != null)
                            {
                                // The stock change and the product save run inside the posted
                                // action rather than on the worker thread, so they can happen
                                // after the movement itself is saved.
                                worker.ReportProgress(0, (Action)(() =>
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
                                }));
                            }
                        }
                        ProductMovement.UpdateInsertDelete(movement);
                        // Added only when the shared list doesn't already contain it, so saving
                        // the same invoice again doesn't duplicate the movement.
                        worker.ReportProgress(0, (Action)(() =>
                        {
                            if (!StaticTables.ProductMovements.Collection.Contains(productMovementLocalCopy))
                            {
                                StaticTables.ProductMovements.Collection.Add(productMovementLocalCopy);
                            }
                        }));
                    }

                    // Cleared after the movements and before positions, payments and log entries
                    // are written.
                    rechnung.IsSaving = false;

                    // Each position gets the new invoice ID through
                    // SetIdDokumentRechnungFromBackground before its save; null entries in the
                    // snapshot are skipped.
                    foreach (var position in
                        snapshotPositionen.Where(position => position != null))
                    {
                        ((DbModel.TableDescription.DokumentRechnungPosition)position).SetIdDokumentRechnungFromBackground(id);
                        DokumentRechnungPosition.UpdateInsertDelete((DbModel.TableDescription.DokumentRechnungPosition)position);

                        var positionLocalCopy = position;
                        worker.ReportProgress(0, (Action)(() =>
                        {
                            // Matches by ID rather than by reference, so a position whose ID is
                            // already cached is not added a second time.
                            if (StaticTables.RechnungenPositionen.Collection.All(x => x.ID != positionLocalCopy.ID))
                            {
                                StaticTables.RechnungenPositionen.Collection.Add((DbModel.TableDescription.DokumentRechnungPosition)positionLocalCopy);
                            }
                        }));
                    }
                    // Payments come from the live collection, not a snapshot, and each is stamped
                    // with the invoice ID before its save.
                    foreach (
                        var payment in rechnung.Payments.Where(payment => payment != null))
                    {
                        payment.ID_DokumentRechnung = id;
                        Payment.UpdateInsertDelete(payment);

                        var paymentLocalCopy = payment;
                        worker.ReportProgress(0, (Action)(() =>
                        {
                            if (StaticTables.Payments.Collection.All(x => x.ID != paymentLocalCopy.ID))
                            {
                                StaticTables.Payments.Collection.Add(paymentLocalCopy);
                            }
                        }));
                    }
                    foreach (var logentry in rechnung.ActionLog.Where(position => position != null))
                    {
                        ActionLog.UpdateInsertDelete(logentry);

                        var logentryLocalCopy = logentry;
                        worker.ReportProgress(0,
                            (Action)
                                (() =>
                                {
                                    // Entries flagged _DELETE are removed from the shared action
                                    // log after their save; others are added if missing.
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
                                }));
                    }
                    // Status entries follow the same add-or-remove rule against
                    // StaticTables.DatensatzInformationen.
                    foreach (var status in rechnung.DokumentStatus.Where(status => status != null))
                    {
                        DatensatzInformation.UpdateInsertDelete(status);

                        var statusLocalCopy = status;
                        worker.ReportProgress(0,
                            (Action)
                                (() =>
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
                                }));
                    }

                    // A new invoice has no older positions or payments stored, so the cleanup
                    // below is skipped.
                    if (isInsert)
                    {
                        return;
                    }

                    // Wenn die Rechnung auf _DELETE gesetzt wurde, dann alle Position löschen
                    if (isDelete)
                    {
                        // Uses the live Positionen collection; each position is flagged and saved,
                        // and its removal from the shared list is posted only if the list contains
                        // it at check time.
                        foreach (var position in rechnung.Positionen)
                        {
                            position._DELETE = true;
                            DokumentRechnungPosition.UpdateInsertDelete((DbModel.TableDescription.DokumentRechnungPosition)position);

                            if (StaticTables.RechnungenPositionen.Collection.Contains(position))
                            {
                                var dokumentPositionLocalCopy = position;
                                worker.ReportProgress(0, (Action)(() =>
                                {
                                    StaticTables.RechnungenPositionen.Collection.Remove((DbModel.TableDescription.DokumentRechnungPosition)dokumentPositionLocalCopy);
                                }));
                            }
                        }
                        // Every payment of the invoice is flagged and saved as deleted.
                        foreach (var payment in rechnung.Payments)
                        {
                            payment._DELETE = true;
                            Payment.UpdateInsertDelete(payment);
                        }
                        return;
                    }

                    // Ansonsten alle alten Positionen suchen, die nicht in der snapshotPositionen sind, und löschen
                    var rechnungFromDatabase = DokumentRechnung.First(rechnung.ID);
                    // The invoice is reloaded by ID, and any stored position whose ID appears
                    // nowhere in the snapshot is deleted: stored positions 5, 6 and 7 against a
                    // snapshot of 5 and 7 delete 6.
                    foreach (var alteRechnungPosition in from altePosition in rechnungFromDatabase.Positionen
                                                         let foundNeuePosition =
                                                             snapshotPositionen.All(
                                                                 neuePosition => neuePosition.ID != altePosition.ID)
                                                         where foundNeuePosition
                                                         select altePosition)
                    {
                        alteRechnungPosition._DELETE = true;
                        DokumentRechnungPosition.UpdateInsertDelete((DbModel.TableDescription.DokumentRechnungPosition)alteRechnungPosition);

                        var position = alteRechnungPosition;
                        worker.ReportProgress(0, (Action)(() =>
                        {
                            if (StaticTables.RechnungenPositionen.Collection.Contains((DbModel.TableDescription.DokumentRechnungPosition)position))
                            {
                                StaticTables.RechnungenPositionen.Collection.Remove((DbModel.TableDescription.DokumentRechnungPosition)position);
                            }
                        }));
                    }

                    // Alle alten Zahlungen suchen, die nicht mehr in der Rechnung sind, und löschen
                    foreach (var altePayment in from altePayment in rechnungFromDatabase.Payments
                                                let foundNeuePayment =
                                                    rechnung.Payments.All(
                                                        neuePayment => neuePayment.ID != altePayment.ID)
                                                where foundNeuePayment
                                                select altePayment)
                    {
                        // Stored payments are compared by ID against the live Payments collection;
                        // each unmatched one is flagged, saved and removed from the shared
                        // Payments list.
                        altePayment._DELETE = true;
                        Payment.UpdateInsertDelete(altePayment);

                        var payment = altePayment;
                        worker.ReportProgress(0, (Action)(() =>
                        {
                            if (StaticTables.Payments.Collection.Contains(payment))
                            {
                                StaticTables.Payments.Collection.Remove(payment);
                            }
                        }));
                    }
                }
                catch (Exception ex)
                {
                    // A failure in any step ends the worker here, so the steps after it do not
                    // run; IsSaving is cleared so the invoice no longer reports saving.
                    rechnung.IsSaving = false;
                    ExceptionHandler.Handler.HandleException(ex);
                }
            };
            // Runs each posted Action; ReportProgress hands them to the context captured by
            // RunWorkerAsync, so when the save starts on the UI thread the shared collections are
            // changed there.
            worker.ProgressChanged += (sender, args) =>
            {
                ((Action)args.UserState).Invoke();
            };

            
            // Runs after DoWork returns, including after an exception caught inside it.
            worker.RunWorkerCompleted += (sender, args) =>
            {
                BackgroundWorkerHandler.End();
            };

            // Starts the worker and returns at once; all child saves above happen afterwards.
            worker.RunWorkerAsync();

            return rechnung.ID;
        }

        /// <summary>
        /// Unlike First, SingleOrDefault throws when more than one row matches and returns null
        /// when none does.
        /// </summary>
        public static DbModel.TableDescription.DokumentRechnung GetOne(int id)
        {
            return table.Get("ID = " + id).SingleOrDefault();
        }
    }
}

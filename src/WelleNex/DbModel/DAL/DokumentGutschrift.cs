using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows;
using WelleNex.Common;
using WelleNex.Dokumente;
using WelleNex.DbModel.TableDescription;
using WelleNex.Einstellungen;
using WelleNex.ExceptionHandler;
using WelleNex.Extensions;
using WelleNex._Resources.Languages;

namespace WelleNex.DbModel.DAL
{
    public static class DokumentGutschrift
    {
        private static readonly DalTable<TableDescription.DokumentGutschrift> table = new DalTable<TableDescription.DokumentGutschrift>("DokumentGutschrift");

        public static long Checksum()
        {
            return table.Checksum();
        }

        public static TrulyObservableCollection<TableDescription.DokumentGutschrift> GetHigherIdThen(int x)
        {
            return table.Get("ID > " + x);
        }

        public static TrulyObservableCollection<TableDescription.DokumentGutschrift> ConvertFromBase(System.Collections.Generic.List<TableDescription.Dokument> aDokument)
        {
            var tGutschriftList = new System.Collections.Generic.List<TableDescription.DokumentGutschrift>();
            if (aDokument != null)
            {
                tGutschriftList.AddRange
                    (
                        aDokument.Select((oDokument) =>
                        {
                            return new TableDescription.DokumentGutschrift(oDokument);
                        })
                    );
            }
            return new TrulyObservableCollection<TableDescription.DokumentGutschrift>(tGutschriftList);
        }

        public static DataTable GetDataTable(int idCustomers = -1)
        {
            return Dokument.GetDataTable(table.TableName, idCustomers);
        }

        public static TableDescription.DokumentGutschrift First(int id)
        {
            TrulyObservableCollection<TableDescription.DokumentGutschrift> tGutschriftList = Get(id);
            TableDescription.DokumentGutschrift gutschrift = null;
            if (tGutschriftList.Count > 0)
            {
                gutschrift = tGutschriftList[0];
            }
            return gutschrift;
        }

        /// <summary>
        /// Es wird die Gutschrift mit der angegebenen Id geladen. Wir id = -1 angegeben (Standart) werden alle Gutschriften geladen.
        /// </summary>
        /// <param name="id">Wenn Id -1 ist, wird nach ID nicht eingeschränkt.</param>
        public static TrulyObservableCollection<TableDescription.DokumentGutschrift> Get(int id = -1)
        {
            var sql = "SELECT * FROM " + table.TableName;

            if (id != -1)
            {
                sql += " WHERE ID = " + id;
            }

            var resList = DalBase.SQL_select<TableDescription.DokumentGutschrift>(sql);
            return new TrulyObservableCollection<TableDescription.DokumentGutschrift>(resList);
        }


        /// <summary>
        /// Beim Löschen einer Gutschrift,wird das _DELETE flag gesetzt
        /// </summary>
        public static void Delete(TableDescription.DokumentGutschrift gutschrift)
        {
            gutschrift._DELETE = true;
            UpdateInsertDelete(gutschrift);
        }

        /// <summary>
        /// Aktualisiert die Datenbank mit der übergebenen Gutschrift.
        /// </summary>
        public static int UpdateInsertDelete(TableDescription.DokumentGutschrift gutschrift)
        {
            // Überprüfe, dass gutschrift nicht null ist
            if (gutschrift == null)
            {
                return 0;
            }

            // Überprüfe, ob die Gutschrift eingefügt wird oder gelöscht wird
            var isInsert = gutschrift.ID == 0;
            var isDelete = gutschrift._DELETE;
            gutschrift.IsSaving = true;

            // Überprüfe, ob der Betreff gute Gutschrift manuell geändert wurde.
            // Wenn ja und die Gutschrift ist neu (Insert), bekommt der Einfügende ein Warnung, dass der Betreff sich von den anderen Unterscheidet und somit keine einheitliche Nummerierung stattfindet.
            if (isInsert)
            {
                if (gutschrift.Betreff.Value != gutschrift.CreateBetreff().Value)
                {
                    MessageBox.Show(Strings.HOCHZAEHLSYSTEM_DOKUMENTE_WARNING);
                }

                // Da die Gutschrift neu eingefügt wird, wird der Hochzaehlsystem für Gutschriften hochgezählt und in den Settings gespeichert.
                // Achtung, wird über eine neue Instanz aufgerufen, auch wenn dies nicht nötig ist.
                // Der Grund ist, dass evtl. mehrere Gutschriften parallel erstellt werden könnten.
                var nummerGenerator = new Hochzaehlen(Settings.Instance.NummerGutschrift);
                nummerGenerator.Increment();
                Settings.Instance.NummerGutschrift = nummerGenerator.SourceString;
            }

            // Speichern der eigentlichen Gutschrift.
            var id = DalBase.UpdateInsertDelete(table.TableName, gutschrift, false);
            var snapshotPositionen = gutschrift.Positionen.ToList();

            // Starte Task um die zugehörigen Objekte, wie Produkte, ProductMovements, Gutschriftpositionen, ActionLog und DatensatzInformationen abzuspeichern.
            var worker = new BackgroundWorker();
            worker.DoWork += (sender, args) =>
            {
                try
                {
                    // Setze IsParallelTask Flag
                    BackgroundWorkerHandler.Activate();

                    // Speichern aller ProductMovements. Bei neuen Bewegungen wird vorher der Lagerbestand des zugehörigen Produkts angepasst.
                    foreach (var movement in gutschrift.ProductMovements)
                    {
                        movement.ID_DokumentGutschrift = id;
                        
                        var movement1 = movement;
                        if (movement.ID <= 0)
                        {

                            var product =
                                StaticTables.Products.Collection.FirstOrDefault(p => p.ID == movement1.ID_Product);

                            if (product != null)
                            {
                                // Erhöhe den Lagerwert je nachdem ob Eingang oder Ausgang. 
                                Application.Current.Dispatcher.Invoke(() =>
                                {
                                    if (movement1.Incoming)
                                    {
                                        product.StockTot += movement1.Quantity;
                                    }
                                    else
                                    {
                                        product.StockTot -= movement1.Quantity;
                                    }
                                });


                                Product.UpdateInsertDelete(product);
                            }
                        }

                        ProductMovement.UpdateInsertDelete(movement);

                        if (!StaticTables.ProductMovements.Collection.Contains(movement))
                        {
                            Application.Current.Dispatcher.Invoke(() => StaticTables.ProductMovements.Collection.Add(movement));
                        }
                    }

                    // Saving midway we can still change the Gutschrift because its items aren't saved.
                    // Setting IsSaving to false indicates that we can change our items.
                    gutschrift.IsSaving = false;


                    // Speichern der Positionen. 
                    foreach (TableDescription.DokumentPosition position in snapshotPositionen.Where(position => !ReferenceEquals(position, null)))
                    {
                        //Die ID der Gutschrift wird den Positionen zugewiesen. Somit ist ein iterativer Aufbau gewehrleistet
                        ((TableDescription.DokumentGutschriftPosition)position).SetIdDokumentGutschrift(id);
                        DokumentGutschriftPosition.UpdateInsertDelete((TableDescription.DokumentGutschriftPosition)position);

                        var positionLocalCopy = position;
                        // Stellt sicher, dass die PositionsCollection bei der neuen InstanzID auch vorhanden ist
                        Application.Current.Dispatcher.Invoke(() =>
                        {
                            if (StaticTables.GutschriftenPositionen.Collection.All(x => x.ID != positionLocalCopy.ID))
                            {
                                StaticTables.GutschriftenPositionen.Collection.Add((TableDescription.DokumentGutschriftPosition)positionLocalCopy);
                            }
                        });
                    }


                    // Aktualisiere und speichere das Log.
                    foreach (TableDescription.ActionLog logentry in gutschrift.ActionLog.Where(position => !ReferenceEquals(position, null)))
                    {
                        ActionLog.UpdateInsertDelete(logentry);

                        var logentryLocalCopy = logentry;
                        // Stellt sicher, dass die Actionlogs bei der neuen InstanzID auch vorhanden sind
                        Application.Current.Dispatcher.Invoke(() =>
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

                    // Aktualisiere und speichere den Statusverlauf.
                    foreach (TableDescription.DatensatzInformation status in gutschrift.DokumentStatus.Where(status => !ReferenceEquals(status, null)))
                    {
                        DatensatzInformation.UpdateInsertDelete(status);

                        var statusLocalCopy = status;
                        // Stellt sicher, dass die Statuslogs bei der neuen InstanzID auch vorhanden sind
                        Application.Current.Dispatcher.Invoke(() =>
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

                    // Bleibe hier beim Einfügen eines neuen Datensatzes
                    if (isInsert)
                    {
                        return;
                    }

                    //Rest sind Updates bzw. Deleten, wenn die Datenbank schon entsprechende Instanzen hat.
                    if (isDelete)
                    {
                        // Wenn der Datensatz zum Löschen markiert ist, markiere die Kind-Datensätze auch zum Löschen.
                        foreach (TableDescription.DokumentPosition position in gutschrift.Positionen)
                        {
                            position._DELETE = true;
                            DokumentGutschriftPosition.UpdateInsertDelete((TableDescription.DokumentGutschriftPosition)position);

                            if (StaticTables.GutschriftenPositionen.Collection.Contains(position))
                            {
                                var dokumentPositionLocalCopy = position;
                                Application.Current.Dispatcher.Invoke(() => StaticTables.GutschriftenPositionen.Collection.Remove((TableDescription.DokumentGutschriftPosition)dokumentPositionLocalCopy));
                            }
                        }
                        return;
                    }

                    // Die Folgende Abfrage ist nötig, weil sonst die Positionen, die in der Datenbank gelöscht wurden, immer noch am Objekt angezeigt werden.
                    // Read the gutschrift and load the positions again.

                    var dbGutschrift = First(gutschrift.ID);
                    var delDokPos = dbGutschrift.Positionen
                        .Where(
                            altePosition =>
                                snapshotPositionen.All(
                                        neuePosition =>
                                            neuePosition.ID != altePosition.ID));


                    // Mark all differences for deleting.
                    foreach (TableDescription.DokumentPosition position in delDokPos)
                    {
                        position._DELETE = true;
                        DokumentGutschriftPosition.UpdateInsertDelete((TableDescription.DokumentGutschriftPosition)position);

                        // Lösche aus der Collection ohne Status Änderung
                        var localDokumentPosition = position;
                        Application.Current.Dispatcher.Invoke(() =>
                        {
                            if (StaticTables.GutschriftenPositionen.Collection.Contains(localDokumentPosition))
                            {
                                StaticTables.GutschriftenPositionen.Collection.Remove((TableDescription.DokumentGutschriftPosition)localDokumentPosition);
                            }
                        });
                    }
                }
                catch (System.Exception ex)
                {
                    Application.Current.Dispatcher.Invoke(() =>
                    {
                        gutschrift.IsSaving = false;
                    });
                    Handler.HandleException(ex);
                }
            };
            worker.RunWorkerCompleted += (sender, args) =>
            {
                BackgroundWorkerHandler.End();
            };
            worker.RunWorkerAsync();

            return gutschrift.ID;
        }

        public static TableDescription.DokumentGutschrift GetOne(int id)
        {
            return table.Get("ID = " + id).SingleOrDefault();
        }
    }
}

/*
 * Edits the status index and the status and comment entries of one record. It works on cloned
 * entries and writes the status, the entries and the record's collection back only on save.
 */
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using WelleNex.DbModel;
using WelleNex.DbModel.DAL;
using WelleNex.DbModel.TableDescription;
using WelleNex.Extensions;

namespace WelleNex.Common
{
    /// <summary>
    ///     Interaktionslogik für StatusView.xaml: Status (Ampel) und Status-/Kommentareinträge eines Datensatzes
    /// </summary>
    public partial class StatusView : Window
    {
        private readonly DbModelMitDatensatzInformationen _datensatz;
        private readonly ObservableCollection<DbModel.TableDescription.DatensatzInformation> _eintraege;

        public StatusView(DbModelMitDatensatzInformationen datensatz)
        {
            InitializeComponent();
            _datensatz = datensatz;
            // Entries are cloned so that grid edits leave the record untouched until Save; closing
            // without saving discards them.
            _eintraege = new ObservableCollection<DbModel.TableDescription.DatensatzInformation>(
                datensatz.DokumentStatus.Select(eintrag => (DbModel.TableDescription.DatensatzInformation)eintrag.Clone()));
            // A status outside 0 to 3 shows as the first choice.
            ComboBoxStatus.SelectedIndex = datensatz.Status >= 0 && datensatz.Status <= 3 ? datensatz.Status : 0;
            DataGridEintraege.ItemsSource = _eintraege;
        }

        private void ButtonSave_Click(object sender, RoutedEventArgs e)
        {
            // Commits a row that is still being edited; otherwise its last changes would be
            // missing from the loop below.
            DataGridEintraege.CommitEdit(DataGridEditingUnit.Row, true);
            _datensatz.Status = ComboBoxStatus.SelectedIndex;
            // Only the Status column is written, to the table named after the record's runtime
            // type.
            DalBase.SQL_update(_datensatz.GetType().Name, _datensatz.ID, new[] { "Status" }, new object[] { _datensatz.Status });

            foreach (var eintrag in _eintraege)
            {
                eintrag.SetForeignKey(_datensatz);
                eintrag.Check();
                DbModel.DAL.DatensatzInformation.UpdateInsertDelete(eintrag);
            }
            // The record gets a new collection built from the saved copies.
            _datensatz.DokumentStatus = new TrulyObservableCollection<DbModel.TableDescription.DatensatzInformation>(_eintraege);
            StaticTables.DatensatzInformationen.Refresh();
            Close();
        }
    }
}

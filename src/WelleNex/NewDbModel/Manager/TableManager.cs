using System;
using System.Collections.ObjectModel;
using WelleNex.DbModel.DAL;
using WelleNex.NewDbModel.DbDescription;
using WelleNex.NewDbModel.DbModel;

namespace WelleNexCommon.Manager
{
    /// <summary>
    ///     Hält die Zeilen einer Tabelle als Modelle der neuen Schicht; lädt sie über DalTable
    /// </summary>
    public class TableManager<T> where T : DbModelBase, new()
    {
        public TableManager(string tableName)
        {
            TableName = tableName;
            Collection = new ObservableCollection<T>();
        }

        public string TableName { get; private set; }

        public ObservableCollection<T> Collection { get; private set; }

        /// <summary>
        ///     Lädt die Tabelle: jede Zeile als Beschreibung des Modells (GetDbDescriptionType), daraus das Modell
        /// </summary>
        public void Init()
        {
            var beschreibung = new T().GetDbDescriptionType();
            dynamic tabelle = Activator.CreateInstance(typeof(DalTable<>).MakeGenericType(beschreibung), TableName);
            Collection.Clear();
            foreach (DbDescriptionBase zeile in tabelle.Get())
            {
                Collection.Add((T) Activator.CreateInstance(typeof(T), zeile));
            }
        }

        public void Add(T element)
        {
            Collection.Add(element);
        }

        public void Remove(T element)
        {
            Collection.Remove(element);
        }
    }
}

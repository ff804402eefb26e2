using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Data;
using WelleNex.DbModel;
using WelleNex.DbModel.TableDescription;

namespace WelleNex.Extensions.Lists
{
    /// <summary>
    ///     Verbindet eine WelleNexListView mit dem Zwischenspeicher ihrer Tabelle: zeigt ihn an, sucht darin,
    ///     lädt ihn neu, zählt die angezeigten Elemente und speichert eingefügte, geänderte und gelöschte Elemente
    ///     (InsertUpdateDelete der abgeleiteten Klasse) samt Liste.
    ///     Die abgeleitete Klasse nennt die Bedienelemente ihrer Ansicht; fehlende liefern null.
    /// </summary>
    public abstract class ListHelperClass<T> where T : DbModelBase
    {
        private readonly TableHandler<T> _collectionHandler;
        private ListCollectionView _view;
        private TextBox _searchTextBox;

        protected ListHelperClass(TableHandler<T> collectionHandler)
        {
            _collectionHandler = collectionHandler;
        }

        #region Properties

        public ObservableCollection<T> Collection
        {
            get { return _collectionHandler.Collection; }
        }

        #endregion

        #region Methods

        /// <summary>
        ///     Zeigt die Tabelle in der Liste an und verbindet Suche und Aktualisieren
        /// </summary>
        public void Load()
        {
            _view = new ListCollectionView(Collection) { Filter = IsShown };
            GetListView().ItemsSource = _view;

            _searchTextBox = GetSearchTextBox();
            if (_searchTextBox != null)
            {
                _searchTextBox.TextChanged += (sender, e) => Search();
            }

            var searchButton = GetSearchButton();
            if (searchButton != null)
            {
                searchButton.Click += (sender, e) => Search();
            }

            var refreshButton = GetRefreshButton();
            if (refreshButton != null)
            {
                refreshButton.Click += (sender, e) => Refresh();
            }

            UpdateCounter();
        }

        /// <summary>
        ///     Lädt die Tabelle neu, wenn sie sich in der Datenbank geändert hat
        /// </summary>
        public void Refresh()
        {
            _collectionHandler.Refresh();
            Search();
        }

        /// <summary>
        ///     Speichert das Element und bringt die Liste auf denselben Stand
        /// </summary>
        public void DoInsertUpdateDelete(T element, ElementAction action, T oldElement = null)
        {
            InsertUpdateDelete(element, action, oldElement);

            switch (action)
            {
                case ElementAction.Insert:
                    if (!Collection.Contains(element))
                    {
                        Collection.Add(element);
                    }
                    break;
                case ElementAction.Update:
                    var index = oldElement == null ? -1 : Collection.IndexOf(oldElement);
                    if (index >= 0)
                    {
                        Collection[index] = element;
                    }
                    else if (!Collection.Contains(element))
                    {
                        Collection.Add(element);
                    }
                    break;
                case ElementAction.Delete:
                    Collection.Remove(element);
                    break;
            }

            UpdateCounter();
        }

        /// <summary>
        ///     Filtert die Liste neu (Suchtext und IsShown)
        /// </summary>
        public void Search()
        {
            if (_view != null)
            {
                _view.Refresh();
            }
            UpdateCounter();
        }

        /// <summary>
        ///     Ob das Element angezeigt wird: ein Suchtext muss in einer Text- oder Nummernspalte vorkommen
        /// </summary>
        protected virtual bool IsShown(object item)
        {
            var text = _searchTextBox == null ? null : _searchTextBox.Text;
            if (string.IsNullOrWhiteSpace(text))
            {
                return true;
            }

            return item.GetType().GetProperties()
                .Where(property => property.CanRead && property.GetIndexParameters().Length == 0
                                   && (property.PropertyType == typeof(string) || property.PropertyType == typeof(NumberString)))
                .Select(property => property.GetValue(item))
                .Any(value => value != null && CultureInfo.CurrentCulture.CompareInfo.IndexOf(value.ToString(), text.Trim(), CompareOptions.IgnoreCase) >= 0);
        }

        private void UpdateCounter()
        {
            var shown = _view == null ? Collection.Count : _view.Count;

            var counter = GetCounterTextBlock();
            if (counter != null)
            {
                counter.Text = shown.ToString(CultureInfo.CurrentCulture);
            }

            var progressBar = GetProgressBar();
            if (progressBar != null)
            {
                progressBar.Maximum = Math.Max(1, Collection.Count);
                progressBar.Value = shown;
            }
        }

        #endregion

        #region Abstract

        protected abstract Button GetRefreshButton();

        protected abstract TextBox GetSearchTextBox();

        protected abstract Button GetSearchButton();

        protected abstract WelleNexListView GetListView();

        protected abstract TextBlock GetCounterTextBlock();

        protected abstract ProgressBar GetProgressBar();

        protected abstract void InsertUpdateDelete(T element, ElementAction action, T oldElement = null);

        #endregion
    }
}

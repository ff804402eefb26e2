/*
 * Caches one table in an ObservableCollection filled by the three delegates passed to the
 * constructor. Collection loads all rows on first access and keeps the checksum read just before.
 * Refresh compares a fresh checksum with that one: if it differs, all rows are reloaded into the
 * same collection; otherwise only rows whose ID is above the current maximum are appended.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;

namespace WelleNex.DbModel
{
    /// <summary>
    ///     Zwischenspeicher einer Tabelle: lädt sie beim ersten Zugriff und bei Refresh neu,
    ///     wenn ein Client sie seither geändert hat (Networkcheck-Ticks), sonst nur die neuen Zeilen.
    /// </summary>
    public class TableHandler<T> where T : DbModelBase
    {
        private readonly Func<long> _checksum;
        private readonly Func<ObservableCollection<T>> _getAll;
        private readonly Func<int, ObservableCollection<T>> _getHigherIdThen;
        private ObservableCollection<T> _collection;
        private long _lastChecksum;

        public TableHandler(Func<long> checksum, Func<ObservableCollection<T>> getAll, Func<int, ObservableCollection<T>> getHigherIdThen)
        {
            _checksum = checksum;
            _getAll = getAll;
            _getHigherIdThen = getHigherIdThen;
        }

        public ObservableCollection<T> Collection
        {
            get
            {
                if (_collection == null)
                {
                    // The checksum is read before loading, so a change made during the load shows
                    // up as a different checksum at the next Refresh.
                    _lastChecksum = _checksum();
                    _collection = _getAll();
                }
                return _collection;
            }
        }

        /// <summary>
        ///     Liefert true, wenn sich der Zwischenspeicher geändert hat
        /// </summary>
        public bool Refresh()
        {
            if (_collection == null)
            {
                // Not loaded yet: reading Collection performs the first load, and the result is
                // true unless getAll returned null.
                return Collection != null;
            }
            var checksum = _checksum();
            // With an unchanged checksum, only rows with an ID above the highest cached one are
            // fetched, using 0 for an empty cache (cached IDs 3 and 7 fetch IDs above 7). In that
            // case edits and deletions are not picked up.
            var geaendert = checksum != _lastChecksum;
            var neu = geaendert
                ? _getAll()
                : _getHigherIdThen(_collection.Count == 0 ? 0 : _collection.Max(entry => entry.ID));
            if (geaendert)
            {
                _lastChecksum = checksum;
                // The collection is cleared rather than replaced, so anything bound to this
                // instance keeps seeing the data.
                _collection.Clear();
            }
            foreach (var entry in neu)
            {
                _collection.Add(entry);
            }
            // Returns true after any full reload, even if the data is identical, or when at least
            // one new row was appended.
            return geaendert || neu.Count > 0;
        }
    }
}

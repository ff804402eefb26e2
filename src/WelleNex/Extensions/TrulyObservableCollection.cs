/*
 * Extends ObservableCollection so that a property change on any element implementing
 * INotifyPropertyChanged is raised as a Replace CollectionChanged at that element's index. The
 * collection listens to its own CollectionChanged to attach a handler to added elements and detach
 * it from removed ones. ClearItems detaches first, because a Reset event carries no old items.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;

namespace WelleNex.Extensions
{
    /// <summary>
    ///     ObservableCollection, die auch dann CollectionChanged meldet, wenn sich eine Eigenschaft eines Elements ändert
    /// </summary>
    public class TrulyObservableCollection<T> : ObservableCollection<T>
    {
        public TrulyObservableCollection()
        {
            // Subscribing before any item is added lets the constructor that takes items hook
            // every one of them.
            CollectionChanged += OnCollectionChanged;
        }

        public TrulyObservableCollection(IEnumerable<T> items) : this()
        {
            foreach (var item in items)
            {
                Add(item);
            }
        }

        private void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (var item in e.NewItems)
                {
                    var notify = item as INotifyPropertyChanged;
                    if (notify != null) notify.PropertyChanged += ItemPropertyChanged;
                }
            }
            if (e.OldItems != null)
            {
                foreach (var item in e.OldItems)
                {
                    var notify = item as INotifyPropertyChanged;
                    if (notify != null) notify.PropertyChanged -= ItemPropertyChanged;
                }
            }
        }

        protected override void ClearItems()
        {
            foreach (var item in Items)
            {
                var notify = item as INotifyPropertyChanged;
                if (notify != null) notify.PropertyChanged -= ItemPropertyChanged;
            }
            base.ClearItems();
        }

        private void ItemPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // IndexOf returns the first equal item. An element held twice is subscribed twice and
            // reports that first index both times. A sender no longer in the list gives -1 and
            // raises nothing.
            var index = IndexOf((T)sender);
            if (index >= 0)
            {
                // The Replace event also reaches the handler above, which attaches and then
                // detaches the sender, so its subscription count stays the same.
                OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Replace, sender, sender, index));
            }
        }
    }
}

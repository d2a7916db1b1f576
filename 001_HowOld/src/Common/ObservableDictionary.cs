/*
 * Wraps a Dictionary and raises MapChanged after each change with the kind of change and the key,
 * so listeners such as XAML bindings can follow a page's DefaultViewModel. Add and the indexer
 * setter always notify. Remove notifies only when a key was actually removed, and Clear sends
 * Reset. Reads, enumeration and CopyTo go straight to the inner dictionary and raise nothing.
 */
using System.Collections;
using System.Collections.Generic;
using Windows.Foundation.Collections;

namespace HowOld.Common
{
    /// <summary>
    /// A string-to-object map that raises MapChanged on each change; each page's DefaultViewModel.
    /// </summary>
    public class ObservableDictionary : IObservableMap<string, object>
    {
        /// <summary>
        /// The event args carry only the kind of change and the key, so a listener reads the new
        /// value back from the map itself.
        /// </summary>
        private class ObservableDictionaryChangedEventArgs : IMapChangedEventArgs<string>
        {
            public ObservableDictionaryChangedEventArgs(CollectionChange change, string key)
            {
                this.CollectionChange = change;
                this.Key = key;
            }

            public CollectionChange CollectionChange { get; private set; }
            public string Key { get; private set; }
        }

        private Dictionary<string, object> dictionary = new Dictionary<string, object>();
        public event MapChangedEventHandler<string, object> MapChanged;

        private void InvokeMapChanged(CollectionChange change, string key)
        {
            // The delegate is copied to a local first, so a handler removed between the null check
            // and the call cannot cause a NullReferenceException here.
            var eventHandler = MapChanged;
            if (eventHandler != null)
            {
                eventHandler(this, new ObservableDictionaryChangedEventArgs(change, key));
            }
        }

        public void Add(string key, object value)
        {
            // Dictionary.Add throws on a duplicate or null key before the event is raised, so
            // listeners never hear of an insert that failed.
            this.dictionary.Add(key, value);
            this.InvokeMapChanged(CollectionChange.ItemInserted, key);
        }

        public void Add(KeyValuePair<string, object> item)
        {
            this.Add(item.Key, item.Value);
        }

        public bool Remove(string key)
        {
            if (this.dictionary.Remove(key))
            {
                this.InvokeMapChanged(CollectionChange.ItemRemoved, key);
                return true;
            }
            return false;
        }

        public bool Remove(KeyValuePair<string, object> item)
        {
            // The pair is removed only when both the key and the value match. For a key held with
            // a different value, Contains gives false and nothing is removed or reported.
            return this.Contains(item) && this.Remove(item.Key);
        }

        public object this[string key]
        {
            // A missing key throws KeyNotFoundException; TryGetValue is the non-throwing read.
            get { return this.dictionary[key]; }
            set
            {
                // Setting adds the key if it is absent or replaces its value, then notifies with
                // ItemChanged.
                this.dictionary[key] = value;
                this.InvokeMapChanged(CollectionChange.ItemChanged, key);
            }
        }

        public ICollection<string> Keys
        {
            // These are live, read-only views of the inner dictionary: they follow later changes,
            // and trying to change them through these collections throws NotSupportedException.
            get { return this.dictionary.Keys; }
        }

        public ICollection<object> Values
        {
            get { return this.dictionary.Values; }
        }

        public bool ContainsKey(string key)
        {
            return this.dictionary.ContainsKey(key);
        }

        public bool TryGetValue(string key, out object value)
        {
            return this.dictionary.TryGetValue(key, out value);
        }

        public bool Contains(KeyValuePair<string, object> item)
        {
            return ((ICollection<KeyValuePair<string, object>>)this.dictionary).Contains(item);
        }

        public int Count
        {
            get { return this.dictionary.Count; }
        }

        public bool IsReadOnly
        {
            get { return false; }
        }

        public void Clear()
        {
            this.dictionary.Clear();
            // Reset carries a null key because no single key changed. It is raised even when the
            // map was already empty.
            this.InvokeMapChanged(CollectionChange.Reset, null);
        }

        public void CopyTo(KeyValuePair<string, object>[] array, int arrayIndex)
        {
            ((ICollection<KeyValuePair<string, object>>)this.dictionary).CopyTo(array, arrayIndex);
        }

        public IEnumerator<KeyValuePair<string, object>> GetEnumerator()
        {
            // Changing the map while this enumerator is in use makes the inner dictionary's
            // enumerator throw InvalidOperationException on its next step.
            return this.dictionary.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }
    }
}

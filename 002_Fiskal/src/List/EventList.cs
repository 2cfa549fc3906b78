/*
 * A List<T> that raises a parameterless DataChanged event after these changes: a single-item
 * insert, an indexer set, an add, a clear, a successful remove, and a RemoveAll that removed
 * anything. The mutators are redeclared with new and are not overridden. The event therefore fires
 * only when the call goes through an EventList-typed (or derived) reference; through a List<T>
 * reference the base method runs with no event. It also keeps a selected index that starts at -1
 * and only subclasses can set, plus SelectionChanging and SelectionChanged events that subclasses
 * raise through the protected On methods.
 */
using System.Collections.Generic;

namespace Fiskal.List
{
    public class EventList<T> : List<T>
    {
        public EventList()
        {
        }

        public EventList(IEnumerable<T> collection)
            : base(collection)
        {
        }

        public EventList(int capacity)
            : base(capacity)
        {
        }

        public event SimpleEventHandler DataChanged;

        public event SimpleEventHandler SelectionChanging;

        public event SimpleEventHandler SelectionChanged;

        private int selected = -1;

        public virtual int SelectedIndex
        {
            get { return this.selected; }
            protected set { this.selected = value; }
        }

        protected virtual void OnDataChanged()
        {
            if (this.DataChanged != null)
                this.DataChanged();
        }

        public new void Insert(int index, T item)
        {
            base.Insert(index, item);
            this.OnDataChanged();
        }

        public new void RemoveAt(int index)
        {
            base.RemoveAt(index);
            this.OnDataChanged();
        }

        public new T this[int index]
        {
            get
            {
                return base[index];
            }
            set
            {
                base[index] = value;
                this.OnDataChanged();
            }
        }

        public new void Add(T item)
        {
            base.Add(item);
            this.OnDataChanged();
        }

        public new void Clear()
        {
            // Fires even when the list was already empty.
            base.Clear();
            this.OnDataChanged();
        }

        public new bool Remove(T item)
        {
            // The event fires only when an item was actually found and removed.
            if (base.Remove(item) == true)
            {
                this.OnDataChanged();
                return true;
            }
            return false;
        }


        public new int RemoveAll(System.Predicate<T> match)
        {
            int itemsRemoved = base.RemoveAll(match);
            // A match that removes nothing raises no event.
            if (itemsRemoved > 0)
                this.OnDataChanged();

            return itemsRemoved;
        }

        protected virtual void OnSelectionChanging()
        {
            if (this.SelectionChanging != null)
                this.SelectionChanging();
        }

        protected virtual void OnSelectionChanged()
        {
            if (this.SelectionChanged != null)
                this.SelectionChanged();
        }

        /// <summary>
        /// Drops the DataChanged and SelectionChanged subscribers; SelectionChanging keeps its
        /// handlers.
        /// </summary>
        protected void Dispose()
        {
            this.DataChanged = null;
            this.SelectionChanged = null;
        }
    }
}

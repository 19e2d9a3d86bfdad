/*
 * Wraps a list of item objects and raises an event after each add, remove, indexed replace or
 * clear. The events carry plain EventArgs; after Add, Remove and RemoveAt, listeners find the
 * affected item in LastUsedItem. Enumeration, lookups and IndexOf pass straight through to the
 * inner list.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace GalmeVio.Framework.GUI.Steuerelemente
{
	public class NcItemObjectCollection : NiItemObjectCollection, IEnumerable<NiItemObject>, IEnumerable
	{
		private List<NiItemObject> _items = new List<NiItemObject>();

		public event EventHandler ItemAddedEvent;
		public event EventHandler ItemRemovedEvent;
		public event EventHandler ItemChangedEvent;
		public event EventHandler CollectionClearedEvent;

		/// <summary>
		/// Set only by Add, Remove and RemoveAt. Clear, AddRange and the index setter leave it as
		/// it was.
		/// </summary>
		private NiItemObject _lastUsedItem;
		public NiItemObject LastUsedItem {
			get { return _lastUsedItem; }
		}

		public NiItemObject this[int index] {
			get { return _items[index]; }
			set { _items[index] = value;

			if (ItemChangedEvent != null)
				ItemChangedEvent(this, new EventArgs());
			}
		}

		/// <summary>
		/// Returns the first item whose name matches case-insensitively, and throws
		/// KeyNotFoundException when none does.
		/// </summary>
		public NiItemObject this[string name] {
			get
			{
				foreach (NiItemObject item in _items) {
					if (item.Name.ToLower() == name.ToLower()) {
						return item;
					}
				}
				throw new KeyNotFoundException();
			}
		}

		public void Add(NiItemObject item)
		{
			_lastUsedItem = item;
			_items.Add(item);
			
			if (ItemAddedEvent != null)
				ItemAddedEvent(this, new EventArgs());
		}

		/// <summary>
		/// The item is recorded and ItemRemovedEvent is raised even when the list did not contain
		/// it.
		/// </summary>
		public void Remove(NiItemObject item)
		{
			_lastUsedItem = item;
			_items.Remove(item);

			if (ItemRemovedEvent != null)
				ItemRemovedEvent(this, new EventArgs());
		}

		public void RemoveAt(int index)
		{
			// Reading the item first means an out-of-range index throws before anything changes.
			_lastUsedItem = this[index];
			_items.RemoveAt(index);

			if (ItemRemovedEvent != null)
				ItemRemovedEvent(this, new EventArgs());
		}

		public bool Contains(NiItemObject item)
		{
			return _items.Contains(item);
		}

		public void Clear()
		{
			_items.Clear();

			if (CollectionClearedEvent != null)
				CollectionClearedEvent(this, new EventArgs());
		}

		public NiItemObject[] ToArray()
		{
			return _items.ToArray();
		}

		/// <summary>
		/// A single ItemAddedEvent is raised for the whole batch, even an empty one, and
		/// LastUsedItem is not updated.
		/// </summary>
		public void AddRange(IEnumerable<NiItemObject> collection)
		{
			_items.AddRange(collection);
			
			if (ItemAddedEvent != null)
				ItemAddedEvent(this, new EventArgs());
		}

		public int IndexOf(NiItemObject item)
		{
			return _items.IndexOf(item);
		}

		public int IndexOf(NiItemObject item, int index)
		{
			return _items.IndexOf(item, index);
		}

		public int IndexOf(NiItemObject item, int index, int count)
		{
			return _items.IndexOf(item, index, count);
		}

		public int Count {
			get { return _items.Count; }
		}

		public IEnumerator<NiItemObject> GetEnumerator()
		{
			// The list's struct enumerator implements IEnumerator<NiItemObject>, so the "as"
			// conversion boxes it and never yields null.
			return _items.GetEnumerator() as IEnumerator<NiItemObject>;
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return _items.GetEnumerator();
		}

		public NcItemObjectCollection()
		{
		}
	}
}

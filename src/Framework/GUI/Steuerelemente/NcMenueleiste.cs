/*
 * Builds a menu bar from a list of item objects instead of editing ToolStrip items directly. Each
 * add or remove calls Invalidate, which clears the real items and regenerates them from the list,
 * keeping only items whose permission status is aktiv. It then hides the bar when nothing is left
 * and shows it otherwise. Generation walks sub-items recursively, skips progress bars and items
 * that are not visible, turns separators into ToolStripSeparators, and reuses an existing entry
 * whose text matches the item's name. Every generated item's DataChanged event triggers another
 * full rebuild.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GalmeVio.Common.Enumerations;
using GalmeVio.Framework.General;

namespace GalmeVio.Framework.GUI.Steuerelemente
{
	public class NcMenueleiste : MenuStrip, NiMenueleiste, NiHelpControl
	{
		/// <summary>
		/// The source list that each rebuild reads. ToolStrip Items is only derived from it and is
		/// cleared every time.
		/// </summary>
		private List<NiItemObject> _items = new List<NiItemObject>();

		public NcMenueleiste()
			: base()
		{
			// The bar fills its container.
			Dock = DockStyle.Fill;
		}

		[Description("Legt die ID fest unter der die Hilfe gesucht wird.")]
		[Category("GalmeVio")]
		[Browsable(true)]
		public string HelpID { get; set; }

		[Description("Legt die IDs fest unter denen die Embedded-Hilfe gesucht wird.")]
		[Category("GalmeVio")]
		[Browsable(true)]
		public string[] EmbeddedHelpIDs { get; set; }

		#region Addeditemstuff

		/// <summary>
		/// Each change to the list rebuilds the whole bar immediately.
		/// </summary>
		public void AddItem(NiItemObject item)
		{
			_items.Add(item);
			Invalidate();
		}

		public void RemoveItem(NiItemObject item)
		{
			_items.Remove(item);
			item.DataChanged -= new EventHandler(item_DataChanged);
			Invalidate();
		}

		public void RemoveItem(int index)
		{
			RemoveItem(_items[index]);
		}

		public NiItemObject GetItem(int index)
		{
			return _items[index];
		}

		/// <summary>
		/// Compares names ignoring case via ToLower and returns the first match, or null if none
		/// matches.
		/// </summary>
		public NiItemObject GetItem(string name)
		{
			foreach (NiItemObject item in _items)
				if (item.Name.ToLower() == name.ToLower())
					return item;
			return null;
		}

		/// <summary>
		/// Returns a new array holding the same item references, so changing the array does not
		/// change the bar's list.
		/// </summary>
		public NiItemObject[] GetItems()
		{
			NiItemObject[] retObj = new NiItemObject[_items.Count];
			for (int i = 0; i < retObj.Length; i++)
			{
				retObj[i] = _items[i];
			}

			return retObj;
		}
		#endregion

		/// <summary>
		/// When called from another thread, the call is marshalled to the control's UI thread
		/// through Invoke.
		/// </summary>
		public new void Show()
		{
			if (this.InvokeRequired == true)
			{
				MethodInvoker del = () => { base.Show(); };
				this.Invoke(del);
			}
			else
				base.Show();

		}

		public new void Hide()
		{
			base.Hide();
		}

		/// <summary>
		/// Hides Control.Invalidate with new. Only calls typed as NcMenueleiste rebuild the items;
		/// a call through a base-typed reference just repaints.
		/// </summary>
		public new void Invalidate()
		{
			base.Invalidate();

			
			// Starting from an empty collection keeps the bar in step with _items and the current
			// permission states.
			Items.Clear();

			foreach (NiItemObject item in _items)
				if ((item as NiItem).RechteStatus == NeRechteStatus.aktiv)
					AddRealItem(item);
			// An empty bar, either because no items exist or because none has status aktiv, is
			// hidden. Otherwise it is shown.
			if (Items.Count == 0)
				Hide();
			else
				Show();
		}

		protected override void OnCreateControl()
		{
			base.OnCreateControl();

			if (DesignMode)
				return;

			HelpRequested += NcEnvironment.Hilfe.HilfeEventHandler;
		}

		#region Privatemethods
		/// <summary>
		/// Builds one top-level entry. Its sub-items are added through the overload taking a parent
		/// menu item.
		/// </summary>
		private void AddRealItem(NiItemObject item)
		{
			if (item is NiProgressBar)
				return;

			if (item.Visible == true)
			{
				ToolStripItem lItem;

				if (item is NiSeparator)
					lItem = GenerateSeparator(item as NiSeparator);
				else
				{
					// An existing top-level entry whose text matches this item's name, ignoring
					// case, is reused instead of a new one being generated.
					if (HasSubItemWithName(item.Name))
						lItem = GetSubItemWithName(item.Name);
					else
						lItem = GenerateRealItem(item as NiItem);

					// The item object's Item_Click handles clicks, and then each sub-item is added
					// recursively under this entry.
					lItem.Click += new EventHandler((item as NiItem).Item_Click);

					foreach (NiItemObject sub in (item as NiItem).SubItems)
						AddRealItem(lItem as ToolStripMenuItem, sub);
				}

				Items.Add(lItem);
			}
		}

		/// <summary>
		/// Adds a sub-item under parent, following the same rules as the top-level version.
		/// Recursion goes down through SubItems to any depth.
		/// </summary>
		private void AddRealItem(ToolStripMenuItem parent, NiItemObject item)
		{
			//ProgressBars ausnehmen
			if (item is NiProgressBar)
				return;

			if (item.Visible == true)
			{
				ToolStripItem lItem;

				if (item is NiSeparator)
					lItem = GenerateSeparator(item as NiSeparator);
				else
				{
					if (HasSubItemWithName(parent, item.Name))
						lItem = GetSubItemWithName(parent, item.Name);
					else
						lItem = GenerateRealItem(item as NiItem);

					lItem.Click += new EventHandler((item as NiItem).Item_Click);

					foreach (NiItemObject sub in (item as NiItem).SubItems)
						AddRealItem(lItem as ToolStripMenuItem, sub);
				}

				parent.DropDownItems.Add(lItem);
			}
		}

		/// <summary>
		/// Separators are skipped in the search, so only real menu entries can match. The
		/// comparison ignores case.
		/// </summary>
		private bool HasSubItemWithName(ToolStripMenuItem parent, string name)
		{
			foreach (ToolStripItem item in parent.DropDownItems)
			{
				if (!(item is ToolStripSeparator))
					if (item.Text.ToLower() == name.ToLower())
						return true;
			}
			return false;
		}

		private bool HasSubItemWithName(string name)
		{
			foreach (ToolStripItem item in Items)
			{
				if (!(item is ToolStripSeparator))
					if (item.Text.ToLower() == name.ToLower())
						return true;
			}
			return false;
		}

		private ToolStripMenuItem GetSubItemWithName(ToolStripMenuItem parent, string name)
		{
			foreach (ToolStripItem item in parent.DropDownItems)
			{
				if (!(item is ToolStripSeparator))
					if (item.Text.ToLower() == name.ToLower())
						return item as ToolStripMenuItem;
			}
			return null;
		}

		private ToolStripMenuItem GetSubItemWithName(string name)
		{
			foreach (ToolStripItem item in Items)
			{
				if (!(item is ToolStripSeparator))
					if (item.Text.ToLower() == name.ToLower())
						return item as ToolStripMenuItem;
			}
			return null;
		}

		/// <summary>
		/// Copies shortcut, description, text, name and icon from the item object. An icon of null
		/// leaves the image empty.
		/// </summary>
		private ToolStripMenuItem GenerateRealItem(NiItemObject item)
		{
			ToolStripMenuItem lNewItem = new ToolStripMenuItem(item.Name);
			if (item is NiItem)
			{
				// The Shortcut value is cast straight to Keys, so it must hold a valid Keys
				// combination.
				lNewItem.ShortcutKeys = (Keys)(item as NiItem).Shortcut;
				lNewItem.ToolTipText = (item as NiItem).Beschreibung;
				lNewItem.Text = (item as NiItem).Text;
				lNewItem.Name = item.Name;
				if ((item as NiItem).Icon != null)
					lNewItem.Image = (item as NiItem).Icon;
			}

			// Each generated entry subscribes to DataChanged, so any change in an item object
			// rebuilds the whole bar.
			item.DataChanged -= new EventHandler(item_DataChanged);
			item.DataChanged += new EventHandler(item_DataChanged);
            
			return lNewItem;
		}

		void item_DataChanged(object sender, EventArgs e)
		{
			Invalidate();
		}

		private ToolStripItem GenerateSeparator(NiSeparator item)
		{
			return new ToolStripSeparator();
		}

		#endregion

		#region Additionalstuff

		/// <summary>
		/// The NiSteuerelement Visible member reads and writes the control's own Visible property.
		/// </summary>
		bool NiSteuerelement.Visible
		{
			get
			{
				return Visible;
			}
			set
			{
				Visible = value;
			}
		}
		#endregion
	}
}

/*
 * Models a menu-like item with a name, display text, description, shortcut, icon, context menu and
 * nested sub-items. Every property setter, Show, Hide and Invalidate raises DataChanged with the
 * item as sender and null event args, so listeners can redraw it. Constructors write the fields
 * directly and raise nothing. Visibility cascades down the sub-item tree. Click handlers are
 * collected privately and fired through Item_Click, and the New overloads act as factories
 * mirroring the constructors.
 */
using System;
using System.Collections.Generic;
using GalmeVio.Common.Enumerations;

namespace GalmeVio.Framework.GUI.Steuerelemente
{

	public class NcItem : NiItem, NiItemObject, NiSteuerelement
	{
		/// <summary>
		/// Shortcut value 0, which is Shortcut.None.
		/// </summary>
		private System.Windows.Forms.Shortcut _shortcut = new System.Windows.Forms.Shortcut();
		private System.Drawing.Image _icon = null;
		private NiItemObject _contextMenue = null;

		private string _name = "";
		private string _text = "";
		private string _beschreibung = "";
		private List<NiItemObject> _subItems = new List<NiItemObject>();
		private bool _visible = true;
		private bool _executeLeaveEvent = true;
		private string mRechteVerwaltung = string.Empty;

		public string RechteVerwaltung {
			get { return mRechteVerwaltung; }
			set { mRechteVerwaltung = value; }
		}

		/// <summary>
		/// An empty or null rights string means active without a lookup. Otherwise the item's Text,
		/// not its Name, is passed as the second lookup argument.
		/// </summary>
		public NeRechteStatus RechteStatus {
			get {
				if (string.IsNullOrEmpty(RechteVerwaltung))
					return NeRechteStatus.aktiv;

				return GalmeVio.Framework.General.NcEnvironment.Rechteverwaltung.PruefeRecht(RechteVerwaltung, Text.ToString());
			}
		}

		public string Name {
			get { return _name; }
			set
			{
				_name = value;

				// The event is raised with null args, so handlers must not read from e.
				if (_dataChanged != null)
					_dataChanged(this, null);
			}
		}

		public string Text {
			get { return _text; }
			set
			{
				_text = value;

				if (_dataChanged != null)
					_dataChanged(this, null);
			}
		}

		public string Beschreibung {
			get { return _beschreibung; }
			set
			{
				_beschreibung = value;

				if (_dataChanged != null)
					_dataChanged(this, null);
			}
		}

		public System.Windows.Forms.Shortcut Shortcut {
			get { return _shortcut; }
			set
			{
				_shortcut = value;

				if (_dataChanged != null)
					_dataChanged(this, null);
			}
		}

		public System.Drawing.Image Icon {
			get { return _icon; }
			set
			{
				_icon = value;

				if (_dataChanged != null)
					_dataChanged(this, null);
			}
		}

		public NiItemObject ContextMenue {
			get { return _contextMenue; }
			set
			{
				_contextMenue = value;

				if (_dataChanged != null)
					_dataChanged(this, null);
			}
		}

		/// <summary>
		/// Returns the live list. Adding or removing through it raises no DataChanged.
		/// </summary>
		public List<NiItemObject> SubItems {
			get { return _subItems; }
		}

		public bool Visible {
			get {
				return _visible;
			}
			// Setting Visible goes through Show or Hide, so the change cascades to sub-items and
			// raises DataChanged even if the value is unchanged.
			set {
				if (value)
					Show();
				else
					Hide();
			}
		}

		public bool HasAction {
			get { return (_itemClick != null); }
		}

		public bool ExecuteLeaveEvent {
			get { return _executeLeaveEvent; }
			set { _executeLeaveEvent = value; }
		}

		/// <summary>
		/// Case-insensitive, depth-first search that checks this item first and then recurses into
		/// sub-items in list order, returning the first match. Sub-items that are not NiItem are
		/// neither compared nor searched.
		/// </summary>
		public NiItemObject FindSubItemByName(string name)
		{
			if (Name.ToLower() == name.ToLower())
				return this;

			NiItemObject foundedItem = null;
			foreach (NiItemObject item in _subItems) {
				if (item is NiItem) {
					foundedItem = (item as NiItem).FindSubItemByName(name);

					if (foundedItem != null)
						return foundedItem;
				}
			}
			return null;
		}

		public void Show()
		{
			_visible = true;

			// Every sub-item must implement NiSteuerelement, or this cast throws. Each sub-item in
			// turn cascades to its own children.
			foreach (NiItemObject item in _subItems)
				((NiSteuerelement)item).Show();

			if (_dataChanged != null)
				_dataChanged(this, null);
		}

		public void Hide()
		{
			_visible = false;

			foreach (NiItemObject item in _subItems)
				((NiSteuerelement)item).Hide();

			if (_dataChanged != null)
				_dataChanged(this, null);
		}

		/// <summary>
		/// Raises DataChanged without changing anything, to force listeners to refresh.
		/// </summary>
		public void Invalidate()
		{
			if (_dataChanged != null)
				_dataChanged(this, null);
		}

		public NcItem()
		{
			// Uses the property setter, but no DataChanged handler can be attached yet, so nothing
			// fires.
			Name = "MainItem (Note: Please do not attache!)";
		}

		public NcItem(string name)
		{
			_name = name;
			_text = name;
		}

		public NcItem(string name, string text)
		{
			_name = name;
			_text = text;
		}

		public NcItem(string name, string text, string beschreibung)
		{
			_name = name;
			_text = text;	
			_beschreibung = beschreibung;
		}

		/// <summary>
		/// Text stays empty with this overload, unlike NcItem(name), which copies the name into
		/// Text.
		/// </summary>
		public NcItem(string name, System.Windows.Forms.Shortcut shortcut)
		{
			_name = name;
			_shortcut = shortcut;
		}

		public NcItem(string name, System.Drawing.Image icon)
		{
			_name = name;
			_icon = icon;
		}

		public NcItem(string name, NiItem contextMenue)
		{
			_name = name;
			_contextMenue = contextMenue;
		}

		public NcItem(string name, string beschreibung, System.Windows.Forms.Shortcut shortcut, System.Drawing.Image icon, NiItem contextMenue)
		{
			_name = name;
			_beschreibung = beschreibung;
			_shortcut = shortcut;
			_icon = icon;
			_contextMenue = contextMenue;
		}

		/// <summary>
		/// Backing delegate for Click. HasAction reports whether any handler is attached.
		/// </summary>
		private EventHandler _itemClick;
		public event EventHandler Click {
			add { _itemClick += value; }
			remove { _itemClick -= value; }
		}

		/// <summary>
		/// Fits an EventHandler signature so it can be hooked to a UI element's click. The original
		/// sender and args are replaced by this item and null.
		/// </summary>
		public void Item_Click(object sender, EventArgs e)
		{
			if (_itemClick != null)
				_itemClick(this, null);
		}

		private EventHandler _itemLeaved;
		public event EventHandler ItemLeaved {
			add { _itemLeaved += value; }
			remove { _itemLeaved -= value; }
		}

		private void DoItemLeaved()
		{
			if (_itemLeaved != null)
				_itemLeaved(this, null);
		}

		private EventHandler _dataChanged;
		public event EventHandler DataChanged {
			add { _dataChanged += value; }
			remove { _dataChanged -= value; }
		}

		/// <summary>
		/// This overload is typed as NiItemObject while the others return NiItem.
		/// </summary>
		public NiItemObject New(string name)
		{
			return new NcItem(name);
		}

		public NiItem New(string name, string text)
		{
			return new NcItem(name, text);
		}

		public NiItem New(string name, string text, string beschreibung)
		{
			return new NcItem(name, text, beschreibung);
		}

		public NiItem New(string name, System.Windows.Forms.Shortcut shortcut)
		{
			return new NcItem(name, shortcut);
		}

		public NiItem New(string name, System.Drawing.Image icon)
		{
			return new NcItem(name, icon);
		}

		public NiItem New(string name, NiItem contextMenue)
		{
			return new NcItem(name, contextMenue);
		}

		public NiItem New(string name, string beschreibung, System.Windows.Forms.Shortcut shortcut, System.Drawing.Image icon, NiItem contextMenue)
		{
			return new NcItem(name, beschreibung, shortcut, icon, contextMenue);
		}
	}
}

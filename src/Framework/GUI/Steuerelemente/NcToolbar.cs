/*
 * A tool strip whose visible entries are rebuilt from a list of item models whenever its own
 * Invalidate runs. Adding or removing a model changes the list and calls Invalidate. Invalidate
 * clears the strip, turns each visible model into a button, label, drop-down, menu item, separator
 * or progress bar through the AddRealItem overloads and GenerateRealItem, and hides the strip when
 * nothing results. Each generated entry is recorded against its model. A model's DataChanged then
 * either updates a progress bar in place or triggers a full rebuild.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using GalmeVio.Common.Framework;
using GalmeVio.Framework.General;

namespace GalmeVio.Framework.GUI.Steuerelemente
{
    public class NcToolbar : ToolStrip, NiToolbar, NiSteuerelement, NiHelpControl
    {
        #region Interface NiToolbar
        /// <summary>
        /// Kinds GenerateRealItem can build; Label is reached through the default branch.
        /// </summary>
        enum ItemType { Button, DropDownButton, MenuItem, Label, ProgressBar, Separator }

        /// <summary>
        /// Models in display order. The public methods here only edit this list; the real strip
        /// entries are always derived from it by Invalidate.
        /// </summary>
        private List<NiItemObject> _items = new List<NiItemObject>();
        /// <summary>
        /// When true, entries with an icon lose their Text and show only the image, with
        /// Beschreibung still as tooltip. A change takes effect at the next Invalidate.
        /// </summary>
        private bool _showOnlyIconWhenTextExists = true;

        public NcToolbar()
            : base()
        {
        }

        public bool ShowOnlyIconWhenTextExists
        {
            get { return _showOnlyIconWhenTextExists; }
            set { _showOnlyIconWhenTextExists = value; }
        }

        [System.ComponentModel.Category("GalmeVio")]
        [System.ComponentModel.Description("Legt die ID fest unter der die Hilfe gesucht wird.")]
        [System.ComponentModel.Browsable(true)]
        public string HelpID
        {
            get;
            set;
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("GalmeVio")]
        [System.ComponentModel.Description("Legt die IDs fest unter denen die Embedded-Hilfe gesucht wird.")]
        public string[] EmbeddedHelpIDs
        {
            get;
            set;
        }

        /// <summary>
        /// Every change rebuilds the whole strip, so adding n models one by one runs n full
        /// rebuilds.
        /// </summary>
        public void AddItem(NiItemObject item)
        {
            _items.Add(item);
            this.Invalidate();
        }

        public void RemoveItem(NiItemObject item)
        {
            _items.Remove(item);
            item.DataChanged -= new EventHandler(Statusleiste_DataChanged);
            _controls.Remove(item);
            this.Invalidate();
        }

        /// <summary>
        /// List.RemoveAt throws ArgumentOutOfRangeException for a bad index before any rebuild
        /// happens.
        /// </summary>
        public void RemoveItem(int index)
        {
            RemoveItem(_items[index]);
        }

        public NiItemObject GetItem(int index)
        {
            return _items[index];
        }

        /// <summary>
        /// Compares Name ignoring case and returns the first match in list order, or null when no
        /// model matches.
        /// </summary>
        public NiItemObject GetItem(string name)
        {
            foreach (NiItemObject o in _items)
            {
                if (o.Name.ToLower() == name.ToLower())
                {
                    return o as NiItemObject;
                }
            }

            return null;
        }

        /// <summary>
        /// Returns a new array, so callers can reorder or replace entries without touching the
        /// internal list; the model objects themselves are shared.
        /// </summary>
        public NiItemObject[] GetItems()
        {
            NiItemObject[] itemObjects = new NiItemObject[_items.Count];
            for (int i = 0; i < itemObjects.Length; i++)
            {
                itemObjects[i] = _items[i];
            }
            return itemObjects;
        }

        public new void Show()
        {
            base.Show();
        }

        public new void Hide()
        {
            base.Hide();
        }

        /// <summary>
        /// Declared with new, so only calls made through an NcToolbar reference rebuild the
        /// entries; a call through a Control or ToolStrip reference only repaints.
        /// </summary>
        public new void Invalidate()
        {
            base.Invalidate();
            // All existing strip entries are discarded and recreated from the models on every
            // call.
            ToolStripItem[] oldItems = new ToolStripItem[this.Items.Count];
            this.Items.CopyTo(oldItems, 0);
            this.Items.Clear();
            foreach (ToolStripItem oldItem in oldItems)
            {
                oldItem.Dispose();
            }
            foreach (NiItemObject item in _items)
            {
                AddRealItem(item);
            }
            // Only visible models produce entries, so a list with no models, or only invisible
            // ones, hides the strip.
            if (this.Items.Count == 0)
            {
                Hide();
                return;
            }
            Show();
        }
        #endregion

        #region Weitere Methode
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            if (this.DesignMode == false)
            {
                this.HelpRequested += NcEnvironment.Hilfe.HilfeEventHandler;
            }
        }

        /// <summary>
        /// Top-level build step. Separators and progress bars get a fixed kind. A name already
        /// present among the entries built so far in this pass reuses that entry. Anything else is
        /// classified by GenerateRealItem(item).
        /// </summary>
        private void AddRealItem(NiItemObject item)
        {
            if (item.Visible)
            {
                ToolStripItem newRealItem;

                if (item is NiSeparator) { newRealItem = GenerateRealItem(item, ItemType.Separator); }
                else if (item is NiProgressBar) { newRealItem = GenerateRealItem(item, ItemType.ProgressBar); }
                else if (HasSubItemWithName(item.Name)) { newRealItem = GetSubItemWithName(item.Name); }
                else { newRealItem = GenerateRealItem(item); }

                // NiItem models attach their click handler and put their sub-items into the
                // entry's drop-down. A reused entry gets one more handler and more drop-down
                // items, so two models with the same name merge into one entry.
                if (item is NiItem)
                {
                    newRealItem.Click += new EventHandler(((NiItem)item).Item_Click);
                    foreach (NiItemObject subItem in ((NiItem)item).SubItems)
                    {
                        if (newRealItem is ToolStripDropDownButton)
                            AddRealItem(newRealItem as ToolStripDropDownButton, subItem);
                    }
                }

                this.Items.Add(newRealItem);
            }
        }

        /// <summary>
        /// Builds entries inside a drop-down button. Models without a fixed kind become menu items,
        /// so deeper levels continue through the ToolStripMenuItem overload.
        /// </summary>
        private void AddRealItem(ToolStripDropDownButton parent, NiItemObject item)
        {
            if (item.Visible)
            {
                ToolStripItem newRealItem;

                if (item is NiSeparator) { newRealItem = GenerateRealItem(item, ItemType.Separator); }
                else if (item is NiProgressBar) { newRealItem = GenerateRealItem(item, ItemType.ProgressBar); }
                else if (HasSubItemWithName(parent, item.Name)) { newRealItem = GetSubItemWithName(parent, item.Name); }
                else { newRealItem = GenerateRealItem(item, ItemType.MenuItem); }

                if (item is NiItem)
                {
                    newRealItem.Click += new EventHandler(((NiItem)item).Item_Click);
                    foreach (NiItemObject subItem in ((NiItem)item).SubItems)
                    {
                        // A reused entry can be either type, so the type check picks the matching
                        // overload; an entry of any other type gets no sub-items.
                        if (newRealItem is ToolStripMenuItem)
                            AddRealItem(newRealItem as ToolStripMenuItem, subItem);
                        else if (newRealItem is ToolStripDropDownButton)
                            AddRealItem(newRealItem as ToolStripDropDownButton, subItem);
                    }
                }

                parent.DropDownItems.Add(newRealItem);
            }
        }

        /// <summary>
        /// Builds entries inside a menu item. Progress bars are dropped at this level, and every
        /// other model that is not a separator is cast to NiItem, so only those kinds are expected
        /// here.
        /// </summary>
        private void AddRealItem(ToolStripMenuItem parent, NiItemObject item)
        {
            if (item is NiProgressBar) {
                return;
            }

            if (item.Visible)
            {
                ToolStripItem newRealItem;

                if (item is NiSeparator) { newRealItem = GenerateRealItem(item, ItemType.Separator); }
                else
                {
                    if (HasSubItemWithName(parent, item.Name)) { newRealItem = GetSubItemWithName(parent, item.Name); }
                    else { newRealItem = GenerateRealItem(item, ItemType.MenuItem); }
                    // The click handler and the recursive sub-menu are set up on the new or reused
                    // menu item before it is added to the parent.
                    newRealItem.Click += new EventHandler(((NiItem)item).Item_Click);
                    foreach (NiItemObject subItem in ((NiItem)item).SubItems)
                    {
                        AddRealItem(newRealItem as ToolStripMenuItem, subItem);
                    }
                }
                parent.DropDownItems.Add(newRealItem);
            }
        }

        /// <summary>
        /// Compares the model's Name with the Text of existing entries, ignoring case and skipping
        /// separators. An entry whose Text was cleared for icon-only display matches only an empty
        /// name.
        /// </summary>
        private bool HasSubItemWithName(ToolStripDropDownButton parent, string name)
        {
            foreach (ToolStripItem subItem in parent.DropDownItems)
            {
                if ((subItem is ToolStripSeparator) == false)
                {
                    if (subItem.Text.ToLower() == name.ToLower())
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        private bool HasSubItemWithName(ToolStripMenuItem parent, string name)
        {
            foreach (ToolStripItem subItem in parent.DropDownItems)
            {
                if ((subItem is ToolStripSeparator) == false)
                {
                    if (subItem.Text.ToLower() == name.ToLower())
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// At this point Invalidate has cleared the strip, so this only sees top-level entries
        /// already added in the current rebuild.
        /// </summary>
        private bool HasSubItemWithName(string name)
        {
            foreach (ToolStripItem subItem in this.Items)
            {
                if ((subItem is ToolStripSeparator) == false)
                {
                    if (subItem.Text.ToLower() == name.ToLower())
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Same matching rules as the HasSubItemWithName overloads; returns the first match or
        /// null.
        /// </summary>
        private ToolStripItem GetSubItemWithName(ToolStripDropDownButton parent, string name)
        {
            foreach (ToolStripItem subItem in parent.DropDownItems)
            {
                if ((subItem is ToolStripSeparator) == false)
                {
                    if (subItem.Text.ToLower() == name.ToLower())
                    {
                        return subItem;
                    }
                }
            }
            return null;
        }

        private ToolStripItem GetSubItemWithName(ToolStripMenuItem parent, string name)
        {
            foreach (ToolStripItem subItem in parent.DropDownItems)
            {
                if ((subItem is ToolStripSeparator) == false)
                {
                    if (subItem.Text.ToLower() == name.ToLower())
                    {
                        return subItem;
                    }
                }
            }
            return null;
        }

        private ToolStripItem GetSubItemWithName(string name)
        {
            foreach (ToolStripItem subItem in this.Items)
            {
                if ((subItem is ToolStripSeparator) == false)
                {
                    if (subItem.Text.ToLower() == name.ToLower())
                    {
                        return subItem;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Chooses the kind for a top-level model that has none. An NiItem without sub-items
        /// becomes a button when HasAction is true and a label otherwise. Anything else, including
        /// an NiItem with sub-items, becomes a drop-down button.
        /// </summary>
        private ToolStripItem GenerateRealItem(NiItemObject item)
        {
            if ((item is NiItem) && ((NiItem)item).SubItems.Count == 0)
            {
                if (((NiItem)item).HasAction) { return GenerateRealItem(item, ItemType.Button); }
                else { return GenerateRealItem(item, ItemType.Label); }
            }
            else { return GenerateRealItem(item, ItemType.DropDownButton); }
        }

        /// <summary>
        /// Creates the entry for the given kind. For an NiItem it copies text, tooltip, name and
        /// icon. It then subscribes to the model's DataChanged and records the model-to-entry pair.
        /// </summary>
        private ToolStripItem GenerateRealItem(NiItemObject item, ItemType type)
        {
            ToolStripItem newItem;

            switch (type)
            {
                case ItemType.Button:
                    newItem = new ToolStripButton(item.Name);
                    break;
                case ItemType.DropDownButton:
                    newItem = new ToolStripDropDownButton(item.Name);
                    break;
                // A menu item reads Shortcut through a cast to NiItem and converts the number
                // straight to Keys, so the model must be an NiItem.
                case ItemType.MenuItem:
                    newItem = new ToolStripMenuItem(item.Name);
                    ((ToolStripMenuItem)newItem).ShortcutKeys = (Keys)((NiItem)item).Shortcut;
                    break;
                // Range, step and value are copied once here; later changes arrive through
                // Statusleiste_DataChanged. A ProgressBar throws when Value lies outside
                // Minimum..Maximum.
                case ItemType.ProgressBar:
                    newItem = new ToolStripProgressBar(item.Name);
                    ((ToolStripProgressBar)newItem).Minimum = ((NiProgressBar)item).Minimum;
                    ((ToolStripProgressBar)newItem).Maximum = ((NiProgressBar)item).Maximum;
                    ((ToolStripProgressBar)newItem).Step = ((NiProgressBar)item).Step;
                    ((ToolStripProgressBar)newItem).Value = ((NiProgressBar)item).Value;
                    break;
                case ItemType.Separator:
                    newItem = new ToolStripSeparator();
                    break;
                default:
                    newItem = new ToolStripLabel(item.Name);
                    break;
            }

            if (item is NiItem)
            {
                newItem.ToolTipText = ((NiItem)item).Beschreibung;
                // The model's Text replaces the Name passed to the constructor as the shown text;
                // the name moves to the Name property.
                newItem.Text = ((NiItem)item).Text;
                newItem.Name = ((NiItemObject)((NiItem)item)).Name;
                if (((NiItem)item).Icon != null)
                {
                    newItem.TextImageRelation = TextImageRelation.ImageAboveText;
                    newItem.Image = ((NiItem)item).Icon;
                    // E.g. an entry with Text "Save" and an icon shows only the icon while the
                    // flag is true; "Save" is removed from Text.
                    if (_showOnlyIconWhenTextExists)
                    {
                        newItem.Text = "";
                    }
                }
            }

            item.DataChanged -= new EventHandler(Statusleiste_DataChanged);
            item.DataChanged += new EventHandler(Statusleiste_DataChanged);
            // Keeps only the newest entry per model, so a rebuild redirects updates to the entry
            // currently shown.
            if (_controls.ContainsKey(item))
            {
                _controls[item] = newItem;
            }
            else
            {
                _controls.Add(item, newItem);
            }

            return newItem;
        }

        /// <summary>
        /// A visible progress bar model is updated in place on its current entry without a
        /// rebuild. A visibility change of a progress bar, or any other NiItem change, rebuilds
        /// the whole strip, and other senders are ignored.
        /// </summary>
        private void Statusleiste_DataChanged(object sender, EventArgs e)
        {
            if (sender is NiProgressBar && ((NiItemObject)sender).Visible
                    && _controls[sender as NiItemObject].Owner != null)
            {
                ((ToolStripProgressBar)_controls[sender as NiItemObject]).Minimum = ((NiProgressBar)sender).Minimum;
                ((ToolStripProgressBar)_controls[sender as NiItemObject]).Maximum = ((NiProgressBar)sender).Maximum;
                ((ToolStripProgressBar)_controls[sender as NiItemObject]).Step = ((NiProgressBar)sender).Step;
                ((ToolStripProgressBar)_controls[sender as NiItemObject]).Value = ((NiProgressBar)sender).Value;
                return;
            }
            if (sender is NiItem || sender is NiProgressBar)
            {
                this.Invalidate();
                return;
            }
        }

        /// <summary>
        /// Explicit interface member that forwards to Control.Visible, so setting it through
        /// NiSteuerelement shows or hides the whole strip.
        /// </summary>
        bool NiSteuerelement.Visible
        {
            get
            {
                return this.Visible;
            }
            set
            {
                this.Visible = value;
            }
        }


        #endregion

        /// <summary>
        /// Maps each model to the strip entry last generated for it; Statusleiste_DataChanged looks
        /// up here the entry to update.
        /// </summary>
        private Dictionary<NiItemObject, ToolStripItem> _controls = new Dictionary<NiItemObject, ToolStripItem>();

    }
}

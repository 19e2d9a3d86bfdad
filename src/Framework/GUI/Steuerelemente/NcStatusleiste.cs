/*
 * Keeps its own list of item objects and turns it into real ToolStrip entries on a status strip.
 * Every Invalidate clears the strip and rebuilds it from that list. Each visible item becomes a
 * label, button, drop-down button, menu item, separator or progress bar, and sub-items are added
 * recursively into drop-downs. Each generated entry is stored against its item object in
 * _controls, and the strip listens to the item's DataChanged event: progress bars are updated in
 * place, while any other item change triggers a full rebuild. Add and remove calls rebuild at
 * once, and with AutoHide the strip hides itself when a rebuild produces no entries.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GalmeVio.Framework.General;

namespace GalmeVio.Framework.GUI.Steuerelemente
{
    public class NcStatusleiste : StatusStrip
            , NiSteuerelement, NiStatusleiste, NiHelpControl
    {
        /// <summary>
        /// When true, every rebuild shows or hides the strip depending on whether any entry was
        /// produced; when false, visibility is left alone.
        /// </summary>
        private bool _autoHide = false;

        public bool AutoHide
        {
            get { return _autoHide; }
            set { _autoHide = value; }
        }

        /// <summary>
        /// Holds the strip's contents; Items is only a generated view of this list and is recreated
        /// on each Invalidate.
        /// </summary>
        private List<NiItemObject> _items = new List<NiItemObject>();

        public NcStatusleiste()
        {
            // Needed so the ToolTipText copied from each item's Beschreibung is shown on hover.
            this.ShowItemToolTips = true;
        }

        [Browsable(true)]
        [Description("Legt die ID fest unter der die Hilfe gesucht wird.")]
        [Category("GalmeVio")]
        public string HelpID { get; set; }

        [Browsable(true)]
        [Description("Legt die IDs fest unter denen die Embedded-Hilfe gesucht wird.")]
        [Category("GalmeVio")]
        public string[] EmbeddedHelpIDs { get; set; }

        public void AddItem(NiItemObject item)
        {
            // Appends to the list and rebuilds the whole strip at once, so the new item appears
            // without a further call.
            this._items.Add(item);
            this.Invalidate();
        }

        public void RemoveItem(NiItemObject item)
        {
            this._items.Remove(item);
            item.DataChanged -= new EventHandler(Statusleiste_DataChanged);
            this._controls.Remove(item);
            this.Invalidate();
        }

        public void RemoveItem(int index)
        {
            // Throws for an index outside the list, as List.RemoveAt does, before any rebuild
            // happens.
            this.RemoveItem(this._items[index]);
        }

        public NiItemObject GetItem(int index)
        {
            // The index refers to the order of _items, not to the generated Items, which can
            // differ because invisible items are skipped.
            return this._items[index];
        }

        public NiItemObject GetItem(string name)
        {
            // Case-insensitive match on Name, done by lower-casing both sides; the first match
            // wins, so with duplicate names later items are not reachable here, and null is
            // returned when nothing matches.
            foreach (NiItemObject item in this._items)
            {
                if (item.Name.ToLower() == name.ToLower())
                {
                    return item;
                }
            }
            return null;
        }

        public NiItemObject[] GetItems()
        {
            // Returns a copy, so changing the array does not add or remove items or trigger a
            // rebuild.
            NiItemObject[] items = new NiItemObject[this._items.Count];
            for (int i = 0; i < items.Length; i++)
            {
                items[i] = this._items[i];
            }
            return items;
        }

        /// <summary>
        /// Plain forwarders to the base Show and Hide, which Invalidate uses for AutoHide.
        /// </summary>
        new public void Show()
        {
            base.Show();
        }
        new public void Hide()
        {
            base.Hide();
        }
        /// <summary>
        /// Hides Control.Invalidate: calls through a NcStatusleiste reference repaint and also
        /// rebuild every entry from _items, while calls through a plain Control reference only
        /// repaint.
        /// </summary>
        new public void Invalidate()
        {
            base.Invalidate();
            // Clearing first means every entry, including drop-down contents, is regenerated, so
            // the name lookups in AddRealItem only find entries added earlier in this same pass.
            ToolStripItem[] oldItems = new ToolStripItem[this.Items.Count];
            this.Items.CopyTo(oldItems, 0);
            this.Items.Clear();
            foreach (ToolStripItem oldItem in oldItems)
            {
                oldItem.Dispose();
            }
            foreach (NiItemObject item in this._items)
            {
                this.AddRealItem(item);
            }
            if (this._autoHide)
            {
                // Count is taken after the rebuild, so a list holding only invisible items also
                // hides the strip.
                if (this.Items.Count == 0)
                {
                    this.Hide();
                }
                else
                {
                    this.Show();
                }
            }
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();

            // Help registration is skipped inside the designer.
            if (DesignMode)
                return;

            //register in the help provider;
            this.HelpRequested += NcEnvironment.Hilfe.HilfeEventHandler;
        }

        /// <summary>
        /// Builds one top-level entry. Separators and progress bars always get new entries. Any
        /// other item whose Name matches, case-insensitively, the Text of an entry already placed
        /// on the strip reuses that entry, so the second item's click handler and sub-items are
        /// merged into it. Otherwise GenerateRealItem picks a label, button or drop-down button.
        /// </summary>
        private void AddRealItem(NiItemObject item)
        {
            // Invisible items are skipped together with all their sub-items.
            if (((NiSteuerelement)item).Visible)
            {
                ToolStripItem realItem;
                if (item is NiSeparator)
                {
                    realItem = this.GenerateRealItem(item, ItemType.Separator);
                }
                else if (item is NiProgressBar)
                {
                    realItem = this.GenerateRealItem(item, ItemType.ProgressBar);
                }
                else if (this.HasSubItemWithName(item.Name)
                        && (this.GetSubItemWithName(item.Name) is ToolStripDropDownButton
                            || !(item is NiItem) || ((NiItem)item).SubItems.Count == 0))
                {
                    realItem = this.GetSubItemWithName(item.Name);
                }
                else
                {
                    realItem = this.GenerateRealItem(item);
                }
                if (item is NiItem)
                {
                    // Clicks on the generated entry are handled by the item object's Item_Click.
                    realItem.Click += ((NiItem)item).Item_Click;
                    foreach (NiItemObject subitem in ((NiItem)item).SubItems)
                    {
                        // Sub-items go into the drop-down of this entry, which GenerateRealItem
                        // makes a drop-down button whenever sub-items exist.
                        this.AddRealItem(realItem as ToolStripDropDownButton, subitem);
                    }
                }
                this.Items.Add(realItem);
            }
        }

        /// <summary>
        /// Second level, inside a drop-down button: new non-separator items become menu items, and
        /// a reused entry is filled through whichever parent type it has.
        /// </summary>
        private void AddRealItem(ToolStripDropDownButton parent, NiItemObject item)
        {
            if (((NiSteuerelement)item).Visible)
            {
                ToolStripItem realItem;
                if (item is NiSeparator)
                {
                    realItem = this.GenerateRealItem(item, ItemType.Separator);
                }
                else if (item is NiProgressBar)
                {
                    realItem = this.GenerateRealItem(item, ItemType.ProgressBar);
                }
                else if (this.HasSubItemWithName(parent, item.Name))
                {
                    realItem = this.GetSubItemWithName(parent, item.Name);
                }
                else
                {
                    realItem = this.GenerateRealItem(item, ItemType.MenuItem);
                }

                if (item is NiItem)
                {
                    realItem.Click += ((NiItem)item).Item_Click;
                    foreach (NiItemObject subitem in ((NiItem)item).SubItems)
                    {
                        if (realItem is ToolStripMenuItem)
                        {
                            this.AddRealItem(realItem as ToolStripMenuItem, subitem);
                        }
                        else if (realItem is ToolStripDropDownButton)
                        {
                            this.AddRealItem(realItem as ToolStripDropDownButton, subitem);
                        }
                    }
                }
                parent.DropDownItems.Add(realItem);
            }
        }

        /// <summary>
        /// Third level and below: progress bars are never placed here, separators are added as they
        /// are, and every other item is treated as a NiItem whose sub-items continue the recursion
        /// into this menu item's own drop-down.
        /// </summary>
        private void AddRealItem(ToolStripMenuItem parent, NiItemObject item)
        {
            if (item is NiProgressBar)
            {
                return;
            }
            if (((NiSteuerelement)item).Visible)
            {
                ToolStripItem realItem;
                if (item is NiSeparator)
                {
                    realItem = this.GenerateRealItem(item, ItemType.Separator);
                }
                else
                {
                    if (this.HasSubItemWithName(parent, item.Name))
                    {
                        realItem = this.GetSubItemWithName(parent, item.Name);
                    }
                    else
                    {
                        realItem = this.GenerateRealItem(item, ItemType.MenuItem);
                    }
                    realItem.Click += ((NiItem)item).Item_Click;
                    foreach (NiItemObject subitem in ((NiItem)item).SubItems)
                    {
                        this.AddRealItem(realItem as ToolStripMenuItem, subitem);
                    }
                }
                parent.DropDownItems.Add(realItem);
            }
        }

        /// <summary>
        /// The three HasSubItemWithName and three GetSubItemWithName overloads scan one collection
        /// in order, skip separators and compare Text case-insensitively; Has returns true and Get
        /// returns the first match, or false and null when there is none.
        /// </summary>
        private bool HasSubItemWithName(ToolStripDropDownButton parent, string name)
        {
            foreach (ToolStripItem subItem in parent.DropDownItems)
            {
                if (subItem is ToolStripSeparator)
                {
                    continue;
                }
                if (subItem.Text.ToLower() == name.ToLower())
                {
                    return true;
                }
            }
            return false;
        }

        private bool HasSubItemWithName(ToolStripMenuItem parent, string name)
        {
            foreach (ToolStripItem subItem in parent.DropDownItems)
            {
                if (subItem is ToolStripSeparator)
                {
                    continue;
                }
                if (subItem.Text.ToLower() == name.ToLower())
                {
                    return true;
                }
            }
            return false;
        }

        private bool HasSubItemWithName( string name)
        {
            foreach (ToolStripItem subItem in this.Items)
            {
                if (subItem is ToolStripSeparator)
                {
                    continue;
                }
                if (subItem.Text.ToLower() == name.ToLower())
                {
                    return true;
                }
            }
            return false;
        }

        private ToolStripItem GetSubItemWithName(ToolStripDropDownButton parent, string name)
        {
            foreach (ToolStripItem subItem in parent.DropDownItems)
            {
                if (subItem is ToolStripSeparator)
                {
                    continue;
                }
                if (subItem.Text.ToLower() == name.ToLower())
                {
                    return subItem;
                }
            }
            return null;
        }

        private ToolStripItem GetSubItemWithName(ToolStripMenuItem parent, string name)
        {
            foreach (ToolStripItem subItem in parent.DropDownItems)
            {
                if (subItem is ToolStripSeparator)
                {
                    continue;
                }
                if (subItem.Text.ToLower() == name.ToLower())
                {
                    return subItem;
                }
            }
            return null;
        }


        private ToolStripItem GetSubItemWithName(string name)
        {
            foreach (ToolStripItem subItem in this.Items)
            {
                if (subItem is ToolStripSeparator)
                {
                    continue;
                }
                if (subItem.Text.ToLower() == name.ToLower())
                {
                    return subItem;
                }
            }
            return null;
        }

        /// <summary>
        /// Chooses the type of a top-level entry. A NiItem without sub-items becomes a button if
        /// HasAction is set and a plain label otherwise. A NiItem with sub-items, or any other item
        /// object, becomes a drop-down button. Example: an item with two sub-items gives a
        /// drop-down button even when HasAction is true.
        /// </summary>
        private ToolStripItem GenerateRealItem(NiItemObject item)
        {
            if (item is NiItem && ((NiItem)item).SubItems.Count == 0)
            {
                if (((NiItem)item).HasAction)
                {
                    return this.GenerateRealItem(item, ItemType.Button);
                }
                else
                {
                    return this.GenerateRealItem(item, ItemType.Label);
                }
            }
            else
            {
                return this.GenerateRealItem(item, ItemType.DropDownButton);
            }
        }

        /// <summary>
        /// Creates the entry, copies the display data and records the item-to-entry pairing that
        /// Statusleiste_DataChanged relies on.
        /// </summary>
        private ToolStripItem GenerateRealItem(NiItemObject item, ItemType type)
        {
            ToolStripItem realItem;
            switch (type)
            {
                case ItemType.Button:
                    realItem = new ToolStripButton(item.Name);
                    break;
                case ItemType.DropDownButton:
                    realItem = new ToolStripDropDownButton(item.Name);
                    break;
                case ItemType.MenuItem:
                    realItem = new ToolStripMenuItem(item.Name);
                    ((ToolStripMenuItem)realItem).ShortcutKeys = (Keys)((NiItem)item).Shortcut;
                    break;
                case ItemType.ProgressBar:
                    // Minimum, Maximum, Step and Value are copied once here; later changes arrive
                    // through DataChanged.
                    realItem = new ToolStripProgressBar(item.Name);
                    ((ToolStripProgressBar)realItem).Minimum = ((NiProgressBar)item).Minimum;
                    ((ToolStripProgressBar)realItem).Maximum = ((NiProgressBar)item).Maximum;
                    ((ToolStripProgressBar)realItem).Step = ((NiProgressBar)item).Step;
                    ((ToolStripProgressBar)realItem).Value = ((NiProgressBar)item).Value;
                    break;
                case ItemType.Separator:

                    realItem = new ToolStripSeparator();
                    break;
                default:
                    realItem = new ToolStripLabel(item.Name);
                    break;
            }

            if (item is NiItem)
            {
                realItem.ToolTipText = ((NiItem)item).Beschreibung;
                // Text replaces the Name passed to the constructor, so the visible caption is
                // NiItem.Text while the entry's Name keeps the identifier.
                realItem.Text = ((NiItem)item).Text;
                realItem.Name = ((NiItemObject)(NiItem)item).Name;
                if (((NiItem)item).Icon != null)
                    realItem.Image = ((NiItem)item).Icon;
            }
            // Detaching before attaching keeps exactly one subscription per item, even though
            // every rebuild calls this again for the same item.
            item.DataChanged -= new EventHandler(Statusleiste_DataChanged);
            item.DataChanged += new EventHandler(Statusleiste_DataChanged);
            // An item always maps to the entry from its latest rebuild, so DataChanged updates the
            // entry currently on the strip.
            if (this._controls.ContainsKey(item))
            {
                this._controls[item] = realItem;
            }
            else
            {
                this._controls.Add(item, realItem);
            }
            return realItem;
        }

        private void Statusleiste_DataChanged(object sender, EventArgs e)
        {
            // Progress bars are updated in place through _controls, so frequent value changes do
            // not rebuild the strip.
            if (sender is NiProgressBar && ((NiSteuerelement)sender).Visible
                    && this._controls[sender as NiItemObject].Owner != null)
            {
                ((ToolStripProgressBar)this._controls[sender as NiItemObject]).Minimum = ((NiProgressBar)sender).Minimum;
                ((ToolStripProgressBar)this._controls[sender as NiItemObject]).Maximum = ((NiProgressBar)sender).Maximum;
                ((ToolStripProgressBar)this._controls[sender as NiItemObject]).Step = ((NiProgressBar)sender).Step;
                ((ToolStripProgressBar)this._controls[sender as NiItemObject]).Value = ((NiProgressBar)sender).Value;
            }
            else if (sender is NiItem || sender is NiProgressBar)
            {
                // Any other NiItem change, or a progress bar visibility change, rebuilds the whole
                // strip and picks up new text, icons, sub-items or visibility.
                this.Invalidate();
            }
        }

        private Dictionary<NiItemObject, ToolStripItem> _controls = new Dictionary<NiItemObject, ToolStripItem>();

        /// <summary>
        /// Explicit interface implementation that forwards NiSteuerelement.Visible to the control's
        /// own Visible.
        /// </summary>
        bool NiSteuerelement.Visible
        {
            get { return this.Visible; }
            set { this.Visible = value; }
        }

        /// <summary>
        /// Kinds of entry GenerateRealItem can create; its switch falls back to a label for any
        /// other value.
        /// </summary>
        private enum ItemType
        {
            Button,
            DropDownButton,
            MenuItem,
            Label,
            ProgressBar,
            Separator
        }
    }
}

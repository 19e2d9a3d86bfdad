/*
 * Represents a separator entry as a state object holding a name and visibility, and reports
 * changes through DataChanged to whatever draws it. Unlike NcProgressBar, Invalidate raises
 * nothing here, and the click handler does nothing.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Design;                       
using System.ComponentModel.Design;
using GalmeVio.Common.Framework;

namespace GalmeVio.Framework.GUI.Steuerelemente
{
    public class NcSeparator : NiSeparator, NiItemObject, NiSteuerelement
    {
        private bool _visible = true;
        private string _name = "Separator";

        public NcSeparator()
        {
        }

        public NcSeparator(string name)
        {
            _name = name;
        }

        /// <summary>
        /// Setting goes through Show or Hide, so exactly one DataChanged is raised per set, even if
        /// visibility is unchanged.
        /// </summary>
        public bool Visible
        {
            get { return _visible; }
            set
            {
                if (value)
                    Show();
                else
                    Hide();
            }
        }

        public string Name
        {
            get { return _name; }
            set
            {
                _name = value;
                if (DataChanged != null)
                    DataChanged(this, null);
            }
        }

        /// <summary>
        /// Always returns null, because a separator has no sub-items.
        /// </summary>
        public NiItem FindSubItemByName(string name)
        {
            return null;
        }

        public void Show()
        {
            _visible = true;
            if (DataChanged != null)
                DataChanged(this, null);
        }

        public void Hide()
        {
            _visible = false;
            if (DataChanged != null)
                DataChanged(this, null);
        }

        /// <summary>
        /// Empty, so no listener is notified. A refresh only follows a change to Name or
        /// visibility.
        /// </summary>
        public void Invalidate()
        {
        }

        public void Item_Click(object sender, EventArgs e)
        { }

        /// <summary>
        /// Returns a new separator that is independent of this instance.
        /// </summary>
        public NiSeparator New()
        {
            return new NcSeparator();
        }

        public NiItemObject New(string name)
        {
            return new NcSeparator(name);
        }

        /// <summary>
        /// Raised with null EventArgs, so handlers must not read e.
        /// </summary>
        public event EventHandler DataChanged;
    }
}

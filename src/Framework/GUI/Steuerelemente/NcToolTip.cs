/*
 * A ToolTip component that only stores a rights key; nothing in this class reads or checks that
 * key.
 */
using System.ComponentModel;
using System.Windows.Forms;

using GalmeVio.Common.Framework;

namespace GalmeVio.Framework.GUI.Steuerelemente
{
    public class NcToolTip : ToolTip, NiRechteVerwaltedControl, NiControl
    {
        #region Eigenschaften
        private string mRechteVerwaltung = string.Empty;
        [Category("GalmeVio")]
        [Browsable(true)]
        [Description("Legt die Rechte für das Steuerelement fest.")]
        public string RechteVerwaltung
        {
            get
            {
                return mRechteVerwaltung;
            }
            set
            {
                mRechteVerwaltung = value;
            }
        }
        #endregion

        #region Konsturktor
        public NcToolTip() { }

        /// <param name="container"></param>
        public NcToolTip(IContainer container)
            : this()
        {
            // Registering with the container makes the container dispose this tooltip together
            // with its other components.
            container.Add(this);
        }
        #endregion
    }
}

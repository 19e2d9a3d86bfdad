/*
 * Event data for a column-header click in the log tree: the constructor stores the clicked column,
 * and handlers read it back through Column.
 */
using System;

namespace GalmeVio.Framework.GUI.Steuerelemente.LogTree
{
    /// <summary>
    /// Klasse des Ereignisses "ColumnClicked" des NcLogTree
    /// </summary>
    public class NcTreeColumnEventArgs : System.EventArgs
    {
        /// <summary>
        /// Only the constructor assigns this, so handlers cannot replace the column.
        /// </summary>
        private NcLogTreeColumn mColumn;

        /// <summary>
        /// Die Spalte des angeklickten Headers
        /// </summary>
        public NcLogTreeColumn Column
        {
            get { return mColumn; }
        }

        /// <summary>
        /// Initialisiert die EventArgs
        /// </summary>
        public NcTreeColumnEventArgs(NcLogTreeColumn pColumn)
        {
            // Stored unchecked, so a null argument comes back unchanged from Column.
            this.mColumn = pColumn;
        }
    }
}

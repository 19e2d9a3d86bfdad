/*
 * Contract for a menu entry that adds display text, description, shortcut, icon, nested
 * sub-entries and a click handler to NiItemObject; the rights status can only be read.
 */
using System;
using System.Collections.Generic;

namespace GalmeVio.Framework.GUI.Steuerelemente
{
    /// <summary>
    /// Menüeintrag mit Text, Symbol, Tastenkürzel und Untereinträgen.
    /// </summary>
    public interface NiItem : NiItemObject
    {
        string Text { get; set; }
        string Beschreibung { get; set; }
        System.Windows.Forms.Shortcut Shortcut { get; set; }
        System.Drawing.Image Icon { get; set; }
        List<NiItemObject> SubItems { get; }
        GalmeVio.Common.Enumerations.NeRechteStatus RechteStatus { get; }
        NiItemObject FindSubItemByName(string name);
        bool HasAction { get; }
        void Item_Click(object sender, EventArgs e);
    }
}

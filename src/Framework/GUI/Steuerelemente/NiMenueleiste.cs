/*
 * Contract for a menu bar that can be shown or hidden and to which entries are added or removed.
 */
using System;
using System.Collections.Generic;

namespace GalmeVio.Framework.GUI.Steuerelemente
{
    /// <summary>
    /// Menüleiste aus Einträgen.
    /// </summary>
    public interface NiMenueleiste : NiSteuerelement
    {
        void AddItem(NiItemObject item);
        void RemoveItem(NiItemObject item);
    }
}

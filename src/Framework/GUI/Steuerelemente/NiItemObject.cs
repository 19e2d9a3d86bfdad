using System;
using System.Collections.Generic;

namespace GalmeVio.Framework.GUI.Steuerelemente
{
    /// <summary>
    /// Eintrag einer Menü-, Werkzeug- oder Statusleiste.
    /// </summary>
    public interface NiItemObject
    {
        string Name { get; set; }
        bool Visible { get; set; }
        event EventHandler DataChanged;
    }
}

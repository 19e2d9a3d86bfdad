using System;
using System.Collections.Generic;

namespace GalmeVio.Framework.GUI.Steuerelemente
{
    /// <summary>
    /// Steuerelement mit den IDs, unter denen die Hilfe gesucht wird.
    /// </summary>
    public interface NiHelpControl
    {
        string HelpID { get; set; }
        string[] EmbeddedHelpIDs { get; set; }
    }
}

using System;
using System.Collections.Generic;

namespace GalmeVio.Framework.GUI.Steuerelemente
{
    /// <summary>
    /// Steuerelement mit eigenem ToolTip.
    /// </summary>
    public interface NiToolTipControl
    {
        string ToolTipTitle { get; set; }
        string ToolTipText { get; set; }
    }
}

using System;
using System.Collections.Generic;

namespace GalmeVio.Framework.GUI.Steuerelemente
{
    /// <summary>
    /// Steuerelement, das gezeigt und versteckt werden kann.
    /// </summary>
    public interface NiSteuerelement
    {
        bool Visible { get; set; }
        void Show();
        void Hide();
    }
}

/*
 * Unit transfer object with a name and a label, and no Tk.
 */
using System;

namespace GalmeVio.Common.TOs
{
    public interface NiToEinheit : NiTo
    {
        String Name { get; set; }
        String Bezeichnung { get; set; }
    }
}

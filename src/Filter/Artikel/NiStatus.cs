/*
 * Status contract with only a name and a label string.
 */
using System;
using System.Collections.Generic;

namespace GalmeVio.Filter.Artikel
{
    public interface NiStatus
    {
        string Name { get; set; }
        string Bezeichnung { get; set; }
    }
}

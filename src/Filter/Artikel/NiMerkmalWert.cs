/*
 * Feature-value contract with name, description and the value, all strings.
 */
using System;
using System.Collections.Generic;

namespace GalmeVio.Filter.Artikel
{
    public interface NiMerkmalWert
    {
        string Name { get; set; }
        string Beschreibung { get; set; }
        string Wert { get; set; }
    }
}

/*
 * Delivery-time contract exposing only name, label and description strings.
 */
using System;
using System.Collections.Generic;

namespace GalmeVio.Filter.Artikel
{
    public interface NiLieferzeit
    {
        string Name { get; set; }
        string Bezeichnung { get; set; }
        string Beschreibung { get; set; }
    }
}

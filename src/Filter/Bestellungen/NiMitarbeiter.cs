/*
 * Describes an employee by a name and separate first and last names.
 */
using System;
using System.Collections.Generic;

namespace GalmeVio.Filter.Bestellungen
{
    public interface NiMitarbeiter
    {
        String Name { get; set; }
        String Vorname { get; set; }
        String Nachname { get; set; }
    }
}

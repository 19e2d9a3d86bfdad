/*
 * Wraps an order-line transfer object and its position number so it can sit in a tree, where
 * ToString supplies the node text. The constructor sets both values, and both stay settable
 * afterwards.
 */
using System;
using System.Windows.Forms;
using GalmeVio.Common.TOs;
using GalmeVio.Common.TKs;

namespace GalmeVio.Framework.Filter.Bestellungen
{
    /// <summary>
    /// Details einer Bestellung. Dieses Objekt steht im Verzeichnisbaum des Artikels zur Verfügung.
    /// </summary>
    public class NcDetailElementToBestellPosition
    {
        /// <summary>
        /// gibt das Bestellungs-TO wieder.
        /// </summary>
        public NiToBestellPosition To
        {
            get;
            set;
        }
        /// <summary>
        /// Gibt die Positionsnr. wieder.
        /// </summary>
        public Int32 PositionsNr
        {
            get;
            set;
        }

        public NcDetailElementToBestellPosition(NiToBestellPosition pTo, Int32 pPositionsNr)
        {
            this.To = pTo;
            this.PositionsNr = pPositionsNr;
        }

        public override string ToString()
        {
            // With an article number the text reads like "3. Position: A-100 - Schraube". A null
            // object or an empty article number gives just "3. Position".
            if (To != null &&
                !string.IsNullOrEmpty(To.ArtikelNr))
            {
                return String.Format("{0}. Position: {1} - {2}", PositionsNr, To.ArtikelNr, To.Bezeichnung);
            }
            else
            {
                return String.Format("{0}. Position", PositionsNr);
            }
            
        }
    }
}

/*
 * Wraps an order transfer object as a tree entry whose ToString builds the node label from its
 * order number.
 */
using System;
using System.Windows.Forms;
using GalmeVio.Common.TOs;

namespace GalmeVio.Framework.Filter.Bestellungen
{
    /// <summary>
    /// Details einer Bestellung. Dieses Objekt steht im Verzeichnisbaum des Artikels zur Verfügung.
    /// </summary>
    public class NcDetailElementToBestellung
    {
        /// <summary>
        /// gibt das Bestellungs-TO wieder.
        /// </summary>
        public NiToBestellung To
        {
            get;
            set;
        }

        public NcDetailElementToBestellung(NiToBestellung pTo)
        {
            this.To = pTo;
        }

        public override string ToString()
        {
            // Order number "4711" gives "Auftrag: 4711". A null object or an empty number gives
            // the bare "Auftrag".
            if (To != null &&
                !string.IsNullOrEmpty(To.AuftragsNr))
            {
                return String.Format("Auftrag: {0}", To.AuftragsNr);    
            }
            else
            {
                return "Auftrag";
            }
            
        }
    }
}

using System.Collections.Generic;
using GalmeVio.Common.Enumerations;
using GalmeVio.Common.TKs;
using GalmeVio.Common.TOs;
using GalmeVio.Framework.Filter.Plausibilitaet;

namespace GalmeVio.Framework.GUI.Steuerelemente.ExtendedDataGridView
{
    /// <summary>
    /// Eine Zeile des NcExtendedDataGridView: das Haupt-TO, die TOs, deren Felder die Zeile zeigt,
    /// und die TOs, die in einer Rolle (Instanz) dazukommen.
    /// </summary>
    public class NcDatensatz
    {
        public NiTo HauptTo { get; private set; }
        public List<NiTo> TOListe { get; private set; }
        public Dictionary<NeInstanzTypen, NiTo> InstanzTOListe { get; private set; }

        public NcDatensatz(NiTo pHauptTo)
        {
            HauptTo = pHauptTo;
            TOListe = new List<NiTo>();
            InstanzTOListe = new Dictionary<NeInstanzTypen, NiTo>();
        }

        public long ID
        {
            get { return HauptTo.ID; }
        }

        /// <summary>
        /// Die Plausibilität aus dem TK des Haupt-TOs, sofern es eines hat.
        /// </summary>
        public NiPlausibilitaet Plausibilitaet
        {
            get
            {
                System.Reflection.PropertyInfo xTk = HauptTo.GetType().GetProperty("Tk");
                NiTk xWert = xTk == null ? null : xTk.GetValue(HauptTo, null) as NiTk;
                return xWert == null ? null : xWert.Plausibilitaet;
            }
        }
    }
}

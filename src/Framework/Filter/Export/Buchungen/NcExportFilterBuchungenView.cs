/*
 * The booking view of a bookings job: the assignment view whose two grids follow the model's two
 * booking lists. Initialisierung, which the assignment view leaves to its derived views, fills the
 * grids again whenever the model reports a change of either list.
 */
using System.Windows.Forms;

namespace GalmeVio.Framework.Filter.Export.Buchungen
{
    public class NcExportFilterBuchungenView : NcExportFilterBuchungsZuordnungView
    {
        public NcExportFilterBuchungenView(NcExportFilterBuchungenModel pModel)
            : base(pModel)
        {
        }

        protected override void Initialisierung()
        {
            Dock = DockStyle.Fill;
            NcExportFilterBuchungenModel xModel = (NcExportFilterBuchungenModel)Model;
            xModel.NichtZugeordneteBuchungenGeandertEvent += NichtZugeordneteBuchungenDataGridBefuellen;
            xModel.ZugeordneteBuchungenGeandertEvent += ZugeordneteBuchungenDataGridBefuellen;
        }
    }
}

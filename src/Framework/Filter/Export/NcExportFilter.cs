/*
 * A plain property bag that describes an export filter, including the type of its target filter
 * and a delegate of type NdNeuenExportFilterErstellen; it adds no behaviour of its own.
 */
using System;
using System.Windows.Forms;

using GalmeVio.Common.Enumerations;
using GalmeVio.Common.TOs;
using GalmeVio.Filter;
using GalmeVio.Filter.Export;
using GalmeVio.Framework.General;

namespace GalmeVio.Framework.Filter.Export
{
    public class NcExportFilter : NiExportFilter
    {
        public NeVorgangsArten VorgangsArt { get; set; }

        public string Filtername { get; set; }

        public Type ZielFilterTyp { get; set; }

        public string RechteKey { get; set; }

        public NdNeuenExportFilterErstellen ExportFilterErstellenDelegate { get; set; }
    }
}

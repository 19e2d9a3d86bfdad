/*
 * A grid in which the user assigns values to a list of objects: one row per object, one column per
 * property with NaFeldInformation. Columns of plain values are read-only; a column of type
 * NcZuweisungsItem is edited (as text for NeEditArt.Text). GetZuweisungen writes the edited cells
 * back into the items and returns the objects.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GalmeVio.Framework.General.Attribute;

namespace GalmeVio.Framework.GUI.Steuerelemente
{
    /// <summary>
    /// Wie ein zugewiesener Wert bearbeitet wird.
    /// </summary>
    public enum NeEditArt
    {
        Text,
    }

    /// <summary>
    /// Ein zugewiesener Wert und die Art, in der er bearbeitet wird.
    /// </summary>
    public class NcZuweisungsItem
    {
        public NeEditArt EditArt { get; set; }
        public object Value { get; set; }
    }

    public class NcZuweisungsGrid : NcDataGridView
    {
        private List<object> mZuweisungen = new List<object>();
        private List<PropertyInfo> mSpalten = new List<PropertyInfo>();

        public void SetZuweisungen(List<object> pZuweisungen)
        {
            mZuweisungen = pZuweisungen;
            Rows.Clear();
            Columns.Clear();
            mSpalten = pZuweisungen.Count == 0 ? new List<PropertyInfo>() : pZuweisungen[0].GetType().GetProperties()
                .Where(p => p.IsDefined(typeof(NaFeldInformation), true)).ToList();
            foreach (PropertyInfo xSpalte in mSpalten)
            {
                NaFeldInformation xInfo = (NaFeldInformation)xSpalte.GetCustomAttributes(typeof(NaFeldInformation), true)[0];
                int xIndex = Columns.Add(xSpalte.Name, xInfo.AngezeigterName);
                Columns[xIndex].ReadOnly = xSpalte.PropertyType != typeof(NcZuweisungsItem);
                Columns[xIndex].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            }
            foreach (object xZuweisung in pZuweisungen)
            {
                Rows.Add(mSpalten.Select(s =>
                {
                    object xWert = s.GetValue(xZuweisung, null);
                    return xWert is NcZuweisungsItem ? ((NcZuweisungsItem)xWert).Value : xWert;
                }).ToArray());
            }
        }

        public List<T> GetZuweisungen<T>()
        {
            EndEdit();
            for (int i = 0; i < mZuweisungen.Count; i++)
            {
                foreach (PropertyInfo xSpalte in mSpalten.Where(s => s.PropertyType == typeof(NcZuweisungsItem)))
                {
                    NcZuweisungsItem xItem = (NcZuweisungsItem)xSpalte.GetValue(mZuweisungen[i], null);
                    if (xItem != null)
                        xItem.Value = Rows[i].Cells[xSpalte.Name].Value;
                }
            }
            return mZuweisungen.Cast<T>().ToList();
        }
    }
}

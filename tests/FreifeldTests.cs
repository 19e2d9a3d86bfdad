/*
 * Checks that a caption typed into the free-field grid is stored per process and field type. After
 * the save button is clicked and the view is disposed, new NcFreifeldInfo objects for the same
 * process must read that caption back.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using GalmeVio.Common.Enumerations;
using GalmeVio.Framework.Filter.Freifelder;
using GalmeVio.Framework.General.Vorgaenge;
using Xunit;

namespace GalmeVio.Tests
{
    public class FreifeldTests
    {
        [Fact]
        public void UmbenannteFreifelderBleibenGespeichert()
        {
            NcVorgang vorgang = new NcVorgang("FreifeldTest", "Freifeldtest", NeVorgangsArten.Artikel_Auslesen);
            List<NiFreifeldInfo> freifelder = new List<NiFreifeldInfo> { new NcFreifeldInfo(NeFreifeldTyp.CaptionAndValue, vorgang), new NcFreifeldInfo(NeFreifeldTyp.CaptionOrValue, vorgang) };
            using (NcFreifeldView ansicht = new NcFreifeldView(freifelder))
            {
                ansicht.Show();
                DataGridView raster = (DataGridView)ansicht.Controls.Find("zgFreifelder", true).Single();
                // Row 1 is the second list entry, the CaptionOrValue field, and only that row gets
                // a caption.
                raster.Rows[1].Cells["Bezeichnung"].Value = "Material";
                ((Button)ansicht.Controls.Find("btnSpeichern", true).Single()).PerformClick();
            }
            Assert.Equal("Material", new NcFreifeldInfo(NeFreifeldTyp.CaptionOrValue, vorgang).Bezeichnung);
            // The untouched CaptionAndValue field must stay empty, so the saved caption must not
            // reach other rows.
            Assert.Equal("", new NcFreifeldInfo(NeFreifeldTyp.CaptionAndValue, vorgang).Bezeichnung);
        }
    }
}

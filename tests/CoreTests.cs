/*
 * Unit checks on framework building blocks that need no process or window. They cover the
 * member-status masks (Tk) of a feature object and the ranking of plausibility results. They also
 * cover category paths and their sorting, the address helpers, the chunking of sequences and the
 * value tracing of elements. Pruefung is a bare check result whose plausibility the tests set
 * directly.
 */
using System.Collections.Generic;
using System.Linq;
using GalmeVio.Common.Enumerations;
using GalmeVio.Common.TKs;
using GalmeVio.Filter.Artikel;
using GalmeVio.Framework.Diagnose.WertTracking;
using GalmeVio.Framework.Filter.Artikel;
using GalmeVio.Framework.Filter.Plausibilitaet;
using GalmeVio.Framework.Filter.TKs;
using GalmeVio.Framework.General.Helper;
using Xunit;

namespace GalmeVio.Tests
{
    public class CoreTests
    {
        class Pruefung : NiPruefergebnis
        {
            public NePlausibel Plausibel { get; set; }
            public string Beschreibung { get; set; }
        }

        [Fact]
        public void TkCloneCopiesStatusesAndMaximumMergesFilledFields()
        {
            var a = new NcToMerkmal();
            // a has only Name filled; b has only Werte filled, plus a failed check result.
            a.Tk.Name = NeToMemberStatus.Gefuellt;
            var b = new NcToMerkmal();
            b.Tk.Werte = NeToMemberStatus.Gefuellt;
            ((NcTk)b.Tk).Plausibilitaet.Pruefergebnisse.Add(new Pruefung { Plausibel = NePlausibel.PruefungFehlgeschlagen });

            NiTk kopie = new NcTkMerkmal();
            ((NcTk)b.Tk).Clone(ref kopie);
            Assert.Equal(NeToMemberStatus.Gefuellt, ((NiTkMerkmal)kopie).Werte);
            Assert.Equal(NeToMemberStatus.NichtGefuellt, ((NiTkMerkmal)kopie).Name);
            Assert.Empty(kopie.Plausibilitaet.Pruefergebnisse);

            // The maximum over a and b marks a member filled when either object has it filled:
            // Name comes from a and Werte from b, while Bezeichnung, filled in neither, stays
            // unfilled.
            var max = (NiTkMerkmal)((NcTk)a.Tk).MaximalesTKBestimmen(new object[] { a, b });
            Assert.Equal(NeToMemberStatus.Gefuellt, max.Name);
            Assert.Equal(NeToMemberStatus.Gefuellt, max.Werte);
            Assert.Equal(NeToMemberStatus.NichtGefuellt, max.Bezeichnung);
            // A null among the objects gives null instead of a result.
            Assert.Null(((NcTk)a.Tk).MaximalesTKBestimmen(new object[] { a, null }));
        }

        [Fact]
        public void PlausibilitaetFailedOutranksImpossibleOutranksSuccess()
        {
            var p = new NcPlausibilitaet();
            // With no check results the state is success.
            Assert.Equal(NePlausibel.PruefungErfolgreich, p.Plausibel);
            p.Pruefergebnisse.Add(new Pruefung { Plausibel = NePlausibel.PruefungUnmoeglich });
            // One impossible result outranks the empty success, and the failed one added next
            // outranks both.
            Assert.Equal(NePlausibel.PruefungUnmoeglich, p.Plausibel);
            p.Pruefergebnisse.Insert(0, new Pruefung { Plausibel = NePlausibel.PruefungFehlgeschlagen });
            Assert.Equal(NePlausibel.PruefungFehlgeschlagen, p.Plausibel);
        }

        [Fact]
        public void ArtikelKategorieBreadcrumbAndSort()
        {
            var a = new NcArtikelKategorie { Bezeichnung = "A" };
            var b = new NcArtikelKategorie { Bezeichnung = "B", UebergeordneteKategorie = a };
            var c = new NcArtikelKategorie { Bezeichnung = "C", UebergeordneteKategorie = b };
            // ToString walks up the parent chain and joins the descriptions with ->, root first.
            Assert.Equal("A->B->C", c.ToString());
            var liste = new List<NiArtikelKategorie> { c, new NcArtikelKategorie { Bezeichnung = "Z" }, a };
            liste.Sort(new ArtikelkategorieAscendingComparer());
            // The resulting order, A, then its descendant A->B->C, then Z, matches an ordering by
            // path text.
            Assert.Equal(new[] { "A", "A->B->C", "Z" }, liste.Select(k => k.ToString()));
        }

        [Fact]
        public void AdressenHelperSplitsStreetAndChecksVatId()
        {
            string strasse = "Hauptstraße 12a", hausNr = null;
            // Both arguments are ref; the house number 12a, letter included, is split off from the
            // street.
            NcAdressenHelper.StrasseInStrasseUndHausNrAusplitten(ref strasse, ref hausNr);
            Assert.Equal("Hauptstraße", strasse);
            Assert.Equal("12a", hausNr);
            Assert.True(NcAdressenHelper.IstUstIDWohlgeformt("DE123456789"));
            Assert.False(NcAdressenHelper.IstUstIDWohlgeformt("DE12345"));
            // null gives false instead of an exception; DE with nine digits is accepted and DE
            // with five digits is not.
            Assert.False(NcAdressenHelper.IstUstIDWohlgeformt(null));
        }

        [Fact]
        public void EnumerableHelperChunks()
        {
            // Five items in chunks of two give 2, 2 and a last, shorter chunk of 1.
            var chunks = new[] { 1, 2, 3, 4, 5 }.Chunk(2).Select(c => c.Count()).ToArray();
            Assert.Equal(new[] { 2, 2, 1 }, chunks);
        }
            [Fact]
        public void ElementTracesValueChangesAndChildren()
        {
            var wurzel = new NcElement("Artikel", "1");
            wurzel.Wert = "5";
            // Two assignments; the trace below shows the current value 7 and a single change line
            // from 5 to 7.
            wurzel.Wert = "7";
            var kind = new NcElement("Preis", "2") { Name = "VK" };
            wurzel.AddUnterElement(kind);
            // Lookup by id and lookup by name both reach the child added below the root.
            Assert.Same(kind, wurzel.FindeElementMitId("2"));
            Assert.Same(kind, wurzel.FindeElementMitName("VK"));
            var ms = new System.IO.MemoryStream();
            // Disposing the writer flushes it; MemoryStream.ToArray still works after the stream
            // is closed.
            using (var sw = new System.IO.StreamWriter(ms)) wurzel.SchreibeTrace(sw);
            // Strips a leading byte-order mark if there is one and splits on either line ending,
            // dropping empty lines.
            var zeilen = System.Text.Encoding.UTF8.GetString(ms.ToArray()).TrimStart('\uFEFF').Split(new[] { "\r\n", "\n" }, System.StringSplitOptions.RemoveEmptyEntries);
            Assert.Equal("Artikel - Id: 1 - Wert: 7", zeilen[0]);
            Assert.Equal("Wert geändert von 5 auf 7", zeilen[1]);
            // The child line is indented four spaces and shows its Name instead of a value.
            Assert.Equal("    Preis - Id: 2 - Name: VK", zeilen[2]);
        }
    }
}

using GalmeVio.Common.Enumerations;
using GalmeVio.Framework.GUI.Steuerelemente;
using GalmeVio.Framework.Programmsteuerung.Rechteverwaltung;
using Xunit;

namespace GalmeVio.Tests
{
    public class StartTests
    {
        [Fact]
        public void LizenzPruefungLehntJedenSchluesselAbUndGibtKeineRechte()
        {
            NcRechteverwaltung.Handle.Initialisieren();
            Assert.False(NcRechteverwaltung.Handle.PruefeSchluessel("ABCD-1234"));
            Assert.False(NcRechteverwaltung.Handle.PruefeSchluessel(string.Empty));
            Assert.Null(NcRechteverwaltung.Handle.Kunde);
            Assert.Equal(NeRechteStatus.InActiv, NcRechteverwaltung.Handle.PruefeRecht("Artikel", "Test"));
        }

        [Fact]
        public void MenueleisteZeigtNurEintraegeOhneGesperrtesRecht()
        {
            NcMenueleiste leiste = new NcMenueleiste();
            NcItem vorgang = new NcItem("Artikelexport", "Artikel exportieren");
            vorgang.SubItems.Add(new NcItem("Starten"));
            leiste.AddItem(vorgang);
            Assert.Equal(1, leiste.Items.Count);
            Assert.Equal(1, ((System.Windows.Forms.ToolStripMenuItem)leiste.Items[0]).DropDownItems.Count);

            leiste.AddItem(new NcItem("Gesperrt") { RechteVerwaltung = "Gesperrt" });
            Assert.Equal(1, leiste.Items.Count);

            leiste.RemoveItem(vorgang);
            Assert.Equal(0, leiste.Items.Count);
        }
    }
}

/*
 * Checks that NcHilfeExport numbers the help buttons of the general settings page 1, 2 and 3 in
 * reading order.
 */
using System.Linq;
using System.Windows.Forms;
using GalmeVio.Framework.Dokumentation.Hilfe;
using GalmeVio.Framework.Einstellungen;
using WindowsFormsApplication20;
using Xunit;

namespace GalmeVio.Tests
{
    public class HilfeTests
    {
        [Fact]
        public void HilfeknoepfeWerdenInLeserichtungNummeriert()
        {
            using (Form fenster = new Form { Width = 600, Height = 400 })
            {
                NcAllgemeineEinstellungen seite = new NcAllgemeineEinstellungen { Dock = DockStyle.Fill };
                fenster.Controls.Add(seite);
                // The form is shown so the docked page gets its layout, and with it the buttons'
                // positions, before HilfeseiteVorbereiten numbers them.
                fenster.Show();
                new NcHilfeExport(seite).HilfeseiteVorbereiten();
                string[] reihenfolge = new[] { "hbtnMinimieren", "hbtnMinimiertStarten", "hbtnReiter" };
                Assert.Equal(new[] { 1, 2, 3 }, reihenfolge.Select(n => ((NcHelpButton)seite.Controls.Find(n, true).Single()).Nummer));
            }
        }
    }
}

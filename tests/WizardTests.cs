/*
 * Builds an article export paired with its import target under a main window. It then checks that
 * the export's wizard has one state, reports its settings as complete and is not still determining
 * its status.
 */
using System.Reflection;
using GalmeVio.Filter;
using GalmeVio.Filter.Export;
using GalmeVio.Framework.Filter.Export.Wizard;
using GalmeVio.Framework.Filter.TKMaske;
using GalmeVio.Framework.GUI.Design;
using GalmeVio.Stubs;
using Xunit;

namespace GalmeVio.Tests
{
    public class WizardTests
    {
        [Fact]
        public void AssistentZeigtDieEinstellungenDesVorgangsUndIhrenStatus()
        {
            using (new NcHauptfenster())
            {
                var export = new NcQuelleArtikelExportController(NcArtikelSysteme.VorgangErstellen("WizardTest", "Wizardtest"), false);
                new NcZielArtikelImportController(export.Vorgang, export);
                // The wizard is read through the export and cast to the concrete controller to
                // reach its state count and status.
                var assistent = (NcExportFilterWizardController)export.Wizard;
                Assert.Equal(1, assistent.AnzahlWizardZustaende);
                Assert.Equal(NeEinstellungenStatus.Vollstaendig, assistent.GesamtStatusErmitteln());
                Assert.False(assistent.StatusWirdErmittelt);
            }
        }
    }
}

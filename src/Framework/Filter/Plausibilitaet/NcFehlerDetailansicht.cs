/*
 * Shows the plausibility findings of one article in a read-only grid. FehlerSetzen stores the
 * article and the process and clears the grid. When an article is given, FehlerLaden copies every
 * finding that is not Fehlerfrei into a two-column table and binds it. Each rebinding triggers the
 * DataSourceChanged handler, which stretches the last column. NcPruefergebnis is a plain settable
 * implementation of a single finding.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Linq;

using GalmeVio.Common.TOs;
using GalmeVio.Common.TKs;
using GalmeVio.Framework.GUI.Steuerelemente;
using GalmeVio.Framework.General;
using GalmeVio.Framework.General.Vorgaenge;

namespace GalmeVio.Framework.Filter.Plausibilitaet
{
    public partial class NcFehlerDetailansicht : NcUserControl
    {
        private NiToArtikel mArtikel;
        private NiVorgang mVorgang;

        private String mBildPfad = string.Empty;
        
        public NcFehlerDetailansicht()
        {
            InitializeComponent();

            this.Dock = DockStyle.Fill;

            // Runs on every DataSource assignment, both when ControlsZuruecksetzen clears it to
            // null and when a filled table is bound.
            dgvFehler.DataSourceChanged += new EventHandler(DgvFehler_DataSourceChanged);
        }

        /// <summary>
        /// Verbreitert die Fehlerspalte
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void DgvFehler_DataSourceChanged(object sender, EventArgs e)
        {
            if (dgvFehler.Columns.Count > 0)
            {
                // The last column is Beschreibung, because the table adds Status first, so the
                // description takes the remaining width. The count check covers a grid that has no
                // columns.
                dgvFehler.Columns[dgvFehler.Columns.Count-1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            }            
        }

        /// <summary>
        /// Setzt den Fehler im Datagrid
        /// </summary>
        /// <param name="pArtikel">der zu überprüfende Artikel</param>
        /// <param name="pVorgang">der aktuelle Vorgang</param>
        public void FehlerSetzen(NiToArtikel pArtikel, NiVorgang pVorgang)
        {
            mArtikel = pArtikel;
            mVorgang = pVorgang;

            // Clearing comes first so that a null article, an early return or a failure leaves an
            // empty grid rather than the previous article's findings.
            ControlsZuruecksetzen();

            if (pArtikel != null)
            {
                FehlerLaden();
            }
        }

        /// <summary>
        /// Füllt den Fehler.
        /// </summary>
        private void FehlerLaden()
        {
            try
            {
                // Returns without binding when there is no article, no plausibility data or an
                // overall result of Fehlerfrei, so the grid stays empty.
                if (mArtikel == null || 
                    (mArtikel.Tk as NiTk).Plausibilitaet == null || 
                    (mArtikel.Tk as NiTk).Plausibilitaet.Plausibel == NePlausibel.Fehlerfrei) return;

                DataTable vrResult = new DataTable();

                vrResult.Columns.Add("Status"); //Grob-Plausibilität (Warnung / Fehler)
                vrResult.Columns.Add("Beschreibung");//Langtext

                //Sortierung nach Fehlerart
                var vrListeFehler = 
                    (
                    from
                        vrOnePruefErg
                    in (mArtikel.Tk as NiTk).Plausibilitaet.Pruefergebnisse
                    orderby vrOnePruefErg.Plausibel descending
                    select
                        vrOnePruefErg
                    ).ToList();

               
                // The list is ordered by the numeric value of NePlausibel, highest first. The LINQ
                // sort is stable, so findings with the same status keep their original order.
                foreach (NiPruefergebnis loItem in vrListeFehler)
                {
                    if (loItem.Plausibel != NePlausibel.Fehlerfrei)
                    {
                        DataRow loRow = vrResult.NewRow();
                        loRow["Status"] = loItem.Plausibel.ToString();
                        loRow["Beschreibung"] = loItem.Beschreibung;

                        vrResult.Rows.Add(loRow);
                    }
                }

                // Binding raises DataSourceChanged, which widens the description column.
                dgvFehler.DataSource = vrResult;
            }
            catch (Exception e)
            {
                // Errors are only logged, and the grid stays cleared.
                NcEnvironment.Log.Debug(mVorgang, e, false, "Fehler beim Befüllen der Fehleransicht: {0}", e.Message);
            }
        }


        private void ControlsZuruecksetzen()
        {
            dgvFehler.DataSource = null;
        }


    }

    /// <summary>
    /// Eine Prüfung der Plausibilität eines TO's.
    /// </summary>
    public class NcPruefergebnis : NiPruefergebnis
    {
        public NePlausibel Plausibel
        {
            get;
            set;
        }
        public String Beschreibung
        {
            get;
            set;
        }

        #region Konstruktoren
        /// <summary>
        /// The default finding is Fehlerfrei with an empty description, so FehlerLaden would skip
        /// it.
        /// </summary>
        public NcPruefergebnis()
            : this( NePlausibel.Fehlerfrei, String.Empty )
        {
        }
        public NcPruefergebnis( NePlausibel pPlausibel, String pBeschreibung )
        {
            Plausibel = pPlausibel;
            Beschreibung = pBeschreibung;
        }
        #endregion
    }
}

/*
 * A settings page that lets the user pick what minimizing does and where tabs are placed, and
 * whether the program starts minimized, bound to the stored program settings. Loading creates a
 * fresh settings object and copies its values into two enum combo boxes and a checkbox. Saving
 * writes the control values back into that same object and then replaces the global program
 * settings with a new instance. Saving therefore needs a prior load, since the settings object is
 * assigned only when loading.
 */
using System.Windows.Forms;
using GalmeVio.Framework.Filter.Export;
using GalmeVio.Filter;
using GalmeVio.Framework.General;
using GalmeVio.Framework.Uebersetzungen;
using Microsoft.VisualBasic;
using WindowsFormsApplication20;

namespace GalmeVio.Framework.Einstellungen
{
  /// <summary>
  /// Einstellungen für allgemeine programmspezifische Dinge
  /// </summary>
  public partial class NcAllgemeineEinstellungen : NcFilterItemEinstellung
  {

    #region private

    /// <summary>
    /// Property-Einstellungen
    /// </summary>
    private NcPropEinstellungen mPropEinstellungen;

    #endregion

    #region Konstruktoren

    /// <summary>
    /// Erstellt ein neues NcAllgemeineEinstellungen-Objekt
    /// </summary>
    public NcAllgemeineEinstellungen()
    {
      // InitializeComponent must come first: it creates the combo boxes and sets their EnumTyp to
      // null, which the two lines below then overwrite with the enum each box lists.
      InitializeComponent();
      // Enums einrichten
      this.cbxMinimieren.EnumTyp = typeof(NeProgrammMinimierungsArten);
      this.cbxPlatzierungReiter.EnumTyp = typeof(NePlatzierungReiter);
    } 

    #endregion

    #region NcFilterItemEinstellung Members

    /// <summary>
    /// All three controls share the base class's change handler; the checkbox reports through
    /// CheckedChanged, the combo boxes through TextChanged.
    /// </summary>
    public override void EventsRegistrieren()
    {
      this.cbMinimiertStarten.CheckedChanged += TextChangedEventHandler;
      this.cbxMinimieren.TextChanged += TextChangedEventHandler;
      this.cbxPlatzierungReiter.TextChanged += TextChangedEventHandler;
    }

    /// <summary>
    /// Removes exactly the subscriptions added in EventsRegistrieren, so the two methods must be
    /// kept in step when controls are added.
    /// </summary>
    public override void EventsDeRegistrieren()
    {
      this.cbMinimiertStarten.CheckedChanged -= TextChangedEventHandler;
      this.cbxMinimieren.TextChanged -= TextChangedEventHandler;
      this.cbxPlatzierungReiter.TextChanged -= TextChangedEventHandler;
    }

    /// <summary>
    /// Nothing is validated here; every combination the controls allow counts as valid.
    /// </summary>
    public override void StatusErmitteln()
    {
      this.Status = NeEinstellungenStatus.Gueltig;
    }

    public override void EinstellungenLaden()
    {
      // A new instance on every load, so the controls show the values as currently stored rather
      // than earlier in-memory edits.
      this.mPropEinstellungen = new NcPropEinstellungen();
      // Comboboxen initialisieren

      this.cbxMinimieren.SetSelectedEnumEintrag(this.mPropEinstellungen.MinimierungsArt);
      this.cbxPlatzierungReiter.SetSelectedEnumEintrag(this.mPropEinstellungen.PlatzierungReiter);
      // Beim Starten ins Tray?
      this.cbMinimiertStarten.Checked = this.mPropEinstellungen.MinimiertStarten;
    }

    public override void EinstellungenSpeichern()
    {
      this.mPropEinstellungen.MinimiertStarten = this.cbMinimiertStarten.Checked;
      // GetSelectedEnumEintrag is cast to the enum set as EnumTyp in the constructor; the cast
      // must name the same enum type.
      this.mPropEinstellungen.MinimierungsArt = (NeProgrammMinimierungsArten)this.cbxMinimieren.GetSelectedEnumEintrag();
      this.mPropEinstellungen.PlatzierungReiter = (NePlatzierungReiter)this.cbxPlatzierungReiter.GetSelectedEnumEintrag();
      // Effekte im Programm übernehmen
      NcEnvironment.ProgrammEinstellungen = new NcPropEinstellungen();
    }

    #endregion
  }
}

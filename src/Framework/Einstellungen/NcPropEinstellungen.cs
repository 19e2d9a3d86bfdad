/*
 * Holds the program-wide settings as typed properties on top of a base class bound to the general
 * process from the environment. Each getter passes a default value and a lambda to
 * EigenschaftLaden, and each setter passes the same lambda and the new value to
 * EigenschaftGeandert. The lambda reads the very property it sits in, so it can only serve to name
 * that property; invoking it would recurse. Every property is marked as a program-type setting.
 */
using System;
using System.Collections.Generic;
using GalmeVio.Framework.General;
using GalmeVio.Framework.General.Attribute;

namespace GalmeVio.Framework.Einstellungen
{
  /// <summary>
  /// Property-Array für Programm-Einstellungen
  /// </summary>
  public class NcPropEinstellungen : NcEinstellungen
  {
    /// <summary>
    /// Erstellt ein neues NcPropEinstellungen-Objekt
    /// </summary>
    public NcPropEinstellungen()
      : base(NcEnvironment.Vorgaenge.AllgemeinerVorgang)
    {
    }

    /// <summary>
    /// Was soll bei Klick auf Minimieren-Button passieren?
    /// </summary>
    [NaEinstellung(NaEinstellung.NeEinstellungsTyp.Programm)]
    public NeProgrammMinimierungsArten MinimierungsArt
    {
      // Taskbar is the default when no value is stored.
      get { return this.EigenschaftLaden(NeProgrammMinimierungsArten.Taskbar, () => this.MinimierungsArt); }
      // The setter hands the property's identifying lambda and the new value to the base class.
      set { this.EigenschaftGeandert(() => this.MinimierungsArt, value); }
    }

    /// <summary>
    /// Programm minimiert starten
    /// </summary>
    [NaEinstellung(NaEinstellung.NeEinstellungsTyp.Programm)]
    public bool MinimiertStarten
    {
      // The type argument is written out here; the other getters let the compiler infer it from
      // the default.
      get { return this.EigenschaftLaden<bool>(false, () => this.MinimiertStarten); }
      set { this.EigenschaftGeandert(() => this.MinimiertStarten, value); }
    }

    /// <summary>
    /// Verbindungstimeout
    /// </summary>
    [NaEinstellung(NaEinstellung.NeEinstellungsTyp.Programm)]
    public Int32 VerbindungsTimeOut
    {
      // The default is 60; its unit is fixed by whatever code reads the timeout.
      get { return this.EigenschaftLaden<Int32>(60, () => this.VerbindungsTimeOut); }
      set { this.EigenschaftGeandert(() => this.VerbindungsTimeOut, value); }
    }

    /// <summary>
    /// Sollen die Währungskurse automatisch heruntergeladen werden
    /// </summary>
    [NaEinstellung(NaEinstellung.NeEinstellungsTyp.Programm)]
    public Boolean WaehrungskurseTagesaktuellBestimmen
    {
      // Daily rates are fetched by default unless the user turns it off.
      get { return this.EigenschaftLaden<Boolean>(true, () => this.WaehrungskurseTagesaktuellBestimmen); }
      set { this.EigenschaftGeandert(() => this.WaehrungskurseTagesaktuellBestimmen, value); }
    }

    /// <summary>
    /// Die Zuordnungen der Währungscodes für den Download von Kursen
    /// </summary>
    [NaEinstellung(NaEinstellung.NeEinstellungsTyp.Programm)]
    public Dictionary<String, String> WaehrungskurseZuordnung
    {
      // The default dictionary is built on every read, even when a stored value exists, because
      // the argument is evaluated before the call.
      get { return this.EigenschaftLaden(new Dictionary<string, string>(), () => this.WaehrungskurseZuordnung); }
      set { this.EigenschaftGeandert(() => this.WaehrungskurseZuordnung, value); }
    }

    /// <summary>
    /// Platzierung und Art der "Reiter"
    /// </summary>
    [NaEinstellung(NaEinstellung.NeEinstellungsTyp.Programm)]
    public NePlatzierungReiter PlatzierungReiter
    {
      // Tabs default to the top.
      get { return this.EigenschaftLaden(NePlatzierungReiter.Oben, () => this.PlatzierungReiter); }
      set { this.EigenschaftGeandert(() => this.PlatzierungReiter, value); }
    }

    /// <summary>
    /// Einstellung, ob Transferhistorien automatisch bereinigt werden soll
    /// </summary>
    [NaEinstellung(NaEinstellung.NeEinstellungsTyp.Programm)]
    public Boolean TransferHistorieAutomatischBereinigen
    {
      // Cleanup is off by default, so the interval below has no effect until it is enabled.
      get { return this.EigenschaftLaden(false, () => this.TransferHistorieAutomatischBereinigen); }
      set { this.EigenschaftGeandert(() => this.TransferHistorieAutomatischBereinigen, value); }
    }

    /// <summary>
    /// Bereinigungsintervall in Tagen
    /// </summary>
    [NaEinstellung(NaEinstellung.NeEinstellungsTyp.Programm)]
    public int TransferHistorieBereinigungsintervallInTagen
    {
      // The default cleanup interval is 90 days.
      get { return this.EigenschaftLaden(90, () => this.TransferHistorieBereinigungsintervallInTagen); }
      set { this.EigenschaftGeandert(() => this.TransferHistorieBereinigungsintervallInTagen, value); }
    }

    /// <summary>
    /// Soll die Datenbank komprimiert werden
    /// </summary>
    [NaEinstellung(NaEinstellung.NeEinstellungsTyp.Programm)]
    public Boolean DatenbankKomprimieren
    {
      // Compaction is off by default.
      get { return this.EigenschaftLaden(false, () => this.DatenbankKomprimieren); }
      set { this.EigenschaftGeandert(() => this.DatenbankKomprimieren, value); }
    }
  }
}

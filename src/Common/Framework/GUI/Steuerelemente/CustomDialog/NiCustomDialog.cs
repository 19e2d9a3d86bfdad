using System.Collections.Generic;

namespace GalmeVio.Common.Framework.GUI.Steuerelemente.CustomDialog
{
    /// <summary>
    /// Welche Knöpfe ein Dialog zeigt, in der Reihenfolge ihrer Namen.
    /// </summary>
    public enum CustomDialogButtons
    {
        OK,
        No_Yes,
    }

    /// <summary>
    /// Der Knopf, mit dem ein Dialog geschlossen wurde.
    /// </summary>
    public enum CustomDialogDefaultButton
    {
        Button1,
        Button2,
    }

    public enum CustomDialogResult
    {
        None,
        OK,
        No,
        Yes,
    }

    /// <summary>
    /// Eine zusätzliche Option (Checkbox) im Dialog.
    /// </summary>
    public interface NiControlDefinition
    {
        string ControlId { get; set; }
        string ControlText { get; set; }
    }

    /// <summary>
    /// Ergebnis eines Dialogs: der geklickte Knopf und der Zustand jeder Option nach ihrer ControlId.
    /// </summary>
    public interface NiDialogResult
    {
        CustomDialogResult ButtonClicked { get; }
        bool OhneAuswahlGeschlossen { get; }
        Dictionary<string, bool> Optionen { get; }
    }
}

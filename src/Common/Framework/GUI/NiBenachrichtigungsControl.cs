namespace GalmeVio.Common.Framework.GUI
{
    /// <summary>
    /// Steuerelement, das benachrichtigt wird, wenn es angezeigt oder verlassen wird.
    /// </summary>
    public interface NiBenachrichtigungsControl
    {
        void OnControlAngezeigt();
        bool BeforeControlVerlassen();
        bool BeforeControlVerlassen(bool pSpeichernAbfragen);
    }
}

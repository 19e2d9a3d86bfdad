/*
 * The main menu's job list. Each job gets an entry named after it with its Bezeichnung as text;
 * choosing the entry shows the job's view in the centre area of NcEnvironment.Design, once the
 * page shown there agrees to be left (a settings page with changes asks whether to save them).
 */
using System.Windows.Forms;
using GalmeVio.Common.Framework.GUI;
using GalmeVio.Framework.General;
using GalmeVio.Framework.General.Vorgaenge;
using GalmeVio.Framework.GUI.Design;
using GalmeVio.Framework.GUI.Steuerelemente;

namespace GalmeVio.Framework.GUI.HauptMenue
{
    public class NcHauptMenue
    {
        private readonly NcMenueleiste mMenueleiste;

        public NcHauptMenue(NcMenueleiste pMenueleiste)
        {
            mMenueleiste = pMenueleiste;
        }

        public void AddVorgang(NiVorgang pVorgang, Control pView)
        {
            NcItem xItem = new NcItem(pVorgang.Name, pVorgang.Bezeichnung);
            xItem.Click += (sender, e) =>
            {
                NiDesignBereich xBereich = NcEnvironment.Design.Mitte;
                if (xBereich is NiBenachrichtigungsControl && !((NiBenachrichtigungsControl)xBereich).BeforeControlVerlassen())
                    return;
                xBereich.ClearAllControls();
                if (pView != null)
                    xBereich.Tabs.AddTab(pVorgang.Name, pVorgang.Bezeichnung).Control = pView;
            };
            mMenueleiste.AddItem(xItem);
        }

        public void RemoveVorgang(NiVorgang pVorgang)
        {
            NiItemObject xItem = mMenueleiste.GetItem(pVorgang.Name);
            if (xItem != null)
                mMenueleiste.RemoveItem(xItem);
        }
    }
}

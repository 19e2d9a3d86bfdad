/*
 * The main window: the main menu with the jobs at the top, the centre area where a job's view
 * shows, and the status display at the foot. On creation it registers itself in NcEnvironment as
 * GUIForm and Design, and its menu as HauptMenue.
 */
using System.Windows.Forms;
using GalmeVio.Framework.General;
using GalmeVio.Framework.GUI.HauptMenue;
using GalmeVio.Framework.GUI.Steuerelemente;

namespace GalmeVio.Framework.GUI.Design
{
    public class NcHauptfenster : NcForm, NiDesign
    {
        private readonly NcDesignBereich mMitte = new NcDesignBereich();
        private readonly NcStatusAnzeige mStatusAnzeige = new NcStatusAnzeige();
        private readonly NcMenueleiste mMenueleiste = new NcMenueleiste { Dock = DockStyle.Top };

        public NcHauptfenster()
        {
            Text = Application.ProductName;
            Size = new System.Drawing.Size(1000, 700);
            StartPosition = FormStartPosition.CenterScreen;
            Controls.Add(mMitte);
            Controls.Add(mStatusAnzeige);
            Controls.Add(mMenueleiste);
            MainMenuStrip = mMenueleiste;

            NcEnvironment.GUIForm = this;
            NcEnvironment.Design = this;
            NcEnvironment.HauptMenue = new NcHauptMenue(mMenueleiste);
        }

        public NiDesignBereich Mitte
        {
            get { return mMitte; }
        }

        public NiStatusAnzeige StatusAnzeige
        {
            get { return mStatusAnzeige; }
        }
    }
}

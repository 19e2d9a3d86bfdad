/*
 * Base for screen field settings. It holds AltdatenUebernommen, read through EigenschaftLaden with
 * false and written through EigenschaftGeandert, which subclasses check before a one-time transfer
 * from older settings.
 */
using System;
using GalmeVio.Framework.Filter.TKProp;
using GalmeVio.Framework.General;
using GalmeVio.Framework.General.Vorgaenge;
using GalmeVio.Framework.General.Attribute; 

namespace GalmeVio.Framework.Filter.TKMaske
{
    public class NcTkMaskeProp : General.NcEinstellungen
    {
        #region Eigenschaften

        public Boolean Automatisiert { get; set; }

        [NaEinstellung((NaEinstellung.NeEinstellungsTyp.UserSetting))]
        public Boolean AltdatenUebernommen
        {
            get
            {
                return this.EigenschaftLaden<Boolean>(false, () => AltdatenUebernommen);
            }
            set
            {
                this.EigenschaftGeandert(() => AltdatenUebernommen, value);
            }
        }

        #endregion

        #region Konstruktoren

        /// <summary>
        /// The flag reaches the base constructor only as its text, "True" or "False"; Automatisiert
        /// itself is not assigned here and stays false.
        /// </summary>
        public NcTkMaskeProp(NiVorgang pVorgang, Boolean pAutomatisiert)
            : base(pVorgang, pAutomatisiert.ToString())
        {
        }

        #endregion
    }
}

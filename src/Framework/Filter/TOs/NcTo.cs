/*
 * Gives every transfer object, and every clone of one, a number from a single counter shared by
 * all NcTo subclasses.
 */
using System;
using GalmeVio.Framework.Filter.TKs;
using GalmeVio.Framework.Filter.Plausibilitaet;
using GalmeVio.Framework.General.Vorgaenge;
using GalmeVio.Framework.General;
using GalmeVio.Common.TOs;
using GalmeVio.Common.TKs;

namespace GalmeVio.Framework.Filter.TOs
{
    /// <summary>
    /// Basisklasse für Transferobjekte.
    /// </summary>
    public class NcTo : NiTo, ICloneable
    {
        /// <summary>
        /// Counts instances and clones together, so the first object gets ID 1.
        /// </summary>
        private static long mID = 0;
        public long ID { get; private set; }



        /// <summary>
        /// Kontruktor.
        /// </summary>
        public NcTo()
            : base()
        {
            mID++;
            ID = mID;
        }

        #region ICloneable Member

        public object Clone()
        {
            // MemberwiseClone is shallow, so the copy shares Tk and any lists with its source;
            // only ID is new.
            NcTo _to = (NcTo)MemberwiseClone();
            mID++;
            _to.ID = mID;
            return _to;
        }

        #endregion
    }
}

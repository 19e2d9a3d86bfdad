using System;
using GalmeVio.Framework.General.Vorgaenge;

namespace GalmeVio.Framework.General.Exceptions
{
    /// <summary>
    /// Fehler des Programms; die Meldung wird aus Text und Parametern formatiert.
    /// </summary>
    public class NexException : Exception
    {
        /// <summary>
        /// Der Vorgang, in dem der Fehler auftrat; NcLogger ergänzt ihn, wenn er fehlt.
        /// </summary>
        public NiVorgang Vorgang { get; set; }

        public NexException(NiVorgang pVorgang, string pText, Exception pInnerException)
            : base(pText, pInnerException)
        {
            Vorgang = pVorgang;
        }

        public NexException(NiVorgang pVorgang, string pText, params object[] pParameter)
            : this(pText, pParameter)
        {
            Vorgang = pVorgang;
        }

        public NexException(string pText, params object[] pParameter)
            : base(string.Format(pText, pParameter))
        {
        }

        public NexException(Exception pInnerException, string pText, params object[] pParameter)
            : base(string.Format(pText, pParameter), pInnerException)
        {
        }
    }

    /// <summary>
    /// Warnung: der Vorgang kann weiterlaufen.
    /// </summary>
    public class NexWarnException : NexException
    {
        public NexWarnException(Exception pInnerException, string pText, params object[] pParameter)
            : base(pInnerException, pText, pParameter)
        {
        }
    }

    /// <summary>
    /// Ein Argument ist ungültig.
    /// </summary>
    public class NexArgumentException : NexException
    {
        public NexArgumentException(NiVorgang pVorgang, string pText, params object[] pParameter)
            : base(pVorgang, pText, pParameter)
        {
        }
    }
}

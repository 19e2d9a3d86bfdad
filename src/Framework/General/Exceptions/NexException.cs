using System;

namespace GalmeVio.Framework.General.Exceptions
{
    /// <summary>
    /// Fehler des Programms; die Meldung wird aus Text und Parametern formatiert.
    /// </summary>
    public class NexException : Exception
    {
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
}

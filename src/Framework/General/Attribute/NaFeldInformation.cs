using System;

namespace GalmeVio.Framework.General.Attribute
{
    /// <summary>
    /// Beschreibt, unter welchem Namen und an welcher Stelle ein Feld eines Transferobjekts angezeigt wird.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class NaFeldInformation : System.Attribute
    {
        public string AngezeigterName { get; private set; }
        public int Position { get; private set; }
        public bool FeldAnzeigen { get; private set; }

        public NaFeldInformation(bool pFeldAnzeigen)
        {
            FeldAnzeigen = pFeldAnzeigen;
            Position = -1;
        }

        public NaFeldInformation(string pAngezeigterName)
            : this(pAngezeigterName, -1)
        {
        }

        public NaFeldInformation(string pAngezeigterName, int pPosition)
            : this(true)
        {
            AngezeigterName = pAngezeigterName;
            Position = pPosition;
        }

        /// <summary>
        /// Der Name ist der Text pTextId der Textklasse pTextTyp (ihres Aufzählungstyps NeTexte).
        /// </summary>
        public NaFeldInformation(int pTextId, Type pTextTyp)
            : this((string)pTextTyp.GetMethod("Text", new[] { typeof(string) }).Invoke(null, new object[] { Enum.GetName(pTextTyp.GetNestedType("NeTexte"), pTextId) }))
        {
        }
    }

    /// <summary>
    /// Kennzeichnet ein inneres Transferobjekt, dessen Felder mit AngezeigterName als Präfix angezeigt werden.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class NaInnerToInformation : System.Attribute
    {
        public string AngezeigterName { get; private set; }

        public NaInnerToInformation(string pAngezeigterName)
        {
            AngezeigterName = pAngezeigterName;
        }
    }
}

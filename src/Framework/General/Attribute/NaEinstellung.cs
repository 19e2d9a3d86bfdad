/*
 * Attribute for properties that carries one setting kind, fixed once in the constructor and
 * readable but not settable from outside.
 */
namespace GalmeVio.Framework.General.Attribute
{
    /// <summary>
    /// Kennzeichnet eine gespeicherte Einstellung und ihre Art.
    /// </summary>
    [System.AttributeUsage(System.AttributeTargets.Property)]
    public class NaEinstellung : System.Attribute
    {
        public enum NeEinstellungsTyp
        {
            Programm,
            UserSetting,
            Anzeige,
            StringAnzeige,
            eigeneEinstellung,
        }

        /// <summary>
        /// The private setter means the kind can only be chosen through the constructor.
        /// </summary>
        public NeEinstellungsTyp EinstellungsTyp { get; private set; }

        public NaEinstellung(NeEinstellungsTyp pEinstellungsTyp)
        {
            EinstellungsTyp = pEinstellungsTyp;
        }
    }
}

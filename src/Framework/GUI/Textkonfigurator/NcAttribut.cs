/*
 * Base of the parts of a configured text: a fixed text, a variable (a field of a registered
 * transfer object) or an IF block. Each part saves itself as an Attribut element whose
 * AttributTyp child names its kind; XMLKonfigurationAuslesen builds the part back from such an
 * element, IF blocks with their three nested lists. Prototypen are the patterns a part offers to
 * the user, with a description and the notation.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml;
using GalmeVio.Common.Enumerations;

namespace GalmeVio.Framework.GUI.Textkonfigurator
{
    internal enum NeAttributTypen
    {
        Text,
        Variable,
        IFStatement,
    }

    /// <summary>
    /// Ein Muster, das ein Attribut anbietet: Name, Beschreibung und Schreibweise.
    /// </summary>
    internal class NcAttributPrototyp
    {
        internal string Name { get; private set; }
        internal string Beschreibung { get; private set; }
        internal string Schreibweise { get; private set; }

        internal NcAttributPrototyp(string pName, string pBeschreibung, string pSchreibweise)
        {
            Name = pName;
            Beschreibung = pBeschreibung;
            Schreibweise = pSchreibweise;
        }
    }

    internal abstract class NcAttribut
    {
        internal NeAttributTypen AttributTyp { get; private set; }
        internal List<NcAttributPrototyp> Prototypen { get; set; }

        protected NcAttribut(NeAttributTypen pAttributTyp)
        {
            AttributTyp = pAttributTyp;
            Prototypen = new List<NcAttributPrototyp>();
        }

        internal virtual XmlNode XMLKonfigurationSpeichern(XmlDocument pXMLDocument)
        {
            XmlNode lAttribut = pXMLDocument.CreateElement("Attribut");
            XmlNode lTyp = pXMLDocument.CreateElement("AttributTyp");
            lTyp.InnerText = AttributTyp.ToString();
            lAttribut.AppendChild(lTyp);
            return lAttribut;
        }

        internal abstract string TextZusammensetzen(List<NcVariablenContainer> pTOs, CultureInfo pCultureInfo, bool pZahlenMitZweiNachkommastellenFormatieren);

        internal abstract string AnzeigeTextErstellen();

        internal static NcAttribut XMLKonfigurationAuslesen(XmlNode pAttribut)
        {
            switch ((NeAttributTypen)Enum.Parse(typeof(NeAttributTypen), pAttribut.SelectSingleNode("AttributTyp").InnerText))
            {
                case NeAttributTypen.Variable:
                    XmlNode lInstanz = pAttribut.SelectSingleNode("Instanz");
                    NeInstanzTypen? lInstanzTyp = lInstanz == null || lInstanz.InnerText.Length == 0 ? (NeInstanzTypen?)null : (NeInstanzTypen)int.Parse(lInstanz.InnerText);
                    return new NcToAttribut(pAttribut.SelectSingleNode("TOTyp").InnerText, pAttribut.SelectSingleNode("Variable").InnerText, lInstanzTyp);
                case NeAttributTypen.IFStatement:
                    return new NcIFAttribut(Liste(pAttribut, "IFBedingung"), Liste(pAttribut, "THENStatement"), Liste(pAttribut, "ELSEStatement"));
                default:
                    return new NcTextAttribut(pAttribut.SelectSingleNode("Text").InnerText);
            }
        }

        private static List<NcAttribut> Liste(XmlNode pAttribut, string pName)
        {
            return pAttribut.SelectNodes(pName + "/Attribut").Cast<XmlNode>().Select(XMLKonfigurationAuslesen).ToList();
        }
    }
}

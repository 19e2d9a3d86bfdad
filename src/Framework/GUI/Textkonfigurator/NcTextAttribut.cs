/*
 * Holds a fixed piece of text that is returned unchanged both when the final text is assembled and
 * when the display notation is built; the variable containers, culture and number flag are
 * ignored. Saving adds a "Text" child, created by the CDATA helper, under the base attribute node.
 */
using System.Collections.Generic;
using GalmeVio.Framework.General.Helper;

namespace GalmeVio.Framework.GUI.Textkonfigurator
{
    class NcTextAttribut : NcAttribut
    {
        /// <summary>
        /// Text der als Attribut hinterlegt ist
        /// </summary>
        internal string Text { get; private set; }

        internal NcTextAttribut(string pText)
            : base(NeAttributTypen.Text)
        {
            Text = pText;
        }

        internal override System.Xml.XmlNode XMLKonfigurationSpeichern (System.Xml.XmlDocument pXMLDocument)
        {
            System.Xml.XmlNode lAttribut = base.XMLKonfigurationSpeichern(pXMLDocument);
            System.Xml.XmlNode lTextNode = NcXMLHelper.CDATAXmlNodeErzeugen("Text", Text, pXMLDocument);
            lAttribut.AppendChild(lTextNode);
            return lAttribut;
        }


        internal override string TextZusammensetzen(List<NcVariablenContainer> pTOs, System.Globalization.CultureInfo pCultureInfo, bool pZahlenMitZweiNachkommastellenFormatieren)
        {
            return Text;
        }

        internal override string AnzeigeTextErstellen()
        {
            return Text;
        }
    }
}

using System.Xml;

namespace GalmeVio.Framework.General.Helper
{
    /// <summary>
    /// Erzeugt Knoten eines XML-Dokuments.
    /// </summary>
    public static class NcXMLHelper
    {
        /// <summary>
        /// Hängt unter pEltern einen leeren Knoten pName an und gibt ihn zurück.
        /// </summary>
        public static XmlNode XmlNodeErzeugen(string pName, XmlDocument pDokument, XmlNode pEltern)
        {
            return pEltern.AppendChild(pDokument.CreateElement(pName));
        }

        /// <summary>
        /// Erzeugt einen Knoten pName, der pWert als CDATA enthält (Zeilenumbrüche und Zeichen bleiben erhalten).
        /// </summary>
        public static XmlNode CDATAXmlNodeErzeugen(string pName, string pWert, XmlDocument pDokument)
        {
            XmlNode knoten = pDokument.CreateElement(pName);
            knoten.AppendChild(pDokument.CreateCDataSection(pWert));
            return knoten;
        }

        /// <summary>
        /// Hängt unter pEltern einen Knoten pName mit dem Text pWert an und gibt ihn zurück.
        /// </summary>
        public static XmlNode XmlNodeErzeugen(string pName, string pWert, XmlDocument pDokument, XmlNode pEltern)
        {
            XmlNode knoten = XmlNodeErzeugen(pName, pDokument, pEltern);
            knoten.InnerText = pWert;
            return knoten;
        }
    }
}

/*
 * Keeps an ordered list of text attributes plus the variable containers that supply their values,
 * and builds the output by concatenating each attribute's rendering in list order. Callers
 * register business objects through the VariableHinzufuegen overloads, load a stored
 * configuration, then assemble the text. Registration must come first when an older configuration
 * is loaded, because its conversion looks up the registered address objects to pick an instance.
 * Current configurations are XML under an Attribute root, while older strings are detected by a
 * marker and converted. Events notify subscribers of added variables, finished loads, imminent
 * saves and the multi-line setting.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using System.Globalization;
using GalmeVio.Common.TOs;
using GalmeVio.Common.TKs;
using System.Text.RegularExpressions;
using GalmeVio.Framework.GUI.Textkonfigurator;
using System.Xml.XPath;
using GalmeVio.Framework.General.Helper;
using GalmeVio.Framework.General;
using GalmeVio.Common.Enumerations;

namespace GalmeVio.Framework.GUI.Textkonfigurator
{
    /// <summary>
    /// Klasse die zur Erstellung bzw. für den Entwickler zur Integration von Texten an beliebigen Stellen wo
    /// Textausgaben benötigt werden (z.B. Ausdruck, Prüfung vor Verbuchung, Report,...) gedacht ist.
    /// </summary>
    public class NcTextKonfigurator
    {
        /// <summary>
        /// Methode die sich bei Hinzufügung einer Variable aufruft. Es wird ein Objekt von NcVariablenContainer innerhalb des Events übergeben.
        /// </summary>
        /// <param name="pVariablenContainer">Variablencontainer der übergeben wird</param>
        internal delegate void NdVariableHinzugefuegt(NcVariablenContainer pVariablenContainer);
        /// <summary>
        /// Raised after each container is appended, with that container as the argument.
        /// </summary>
        internal event NdVariableHinzugefuegt VariablenHinzugefuegtEvent;

        /// <summary>
        /// Methode die bei Abschluss des Ladens der Konfigurationen aufgerufen wird (z.B. um die Anzeige zu aktualisieren).
        /// </summary>
        internal delegate void NdKonfigurationGeladen();
        /// <summary>
        /// Raised at the end of every load, including the empty-input case, but not when parsing
        /// throws.
        /// </summary>
        internal event NdKonfigurationGeladen KonfigurationGeladenEvent;

        /// <summary>
        /// Event das aufgerufen wird um eine aktuelle Variablenliste zu erhalten
        /// </summary>
        internal delegate void NdKonfigurationSpeichern();
        /// <summary>
        /// Raised before serialisation starts, so handlers can still change the attribute list that
        /// gets written.
        /// </summary>
        internal event NdKonfigurationSpeichern KonfigurationSpeichernEvent;

        /// <summary>
        /// Methode wird aufgerufen um anzuzeigen ob in den Konfiguratoren mehrzeilige Texte vorhanden sind
        /// </summary>
        internal delegate void NdMehrzeiligeTexteErlaubenGeaendert();
        /// <summary>
        /// Carries no value; handlers read MehrzeiligeTexteErlauben themselves.
        /// </summary>
        internal event NdMehrzeiligeTexteErlaubenGeaendert MehrzeiligeTexteErlaubenEvent;

        /// <summary>
        /// Liste von Attributen die innerhalb der Konfiguration frei definiert werden können (Fester Text, Variable)
        /// </summary>
        private List<NcAttribut> mAttribute = new List<NcAttribut>();
        /// <summary>
        /// The order of this list is both the output order of TextZusammensetzen and the element
        /// order when saving.
        /// </summary>
        internal List<NcAttribut> Attribute
        {
            get { return mAttribute; }
            private set { mAttribute = value; }
        }

        /// <summary>
        /// Liste von allen Variablen die innerhalb der Konfiguration angesprochen werden können
        /// </summary>
        private List<NcVariablenContainer> mVariablen = new List<NcVariablenContainer>();
        /// <summary>
        /// Passed unchanged to every attribute when the text is assembled. Entries are only ever
        /// appended, duplicates included.
        /// </summary>
        internal List<NcVariablenContainer> Variablen
        {
            get { return mVariablen; }
            private set { mVariablen = value; }
        }


        /// <summary>
        /// Defaults to true. The setter raises the event on every assignment, even when the value
        /// does not change.
        /// </summary>
        private bool mMehrzeiligeTexteErlauben = true;
        public bool MehrzeiligeTexteErlauben
        {
            get { return mMehrzeiligeTexteErlauben; }
            set
            {
                mMehrzeiligeTexteErlauben = value;
                if (MehrzeiligeTexteErlaubenEvent != null)
                {
                    MehrzeiligeTexteErlaubenEvent();
                }
            }
        }

        public NcTextKonfigurator()
        {

        }
        
        /// <summary>
        /// Lädt die Textkonfiguration aus einem XML-String
        /// </summary>
        /// <param name="pXMLKonfiguration">Konfiguration der Textkonfigurators lt. XSD-Schema (siehe NcTextkonfiguration.xsd)</param>
        public void XMLKonfigurationLaden (string pXMLKonfiguration)
        {
            // Any input containing the substring "NcTextAttribut" is handled as the older format
            // and converted rather than parsed directly.
            if (!string.IsNullOrEmpty(pXMLKonfiguration) && pXMLKonfiguration.Contains("NcTextAttribut"))
            {
                AlteXMLKonfigurationConvertieren(pXMLKonfiguration);
            }
            else if (!string.IsNullOrEmpty(pXMLKonfiguration))
            {
                XmlDocument lXMLKonfiguration = new XmlDocument();
                // Turns off resolution of external resources such as DTDs while parsing.
                lXMLKonfiguration.XmlResolver = null;
                lXMLKonfiguration.LoadXml(pXMLKonfiguration);
                // Only Attribut elements directly below the Attribute root are selected; nested
                // ones are not read here.
                XmlNodeList lAttributKonfiguration = lXMLKonfiguration.SelectNodes("/Attribute/Attribut");
                // Cleared only after a successful parse, so a malformed string throws and leaves
                // the current attributes unchanged and the event unraised.
                Attribute.Clear();
                foreach (System.Xml.XmlNode lAttributtTemp in lAttributKonfiguration)
                {
                    NcAttribut lAttribut = NcAttribut.XMLKonfigurationAuslesen(lAttributtTemp);
                    Attribute.Add(lAttribut);
                }
            }
            else if(string.IsNullOrEmpty(pXMLKonfiguration))
            {
                // Null or empty input empties the configuration. This matches the empty string
                // that saving returns for an empty list.
                Attribute.Clear();
            }

            if(KonfigurationGeladenEvent != null)
            {
                KonfigurationGeladenEvent();
            }
        }

        /// <summary>
        /// Speichert die Konfiguration als XML-String
        /// </summary>
        /// <returns>Konfiguration der Textkonfigurators lt. XSD-Schema (siehe NcTextkonfiguration.xsd)</returns>
        public string XMLKonfigurationSpeichern()
        {
            if (KonfigurationSpeichernEvent != null)
            {
                KonfigurationSpeichernEvent();
            }
            XmlDocument lXMLDocument = new XmlDocument();
            // The declaration is written first, then the Attribute root holding one node per
            // attribute in list order.
            XmlDeclaration lXMLDocumentNode = lXMLDocument.CreateXmlDeclaration("1.0", "utf-8", null);
            lXMLDocument.AppendChild(lXMLDocumentNode);
            XmlNode lAttributKonfigurationsNode = lXMLDocument.CreateElement("Attribute");
            // With no attributes, no root is appended and an empty string is returned, which
            // loading treats as an empty configuration.
            if (this.mAttribute != null && this.mAttribute.Count > 0)
            {
                foreach (var lAttributTemp in this.mAttribute)
                {
                    lAttributKonfigurationsNode.AppendChild(lAttributTemp.XMLKonfigurationSpeichern(lXMLDocument));
                }
                lXMLDocument.AppendChild(lAttributKonfigurationsNode);
                return lXMLDocument.OuterXml;
            }
            return string.Empty;
        }

        /// <summary>
        /// Konvertiert eine alte XML-Kofiguration in die neue Version
        /// </summary>
        /// <param name="pXMLKonfiguration">Alte XML-Konfiguration</param>
        public void AlteXMLKonfigurationConvertieren(string pXMLKonfiguration)
        {
            // Older strings may contain several XML documents joined by the literal separator
            // "&!devide?&"; each segment is parsed on its own.
            List<string> lKonfigurationenListe = Regex.Split(pXMLKonfiguration, Regex.Escape("&!devide?&")).ToList();
            // Cleared once before the loop, so the attributes of all segments are appended one
            // after another in segment order.
            Attribute.Clear();
            foreach (var lKonfiguration in lKonfigurationenListe)
            {
                XmlDocument lXMLDocument = new XmlDocument();
                lXMLDocument.XmlResolver = null;
                lXMLDocument.LoadXml(lKonfiguration);
                // Reads all NcTextAttribut elements at any depth, in document order.
                XmlNodeList lTextKonfigurationsNodeList = lXMLDocument.GetElementsByTagName("NcTextAttribut");
                foreach (XmlNode lTextKoonfigurationsNode in lTextKonfigurationsNodeList)
                {
                    XmlNode lTextType = (from n in lTextKoonfigurationsNode.ChildNodes.OfType<XmlNode>()
                                         where n.Name == "AttributTyp"
                                         select n).FirstOrDefault();
                    // A missing AttributTyp is treated as plain text, which is why the node is
                    // known to be non-null in the else branch below.
                    if (lTextType == null || lTextType.InnerText == "Text")
                    {
                        XmlNode lText = (from n in lTextKoonfigurationsNode.ChildNodes.OfType<XmlNode>()
                                         where n.Name == "Text"
                                         select n).FirstOrDefault();
                        if (lText != null && !string.IsNullOrEmpty(lText.InnerText))
                        {
                            // The "<Leerzeichen>" placeholder is turned back into a space, so
                            // "Nr.<Leerzeichen>" becomes "Nr. ". Empty texts are skipped entirely.
                            string lTextAttribut = lText.InnerText.Replace("<Leerzeichen>", " ");
                            NcTextAttribut lNcTextAttribut = new NcTextAttribut(lTextAttribut);
                            this.Attribute.Add(lNcTextAttribut);
                        }
                    }
                    else if (lTextType.InnerText == "Variable")
                    {
                        XmlNode lVariableText = (from n in lTextKoonfigurationsNode.ChildNodes.OfType<XmlNode>()
                                                 where n.Name == "VariablenText"
                                                 select n).FirstOrDefault();
                        if (lVariableText != null && !string.IsNullOrEmpty(lVariableText.InnerText))
                        {
                            // The stored form is object name, " -> ", field name, so "Artikel ->
                            // Bezeichnung" gives "Artikel" and "Bezeichnung". Extra parts are
                            // ignored, and a value without the separator is dropped.
                            List<string> lVariable = Regex.Split(lVariableText.InnerText, Regex.Escape(" -> ")).ToList();
                            if (lVariable.Count >= 2)
                            {
                                string lToName = lVariable[0];
                                string lVariablenName = lVariable[1];
                                NeInstanzTypen? lInstanzTyp = null;
                                // Only address references get an instance, taken from the
                                // registered address containers, so the result depends on what was
                                // registered before the conversion.
                                if (lToName == "Adresse")
                                {
                                    List<NcVariablenContainer> lAdressenInstanz = mVariablen.Where(v => v.To is NiToAdresse || ((NcVariablenContainer)v).Tk is NiTkAdresse).ToList();
                                    // Example: a single registered Rechnungsadresse container
                                    // gives its instance. Rechnungsadresse plus Lieferadresse
                                    // gives Lieferadresse. Several address containers without a
                                    // Lieferadresse give the first registered one's instance,
                                    // which may itself be null.
                                    if (lAdressenInstanz.Count == 1)
                                    {
                                        lInstanzTyp = lAdressenInstanz[0].Instanz;
                                    }
                                    else if (lAdressenInstanz.Count > 1)
                                    {
                                        NcVariablenContainer lLieferadresse = lAdressenInstanz.Where(a => a.Instanz != null && ((NcVariablenContainer)a).Instanz == NeInstanzTypen.Lieferadresse).FirstOrDefault();
                                        if (lLieferadresse != null)
                                        {
                                            lInstanzTyp = NeInstanzTypen.Lieferadresse;
                                        }
                                        else
                                        {
                                            lInstanzTyp = lAdressenInstanz[0].Instanz;
                                        }
                                    }
                                }
                                NcToAttribut lNcToAttribut = null;
                                // With no registered address, or a container without an instance,
                                // the constructor without an instance is used.
                                if (lInstanzTyp == null)
                                {
                                    lNcToAttribut = new NcToAttribut(lToName, lVariablenName);
                                }
                                else
                                {
                                    lNcToAttribut = new NcToAttribut(lToName, lVariablenName, lInstanzTyp);
                                }
                                this.Attribute.Add(lNcToAttribut);       
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Übernimmt den Feldinhalt in das aktuelle Format wenn Adresse in der Konfiguration vorhanden ist (Bsp.: OLE-Konfiguration/Druckkonfiguration)
        /// </summary>
        /// <param name="pXMLKonfiguration">XML-Konfiguration</param>
        public static string AdresseAltdatenUebernahme(string pXMLKonfiguration, NeInstanzTypen pAdressInstanzTyp)
        {
            // Only the three address instance types rewrite the configuration; every other value
            // returns the input unchanged.
            switch (pAdressInstanzTyp)
            {
                case NeInstanzTypen.Lieferadresse:
                case NeInstanzTypen.Rechnungsadresse:
                case NeInstanzTypen.Kundenadresse:       
                    if (!string.IsNullOrEmpty(pXMLKonfiguration) && pXMLKonfiguration.Contains("NcTextAttribut"))
                    {
                        // Works on the raw string, where the arrow is still escaped. For example,
                        // Rechnungsadresse turns "<VariablenText>Adresse -&gt;" into
                        // "<VariablenText>Rechnungsadresse -&gt;", and the form without a blank
                        // before the arrow is rewritten to the same spaced text.
                        string lAdresseAlt = string.Format("<VariablenText>{0} -&gt;", pAdressInstanzTyp.ToString());
                        pXMLKonfiguration = pXMLKonfiguration.Replace("<VariablenText>Adresse -&gt;", lAdresseAlt);
                        pXMLKonfiguration = pXMLKonfiguration.Replace("<VariablenText>Adresse-&gt;", lAdresseAlt); 
                    }
                    else if (!string.IsNullOrEmpty(pXMLKonfiguration))
                    {
                        // Any exception, such as one from malformed XML, is swallowed and the
                        // original string returned, because the parameter is reassigned only after
                        // the whole rewrite has succeeded.
                        try
                        {
                            XmlDocument lXmlDocument = new XmlDocument();
                            lXmlDocument.XmlResolver = null;
                            lXmlDocument.LoadXml(pXMLKonfiguration);

                            // GetElementsByTagName finds Attribut elements at any depth, so
                            // address attributes nested inside IF blocks are updated too.
                            XmlNodeList lAttributeNodes = lXmlDocument.GetElementsByTagName("Attribut");
                            foreach (XmlNode lAttributTemp in lAttributeNodes.Cast<XmlNode>().ToList())
                            {
                                // Only direct TOTyp children are checked; an attribute counts as
                                // an address when one of them reads exactly "Adresse".
                                XmlNodeList lTOTypNodes = lAttributTemp.SelectNodes("TOTyp");
                                foreach (XmlNode lTOTypTemp in lTOTypNodes)
                                {
                                    if (lTOTypTemp != null && lTOTypTemp.InnerText == "Adresse")
                                    {
                                        XmlNode lInstanzNode = lAttributTemp.SelectSingleNode("Instanz");
                                        if (lInstanzNode == null)
                                        {
                                            lInstanzNode = lXmlDocument.CreateElement("Instanz");
                                            lAttributTemp.AppendChild(lInstanzNode);
                                        }
                                        // An existing non-empty instance is kept. Only a missing
                                        // or empty one receives the enum value, written as its
                                        // decimal integer.
                                        if (string.IsNullOrEmpty(lInstanzNode.InnerText))
                                        {
                                            lInstanzNode.InnerText = ((int)pAdressInstanzTyp).ToString();
                                        }
                                    }
                                }
                            }
                            // The result is the re-serialised document, so its formatting can
                            // differ from the input even when nothing was changed.
                            pXMLKonfiguration = lXmlDocument.OuterXml;
                        }
                        catch
                        {
                        }
                    }
                    return pXMLKonfiguration;
                default:
                    return pXMLKonfiguration;
            }
        }


        /// <summary>
        /// Methode die eine Variable hinzufügt die in der Textkonfigurationsmaske zur Verfügung gestellt wird.
        /// Eine Variable kann aus einem Transaktionsobjekt (TK), Transaktionsitemobjekt (TO) oder einem Subtransaktionsobjekt (STK) bestehen und hat einen eindeutigen Namen. Zusätzliche kann die
        /// Instanz der Variable angegeben werden (z.B. Adresse ist vorhanden n-mal für den Rechnungsempfänger, Lieferadresse, Kundenadresse, Adresse, Ansprechpartneradresse) ist aber auch optional.
        /// </summary>
        /// <param name="pTK">Transaktionsobjekt das in der Variable hinterlegt wird</param>
        /// <param name="pInstanz">Instanzbezeichnung innerhalb der Textkonfiguration (Bsp.: Adresse ist n-mal vorhanden)</param>
        public void VariableHinzufuegen(NiTk pTK, NeInstanzTypen pInstanz)
        {
            // Appends without checking for an existing container of the same object or instance.
            // Registration order matters for the address lookup during conversion.
            NcVariablenContainer lVariablenContainer = new NcVariablenContainer(pTK, pInstanz);
            this.Variablen.Add(lVariablenContainer);
            if (VariablenHinzugefuegtEvent != null)
            {
                VariablenHinzugefuegtEvent(lVariablenContainer);
            }
        }

        /// <summary>
        /// Methode die eine Variable hinzufügt die in der Textkonfigurationsmaske zur Verfügung gestellt wird.
        /// Eine Variable kann aus einem Transaktionsobjekt (TK), Transaktionsitemobjekt (TO) oder einem Subtransaktionsobjekt (STK) bestehen und hat einen eindeutigen Namen.
        /// </summary>
        /// <param name="pTK">Transaktionsobjekt das in der Variable hinterlegt wird</param>
        public void VariableHinzufuegen(NiTk pTK)
        {
            // Same as the overload above, but the container is built without an instance argument.
            NcVariablenContainer lVariablenContainer = new NcVariablenContainer(pTK);
            this.Variablen.Add(lVariablenContainer);
            if (VariablenHinzugefuegtEvent != null)
            {
                VariablenHinzugefuegtEvent(lVariablenContainer);
            }
        }

        /// <summary>
        /// Methode die eine Variable hinzufügt die in der Textkonfigurationsmaske zur Verfügung gestellt wird.
        /// Eine Variable kann aus einem Transaktionsobjekt (TK), Transaktionsitemobjekt (TO) oder einem Subtransaktionsobjekt (STK) bestehen und hat einen eindeutigen Namen. Zusätzliche kann die
        /// Instanz der Variable angegeben werden (z.B. Adresse ist vorhanden n-mal für den Rechnungsempfänger, Lieferadresse, Kundenadresse, Adresse, Ansprechpartneradresse) ist aber auch optional.
        /// </summary>
        /// <param name="pTo">Transaktionsitemobjekt das in der Variable hinterlegt wird</param>
        /// <param name="pInstanz">Instanzbezeichnung innerhalb der Textkonfiguration (Bsp.: Adresse ist n-mal vorhanden)</param>
        public void VariableHinzufuegen(NiTo pTo, NeInstanzTypen pInstanz)
        {
            // Appends without a duplicate check and raises the event with the new container.
            NcVariablenContainer lVariablenContainer = new NcVariablenContainer(pTo, pInstanz);
            this.Variablen.Add(lVariablenContainer);
            if (VariablenHinzugefuegtEvent != null)
            {
                VariablenHinzugefuegtEvent(lVariablenContainer);
            }
        }

        /// <summary>
        /// Methode die eine Variable hinzufügt die in der Textkonfigurationsmaske zur Verfügung gestellt wird.
        /// Eine Variable kann aus einem Transaktionsobjekt (TK), Transaktionsitemobjekt (TO) oder einem Subtransaktionsobjekt (STK) bestehen und hat einen eindeutigen Namen.
        /// </summary>
        /// <param name="pTo">Transaktionsitemobjekt das in der Variable hinterlegt wird</param>
        public void VariableHinzufuegen(NiTo pTo)
        {
            // Same as the overload above, but the container is built without an instance argument.
            NcVariablenContainer lVariablenContainer = new NcVariablenContainer(pTo);
            this.Variablen.Add(lVariablenContainer);
            if (VariablenHinzugefuegtEvent != null)
            {
                VariablenHinzugefuegtEvent(lVariablenContainer);
            }
        }
      
        /// <summary>
        /// Erstellt den aktuellen Text lauf der Konfiguration
        /// </summary>
        /// <returns>zusammengesetzter Text</returns>
        public string TextZusammensetzen()
        {
            // Delegates with a null culture and two-decimal number formatting switched off.
            return TextZusammensetzen(null, false);
        }
        
        /// <summary>
        /// Erstellt den aktuellen Text lauf der Konfiguration
        /// </summary>
        /// <returns>zusammengesetzter Text</returns>
        public string TextZusammensetzen(CultureInfo pCultureInfo, bool pZahlenMitZweiNachkommastellenFormatieren)
        {
            string lDrucktext = string.Empty;
            // Every attribute receives the full variable list, and its output is appended in list
            // order; an empty list yields an empty string.
            foreach (NcAttribut lAttributTemp in this.Attribute)
            {
                lDrucktext += lAttributTemp.TextZusammensetzen(Variablen, pCultureInfo, pZahlenMitZweiNachkommastellenFormatieren);
            }
            return lDrucktext;
        }

        /// <summary>
        /// Ersetzt a [Text-Attribut] mit einem neuem [Text-Attribut]
        /// </summary>
        /// <param name="pAttributAlt">Altes Attribut</param>
        /// <param name="pAttributNeu">Neues Attribut</param>
        internal void AttributErsetzen(NcAttribut pAttributAlt, NcAttribut pAttributNeu)
        {
            // Keeps the position: the first occurrence found by List.Contains is overwritten. A
            // null argument or an unknown old attribute leaves the list unchanged.
            if (pAttributAlt != null && pAttributNeu != null && mAttribute.Contains(pAttributAlt))
            {
                mAttribute[mAttribute.IndexOf(pAttributAlt)] = pAttributNeu;
            }
        }

        /// <summary>
        /// Löscht ein [Text-Attribut]
        /// </summary>
        /// <param name="pAttribut">Attribut das gelöscht wird</param>
        internal void AttributLoeschen(NcAttribut pAttribut)
        {
            // Removes only the first occurrence; null or absent attributes are ignored.
            if (pAttribut != null && mAttribute.Contains(pAttribut))
            {
                mAttribute.Remove(pAttribut);
            }
        }

        /// <summary>
        /// Fügt ein neues Attribut definierter Position ein. Steht die Position außerhalb der bisherigen Range wird das neue Attribut angehängt.
        /// </summary>
        /// <param name="pAttribut">Neues Attribut</param>
        /// <param name="pPosition">Position an welcher das Textattribut eingefügt werden soll</param>
        internal void AttributEinfuegen(NcAttribut pAttribut, int pPosition)
        {
            // Null attributes and negative positions are ignored. A position at or past the end
            // appends, so with three attributes, position 7 places the new one at index 3.
            if(pAttribut != null && pPosition >= 0)
            {
                if(pPosition >= mAttribute.Count)
                {
                    mAttribute.Add(pAttribut);
                }
                else
                {
                    mAttribute.Insert(pPosition, pAttribut);
                }
            }
        }

        /// <summary>
        /// Löscht alle vorhandenen Attribute aus der Konfiguration
        /// </summary>
        internal void AlleAttributeLoeschen()
        {
            mAttribute.Clear();
        }

        public override string ToString()
        {
            // Returns "..." when any attribute exists and an empty string otherwise, never the
            // configured text itself.
            if (this.mAttribute != null && this.mAttribute.Count > 0)
            {
                return "...";
            }
            return "";
        }
    }
}

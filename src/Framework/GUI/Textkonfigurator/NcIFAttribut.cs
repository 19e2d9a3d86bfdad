/*
 * Represents one IF/THEN/ELSE block of the text configuration as three ordered lists of child
 * attributes: the condition, the THEN part and the ELSE part. When the text is assembled, the
 * condition is evaluated first. Its result decides whether the THEN or the ELSE children are
 * rendered, using the same variable containers, culture and number flag. Saving nests each child's
 * own XML under three fixed element names. The display text rebuilds the bracket notation from the
 * children's display texts, so children can themselves be IF blocks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GalmeVio.Framework.GUI.Textkonfigurator;

namespace GalmeVio.Framework.GUI.Textkonfigurator
{
    /// <summary>
    /// Kept in a parent attribute list like any other attribute; both constructors fix its type to
    /// IFStatement.
    /// </summary>
    class NcIFAttribut : NcAttribut
    {
        /// <summary>
        /// Attribute innerhalb des IF-Statements
        /// </summary>
        internal List<NcAttribut> IFAttribute { get; private set; }
        /// <summary>
        /// Attribute für THEN-Block
        /// </summary>
        internal List<NcAttribut> THENAttribute { get; private set; }
        /// <summary>
        /// Attribute für ELSE-Block
        /// </summary>
        internal List<NcAttribut> ELSEAttribute { get; private set; }

        /// <summary>
        /// Sets up only the prototypes; this constructor does not assign the condition, THEN or
        /// ELSE lists.
        /// </summary>
        internal NcIFAttribut()
            : base(NeAttributTypen.IFStatement)
        {
            Initialisieren();
        }

        /// <summary>
        /// The lists are stored as given rather than copied, so later changes the caller makes to
        /// them show up in this block.
        /// </summary>
        internal NcIFAttribut(List<NcAttribut> pIFAttribute, List<NcAttribut> pTHENAttribute, List<NcAttribut> pELSEAttribute)
            : base(NeAttributTypen.IFStatement)
        {
            Initialisieren();
            IFAttribute = pIFAttribute;
            THENAttribute = pTHENAttribute;
            ELSEAttribute = pELSEAttribute;
        }

        /// <summary>
        /// Publishes two prototypes through the base Prototypen property: plain IF and IF/ELSE.
        /// Each has a help text and its bracket pattern.
        /// </summary>
        private void Initialisieren()
        {
            List<NcAttributPrototyp> lPrototypen = new List<NcAttributPrototyp>();
            NcAttributPrototyp lIFPrototyp = new NcAttributPrototyp("IF", 
                string.Format("Funktion zur Überprüfung ob ein angegebener Wert leer ist. Ist dies der Fall kann festgelegt werden was ausgegeben wird. {0}{0}Beispiel: [IF][#Artikel->Bezeichnung#][THEN][Bezeichnung vorhanden: #Artikel->Bezeichnung#]", Environment.NewLine),
                "[IF][...][THEN][...]");
            NcAttributPrototyp lIFELSEPrototyp = new NcAttributPrototyp("IF/ELSE",
                string.Format("Funktion zur Überprüfung ob ein angegebener Wert leer ist. Ist dies der Fall kann festgelegt werden was ausgegeben wird. Ebenso kann festgelegt werden was passiert wenn dies nicht der Fall ist. {0}{0}Beispiel: [IF][#Artikel->Bezeichnung#][THEN][Bezeichnung vorhanden: #Artikel->Bezeichnung#][ELSE][Bezeichnung nicht vorhanden!]", Environment.NewLine),
                "[IF][...][THEN][...][ELSE][...]");
            lPrototypen.Add(lIFPrototyp);
            lPrototypen.Add(lIFELSEPrototyp);
            Prototypen = lPrototypen;
        }

        /// <summary>
        /// The three section elements are always appended in the order IFBedingung, THENStatement,
        /// ELSEStatement, even when a list is empty. A child whose own save returns null is left
        /// out of its section.
        /// </summary>
        internal override System.Xml.XmlNode XMLKonfigurationSpeichern(System.Xml.XmlDocument pXMLDocument)
        {
            System.Xml.XmlNode lAttribut = base.XMLKonfigurationSpeichern(pXMLDocument);
            System.Xml.XmlNode lIFKonfigurationsNode = pXMLDocument.CreateElement("IFBedingung");
            System.Xml.XmlNode lAttributKonfigurationsNode;
            foreach (NcAttribut lAttributTemp in IFAttribute)
            {
                lAttributKonfigurationsNode = lAttributTemp.XMLKonfigurationSpeichern(pXMLDocument);
                if (lAttributKonfigurationsNode != null)
                {
                    lIFKonfigurationsNode.AppendChild(lAttributKonfigurationsNode);
                }
            }
            lAttribut.AppendChild(lIFKonfigurationsNode);

            System.Xml.XmlNode lTHENKonfigurationsNode = pXMLDocument.CreateElement("THENStatement");
            foreach (NcAttribut lAttributTemp in THENAttribute)
            {
                lAttributKonfigurationsNode = lAttributTemp.XMLKonfigurationSpeichern(pXMLDocument);
                if (lAttributKonfigurationsNode != null)
                {
                    lTHENKonfigurationsNode.AppendChild(lAttributKonfigurationsNode);
                }
            }
            lAttribut.AppendChild(lTHENKonfigurationsNode);

            System.Xml.XmlNode lELSEKonfigurationsNode = pXMLDocument.CreateElement("ELSEStatement");
            foreach (NcAttribut lAttributTemp in ELSEAttribute)
            {
                lAttributKonfigurationsNode = lAttributTemp.XMLKonfigurationSpeichern(pXMLDocument);
                if (lAttributKonfigurationsNode != null)
                {
                    lELSEKonfigurationsNode.AppendChild(lAttributKonfigurationsNode);
                }
            }
            lAttribut.AppendChild(lELSEKonfigurationsNode);
            return lAttribut;
        }

        /// <summary>
        /// Chooses between THEN and ELSE by whether a condition text is non-empty. Only IF lists of
        /// two or three entries whose second entry yields an equality operator are compared. Any
        /// other list is rendered and concatenated, so any non-empty result counts as true.
        /// </summary>
        internal override string TextZusammensetzen(List<NcVariablenContainer> pTOs, System.Globalization.CultureInfo pCultureInfo, bool pZahlenMitZweiNachkommastellenFormatieren)
        {
            string lRueckgabeText = string.Empty;
            string lIFText = string.Empty;

            // This is the comparison form: either three entries whose middle one trims to exactly
            // "==", or two entries whose second one, once trimmed, starts with "==". The second
            // entry is rendered here and rendered again in the branch below.
            if (IFAttribute.Count > 1 && (IFAttribute.Count <= 3) && ((IFAttribute.Count == 3 && IFAttribute[1].TextZusammensetzen(pTOs, pCultureInfo, pZahlenMitZweiNachkommastellenFormatieren).Trim() == "==")) ||
               (IFAttribute.Count == 2 && IFAttribute[1].TextZusammensetzen(pTOs, pCultureInfo, pZahlenMitZweiNachkommastellenFormatieren).Trim().StartsWith("==")))
            {
                // With three entries, the left and right renderings are compared untrimmed and
                // case-sensitively. For example, "10" and "10" match, while "10" and "10 " do not.
                if (IFAttribute.Count == 3)
                {
                    string lVergleichTextVergleich1 = IFAttribute[0].TextZusammensetzen(pTOs, pCultureInfo, pZahlenMitZweiNachkommastellenFormatieren);
                    string lVergleichTextVergleich2 = IFAttribute[2].TextZusammensetzen(pTOs, pCultureInfo, pZahlenMitZweiNachkommastellenFormatieren);
                    if (lVergleichTextVergleich1 == lVergleichTextVergleich2)
                    {
                        // Any non-empty marker works, since only emptiness is tested below; a
                        // failed comparison leaves the text empty and leads to ELSE.
                        lIFText = "gleich";
                    }
                }

                // With two entries, the second holds the operator and the right value together.
                // Example: " == Ja" loses its leading blanks, then the "==", then the blanks after
                // it, leaving "Ja". That is compared with the untrimmed first rendering.
                if (IFAttribute.Count == 2)
                {
                    string lVergleichTextVergleich1 = IFAttribute[0].TextZusammensetzen(pTOs, pCultureInfo, pZahlenMitZweiNachkommastellenFormatieren);
                    string lVergleichTextVergleich2 = IFAttribute[1].TextZusammensetzen(pTOs, pCultureInfo, pZahlenMitZweiNachkommastellenFormatieren);
                    lVergleichTextVergleich2 = lVergleichTextVergleich2.TrimStart();
                    lVergleichTextVergleich2 = lVergleichTextVergleich2.TrimStart('=');
                    lVergleichTextVergleich2 = lVergleichTextVergleich2.TrimStart();
                    if (lVergleichTextVergleich1 == lVergleichTextVergleich2)
                    {
                        lIFText = "gleich";
                    }
                }
            }
            else
            {
                // This is the emptiness test. For example, a single field attribute rendering
                // "Stift" selects THEN, and an empty field selects ELSE.
                foreach (NcAttribut lAttributTemp in IFAttribute)
                {
                    lIFText += lAttributTemp.TextZusammensetzen(pTOs, pCultureInfo, pZahlenMitZweiNachkommastellenFormatieren);
                }
            }

            if (!string.IsNullOrEmpty(lIFText))
            {
                foreach (NcAttribut lAttributTemp in THENAttribute)
                {
                    lRueckgabeText += lAttributTemp.TextZusammensetzen(pTOs, pCultureInfo, pZahlenMitZweiNachkommastellenFormatieren);
                }   
            }
            else
            {
                // An empty ELSE list makes the whole block render as an empty string when the
                // condition fails.
                foreach (NcAttribut lAttributTemp in ELSEAttribute)
                {
                    lRueckgabeText += lAttributTemp.TextZusammensetzen(pTOs, pCultureInfo, pZahlenMitZweiNachkommastellenFormatieren);
                }   
            }
            return lRueckgabeText;
        }

        /// <summary>
        /// Rebuilds the prototypes' bracket notation from the children's display texts. For
        /// example, condition text "#A#", THEN text "x" and no ELSE text give "[IF][#A#][THEN][x]".
        /// </summary>
        internal override string AnzeigeTextErstellen()
        {
            string lIFText = string.Empty;
            string lTHENText = string.Empty;
            string lELSEText = string.Empty;

            foreach (NcAttribut lAttributTemp in IFAttribute)
            {
                lIFText = string.Format("{0}{1}", lIFText, lAttributTemp.AnzeigeTextErstellen());
            }
            foreach (NcAttribut lAttributTemp in THENAttribute)
            {
                lTHENText = string.Format("{0}{1}", lTHENText, lAttributTemp.AnzeigeTextErstellen());
            }
            foreach (NcAttribut lAttributTemp in ELSEAttribute)
            {
                lELSEText = string.Format("{0}{1}", lELSEText, lAttributTemp.AnzeigeTextErstellen());
            }

            string lRueckgabeText = string.Format("[IF][{0}][THEN][{1}]", lIFText, lTHENText);
            // The ELSE part is written only when its children produce non-empty display text, so
            // an ELSE list whose children all display as empty is dropped from the notation.
            if (!string.IsNullOrEmpty(lELSEText))
            {
                lRueckgabeText = string.Format("{0}[ELSE][{1}]", lRueckgabeText, lELSEText);
            }
            return lRueckgabeText;
        }
    }
}

/*
 * A variable of the configured text: the field Variable of the registered transfer object whose
 * type is TOTyp (and, for addresses, whose role is Instanz). Assembling the text reads the field's
 * value; numbers are written with the given culture, with two decimals when asked. The notation
 * is #TOTyp->Variable#.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml;
using GalmeVio.Common.Enumerations;

namespace GalmeVio.Framework.GUI.Textkonfigurator
{
    internal class NcToAttribut : NcAttribut
    {
        internal string TOTyp { get; private set; }
        internal string Variable { get; private set; }
        /// <summary>
        /// When set, the variable looks up its object by this role and not by TOTyp.
        /// </summary>
        internal NeInstanzTypen? Instanz { get; private set; }

        internal NcToAttribut(string pTOTyp, string pVariable)
            : this(pTOTyp, pVariable, null)
        {
        }

        internal NcToAttribut(string pTOTyp, string pVariable, NeInstanzTypen? pInstanz)
            : base(NeAttributTypen.Variable)
        {
            TOTyp = pTOTyp;
            Variable = pVariable;
            Instanz = pInstanz;
        }

        internal override XmlNode XMLKonfigurationSpeichern(XmlDocument pXMLDocument)
        {
            XmlNode lAttribut = base.XMLKonfigurationSpeichern(pXMLDocument);
            // Instanz is stored as its integer value, or as empty text when null; reading treats
            // empty text as null again.
            foreach (var lWert in new[] { Tuple.Create("TOTyp", TOTyp), Tuple.Create("Variable", Variable), Tuple.Create("Instanz", Instanz.HasValue ? ((int)Instanz.Value).ToString() : "") })
            {
                XmlNode lNode = pXMLDocument.CreateElement(lWert.Item1);
                lNode.InnerText = lWert.Item2;
                lAttribut.AppendChild(lNode);
            }
            return lAttribut;
        }

        internal override string TextZusammensetzen(List<NcVariablenContainer> pTOs, CultureInfo pCultureInfo, bool pZahlenMitZweiNachkommastellenFormatieren)
        {
            // Only containers that hold a To are searched, and the first match is used. With
            // Instanz set, only the role counts and TOTyp is ignored.
            NcVariablenContainer lContainer = pTOs.FirstOrDefault(c => c.To != null && (Instanz.HasValue ? c.Instanz == Instanz : c.TypName == TOTyp));
            System.Reflection.PropertyInfo lFeld = lContainer == null ? null : lContainer.To.GetType().GetProperty(Variable);
            // A missing container, property or value ends as an empty string.
            object lWert = lFeld == null ? null : lFeld.GetValue(lContainer.To, null);
            if (lWert is double || lWert is decimal || lWert is float)
                return Convert.ToDouble(lWert).ToString(pZahlenMitZweiNachkommastellenFormatieren ? "0.00" : "G", pCultureInfo ?? CultureInfo.CurrentCulture);
            return lWert == null ? string.Empty : Convert.ToString(lWert, pCultureInfo ?? CultureInfo.CurrentCulture);
        }

        internal override string AnzeigeTextErstellen()
        {
            // With a role set, the role's name replaces TOTyp, so the notation shows which role is
            // read.
            return string.Format("#{0}->{1}#", Instanz.HasValue ? Instanz.Value.ToString() : TOTyp, Variable);
        }
    }
}

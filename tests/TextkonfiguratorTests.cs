/*
 * Checks NcTextKonfigurator, which builds text from an XML list of attributes filled with an
 * article's values. An IF attribute must pick its THEN or ELSE branch by whether its variable has
 * a value. A saved configuration must load back to the same text. An older separator-based format
 * must still be read.
 */
using System.Globalization;
using GalmeVio.Filter.Artikel;
using GalmeVio.Framework.GUI.Textkonfigurator;
using Xunit;

namespace GalmeVio.Tests
{
    public class TextkonfiguratorTests
    {
        /// <summary>
        /// The condition is the article's EAN. THEN writes "EAN " plus the value, ELSE writes a
        /// fixed text, and both are followed by ", " and the net price.
        /// </summary>
        private const string Konfiguration =
            "<Attribute>" +
            "<Attribut><AttributTyp>IFStatement</AttributTyp>" +
            "<IFBedingung><Attribut><AttributTyp>Variable</AttributTyp><TOTyp>Artikel</TOTyp><Variable>EAN</Variable><Instanz /></Attribut></IFBedingung>" +
            "<THENStatement><Attribut><AttributTyp>Text</AttributTyp><Text>EAN </Text></Attribut>" +
            "<Attribut><AttributTyp>Variable</AttributTyp><TOTyp>Artikel</TOTyp><Variable>EAN</Variable><Instanz /></Attribut></THENStatement>" +
            "<ELSEStatement><Attribut><AttributTyp>Text</AttributTyp><Text>ohne EAN</Text></Attribut></ELSEStatement></Attribut>" +
            "<Attribut><AttributTyp>Text</AttributTyp><Text>, </Text></Attribut>" +
            "<Attribut><AttributTyp>Variable</AttributTyp><TOTyp>Artikel</TOTyp><Variable>Nettopreis</Variable><Instanz /></Attribut>" +
            "</Attribute>";

        private static string Text(string pKonfiguration, NcToArtikel pArtikel)
        {
            NcTextKonfigurator konfigurator = new NcTextKonfigurator();
            konfigurator.VariableHinzufuegen(pArtikel);
            konfigurator.XMLKonfigurationLaden(pKonfiguration);
            // The German culture writes the price with a decimal comma.
            return konfigurator.TextZusammensetzen(CultureInfo.GetCultureInfo("de-DE"), true);
        }

        [Fact]
        public void TextFolgtDerIfBedingungUndUebersteht()
        {
            NcToArtikel artikel = new NcToArtikel { EAN = "4001", Nettopreis = 9.5 };
            // With EAN 4001 the THEN branch gives "EAN 4001", then ", " and the price 9,50.
            Assert.Equal("EAN 4001, 9,50", Text(Konfiguration, artikel));
            // Without an EAN the condition fails and the ELSE text is used.
            Assert.Equal("ohne EAN, 9,50", Text(Konfiguration, new NcToArtikel { Nettopreis = 9.5 }));

            NcTextKonfigurator konfigurator = new NcTextKonfigurator();
            konfigurator.XMLKonfigurationLaden(Konfiguration);
            // A configurator that never got an article must still save a configuration that yields
            // the same text.
            Assert.Equal("EAN 4001, 9,50", Text(konfigurator.XMLKonfigurationSpeichern(), artikel));
        }

        [Fact]
        public void AlteKonfigurationWirdUebernommen()
        {
            // The old format separates attributes with &!devide?&. It writes a space as the
            // escaped Leerzeichen token and names a variable as Artikel -> Bezeichnung.
            string alt = "<NcTextAttribut><AttributTyp>Text</AttributTyp><Text>Artikel:&lt;Leerzeichen&gt;</Text></NcTextAttribut>&!devide?&" +
                         "<NcTextAttribut><AttributTyp>Variable</AttributTyp><VariablenText>Artikel -&gt; Bezeichnung</VariablenText></NcTextAttribut>";
            // The text part must yield "Artikel:" plus a space, and the variable must yield the
            // description Wanderhose.
            Assert.Equal("Artikel: Wanderhose", Text(alt, new NcToArtikel { Bezeichnung = "Wanderhose" }));
        }
    }
}

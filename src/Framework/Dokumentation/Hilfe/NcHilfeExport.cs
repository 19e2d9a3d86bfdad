/*
 * Numbers a page's help buttons and exports the page for documentation. HilfeseiteVorbereiten
 * collects every NcHelpButton whose parent is visible into mHilfeButtons, then numbers the buttons
 * in screen reading order. HilfeseiteExportieren writes a PNG of the page and an XML file into a
 * "hilfe" folder under the program directory; the XML lists each button's ID, number and help
 * text. HilfeseiteZuruecksetzen gives the buttons back their plain icon. Only the preparation step
 * fills the list, so exporting or resetting before it finds no buttons.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

using System.Xml;

using GalmeVio.Common.Enumerations;

using GalmeVio.Framework.General;
using GalmeVio.Framework.Filter.Export;
using GalmeVio.Framework.General.Helper;
using GalmeVio.Framework.General.Vorgaenge;
using WindowsFormsApplication20;
using System.IO;
using System.Text.RegularExpressions;


namespace GalmeVio.Framework.Dokumentation.Hilfe
{
    public class NcHilfeExport
    {
        /// <summary>
        /// The page whose controls are searched and captured as an image. It is exported only when
        /// it is an NcFilterItemEinstellung.
        /// </summary>
        private Control mHilfeseite;

        /// <summary>
        /// Filled by HilfebuttonsErmitteln. After HilfebuttonsUmbenennen, the list order matches
        /// the numbers shown on the buttons, and the XML export keeps that order.
        /// </summary>
        private List<NcHelpButton> mHilfeButtons;

        #region Konstruktor & Initialisierung

        public NcHilfeExport(Control pHilfeseite)
        {
            mHilfeseite = pHilfeseite;
            mHilfeButtons = new List<NcHelpButton>();
        }

        #endregion

        #region Methoden

        /// <summary>
        /// Collecting must come before numbering, since numbering sorts whatever the list holds at
        /// that moment.
        /// </summary>
        public void HilfeseiteVorbereiten()
        {
            mHilfeButtons.Clear();
            HilfebuttonsErmitteln(mHilfeseite.Controls);
            HilfebuttonsUmbenennen();
        }

        /// <summary>
        /// Searches the control tree depth first. A help button is taken only when its parent
        /// reports Visible, and Visible is false when any ancestor is hidden, so buttons on hidden
        /// tab pages or panels are skipped. The search never descends into a help button's own
        /// children.
        /// </summary>
        private void HilfebuttonsErmitteln(Control.ControlCollection pControls)
        {
            if (pControls == null || pControls.Count <= 0)
            {
                return;
            }
            foreach (Control control in pControls)
            {
                if (control is NcHelpButton && control.Parent.Visible)
                {
                    mHilfeButtons.Add(control as NcHelpButton);
                }
                else if (control.Controls != null && control.Controls.Count > 0)
                {
                    HilfebuttonsErmitteln(control.Controls);
                }
            }
        }

        public void HilfebuttonsUmbenennen()
        {
            // Sorts top to bottom, then left to right, so numbers follow reading order. For
            // example, buttons at (300,50), (100,50) and (10,120) get numbers 2, 1 and 3. Buttons
            // without a parent report (0,0) and therefore sort first.
            mHilfeButtons = mHilfeButtons.OrderBy(b => b.ScreenLocation.Y).ThenBy(b => b.ScreenLocation.X).ToList();
            // Numbering starts at 1. NummerierungSetzen has icons only for 1 to 20, so a button
            // numbered above 20 is left without a background image.
            int nummer = 1;
            foreach (var hilfeButton in mHilfeButtons)
            {
                hilfeButton.NummerierungSetzen(nummer);
                nummer++;
            }
        }

        public void HilfeseiteExportieren()
        {
            // Only an NcFilterItemEinstellung page with a Vorgang is exported. Any other page
            // returns without writing anything.
            if (!( mHilfeseite is NcFilterItemEinstellung))
            { return; }

            NcFilterItemEinstellung mEinstellung = mHilfeseite as NcFilterItemEinstellung;

            NiVorgang vorgang = mEinstellung.Vorgang;

            if( vorgang == null )
            { return; }

            string vorgangsArt = string.Empty;
            string titel = mEinstellung.Name;
            string modul = string.Empty;
            string transferArt = string.Empty;

            // The page's ToString text decides the module and transfer type, compared
            // case-insensitively. The "exportupdate" test runs before "export" because any text
            // containing the first also contains the second; for example, "Einstellung
            // ExportUpdate" yields ExportUpdate. After the four keywords, export interface and
            // group names and descriptions are tried before the import ones. When nothing matches,
            // no files are written.
            if (TextEnthaelt(mEinstellung.ToString(), "exportupdate"))
            { modul = vorgang.ExportInterface.InterfaceName; transferArt = "ExportUpdate";}
            else if (TextEnthaelt(mEinstellung.ToString(), "export"))
            { modul = vorgang.ExportInterface.InterfaceName; transferArt = "Export"; }
            else if (TextEnthaelt(mEinstellung.ToString(), "importupdate"))
            { modul = vorgang.ImportInterface.InterfaceName; transferArt = "ImportUpdate"; }
            else if (TextEnthaelt(mEinstellung.ToString(), "import"))
            { modul = vorgang.ImportInterface.InterfaceName; transferArt = "Import"; }
            else if (vorgang.ExportInterface != null && TextEnthaelt(mEinstellung.ToString(), vorgang.ExportInterface.InterfaceName))
            { modul = vorgang.ExportInterface.InterfaceName; transferArt = "Export"; }
            else if (vorgang.ExportInterface != null && TextEnthaelt(mEinstellung.ToString(), vorgang.ExportInterface.InterfaceBezeichnung))
            { modul = vorgang.ExportInterface.InterfaceName; transferArt = "Export"; }
            else if (vorgang.ExportInterface != null && vorgang.ExportInterfaceItemGroup != null && TextEnthaelt(mEinstellung.ToString(), vorgang.ExportInterfaceItemGroup.InterfaceItemGroupName))
            { modul = vorgang.ExportInterface.InterfaceName; transferArt = "Export"; }
            else if (vorgang.ExportInterface != null && vorgang.ExportInterfaceItemGroup != null && TextEnthaelt(mEinstellung.ToString(), vorgang.ExportInterfaceItemGroup.InterfaceItemGroupBezeichnung))
            { modul = vorgang.ExportInterface.InterfaceName; transferArt = "Export"; }
            else if (TextEnthaelt(mEinstellung.ToString(), vorgang.ImportInterface.InterfaceName))
            { modul = vorgang.ImportInterface.InterfaceName; transferArt = "Import"; }
            else if (TextEnthaelt(mEinstellung.ToString(), vorgang.ImportInterface.InterfaceBezeichnung))
            { modul = vorgang.ImportInterface.InterfaceName; transferArt = "Import"; }
            else if (TextEnthaelt(mEinstellung.ToString(), vorgang.ImportInterfaceItemGroup.InterfaceItemGroupName))
            { modul = vorgang.ImportInterface.InterfaceName; transferArt = "Import"; }
            else if (TextEnthaelt(mEinstellung.ToString(), vorgang.ImportInterfaceItemGroup.InterfaceItemGroupBezeichnung))
            { modul = vorgang.ImportInterface.InterfaceName; transferArt = "Import"; }
            else
            {
                return;
            }

            // Maps the process type to a display word. Types not listed leave vorgangsArt empty,
            // which then appears as an empty segment in the file name, such as
            // "Modul__Export_Titel".
            switch (vorgang.VorgangsArt)
            {
                case NeVorgangsArten.Artikel_Einlesen:
                case NeVorgangsArten.Artikel_Auslesen:
                    vorgangsArt = "Artikel"; break;
                case NeVorgangsArten.Bestellung_Import:
                case NeVorgangsArten.Bestellung_Export:
                    vorgangsArt = "Bestellungen"; break;
                case NeVorgangsArten.Kunde_Import:
                case NeVorgangsArten.Kunde_Export:
                    vorgangsArt = "Kunden"; break;
                case NeVorgangsArten.Bestand_Import:
                case NeVorgangsArten.Bestand_Export:
                    vorgangsArt = "Bestände"; break;
                case NeVorgangsArten.Buchung_Import:
                    vorgangsArt = "Buchungen"; break;
            }

            // Adds the Update suffix when the process type's enum name contains "Update" and the
            // keyword match did not already supply it. For example, Export becomes ExportUpdate.
            if (vorgang.VorgangsArt.ToString().Contains("Update") && !(transferArt.Contains("Update")))
            { transferArt = string.Format("{0}Update", transferArt); }

            // With no import side set, the export side decides between step 1 (group without item)
            // and step 2 (group and item). Both vorgangsArt and transferArt are overwritten, which
            // also changes the file name.
            if (vorgang.ImportInterface == null && vorgang.ImportInterfaceItem == null && vorgang.ImportInterfaceItemGroup == null)
            {
                if (vorgang.ExportInterface != null && vorgang.ExportInterfaceItemGroup != null && vorgang.ExportInterfaceItem == null)
                {
                    vorgangsArt = "Schritt 1"; transferArt = "Schritt 1";
                }
                else if (vorgang.ExportInterface != null && vorgang.ExportInterfaceItemGroup != null && vorgang.ExportInterfaceItem != null)
                {
                    vorgangsArt = "Schritt 2"; transferArt = "Schritt 2";
                }
            }

            XmlDocument mXmlDocument = new XmlDocument();
            XmlDeclaration xmldeclaration = mXmlDocument.CreateXmlDeclaration("1.0", "utf-8", null);
            // The declaration is inserted ahead of the root, so the saved file starts with a utf-8
            // XML declaration.
            mXmlDocument.InsertBefore(xmldeclaration, mXmlDocument.DocumentElement);

            XmlElement mHilfeseiteElement = mXmlDocument.CreateElement("Hilfeseite");
            mXmlDocument.AppendChild(mHilfeseiteElement);

            NcXMLHelper.XmlNodeErzeugen("Modul", modul, mXmlDocument, mHilfeseiteElement);
            NcXMLHelper.XmlNodeErzeugen("VorgangsArt", vorgangsArt, mXmlDocument, mHilfeseiteElement);
            NcXMLHelper.XmlNodeErzeugen("TransferArt", transferArt, mXmlDocument, mHilfeseiteElement);
            NcXMLHelper.XmlNodeErzeugen("Titel", titel, mXmlDocument, mHilfeseiteElement);

            // Adds one HilfeButton entry per collected button, in list order. Nummer values
            // therefore ascend when preparation ran first.
            XmlNode mHilfeButtonsListe = NcXMLHelper.XmlNodeErzeugen("HilfeButtons", mXmlDocument, mHilfeseiteElement);
            foreach(var hilfeButton in mHilfeButtons)
            {
                XmlNode mHilfeButtonElement = NcXMLHelper.XmlNodeErzeugen("HilfeButton", mXmlDocument, mHilfeButtonsListe);
                NcXMLHelper.XmlNodeErzeugen("ID", hilfeButton.OnlineHelpID, mXmlDocument, mHilfeButtonElement);
                NcXMLHelper.XmlNodeErzeugen("Nummer", hilfeButton.Nummer.ToString(), mXmlDocument, mHilfeButtonElement);
                NcXMLHelper.XmlNodeErzeugen("HilfeTextAlt", hilfeButton.HilfeTextErmitteln(), mXmlDocument, mHilfeButtonElement);
            }

            Image mImage = NcBilderHelper.ControlToImage(mHilfeseite);

            // The PNG and the XML share one base name built from module, process type, transfer
            // type and title, for example "Shop_Artikel_Export_Einstellungen". A later export with
            // the same four values overwrites both files.
            string mImageName = string.Format("{0}_{1}_{2}_{3}", modul, vorgangsArt, transferArt, titel);
            // Removes the characters Windows forbids in file names, so "A/B:C" becomes "ABC". Two
            // titles that differ only in those characters therefore produce the same file name.
            mImageName = AdjustPath(mImageName);

            string Verzeichnis = Path.Combine(NcEnvironment.ProgrammVerzeichnis, "hilfe");
            string mImageSavePath = Path.Combine(Verzeichnis, string.Format("{0}.png", mImageName));
            string mXmlSavePath = Path.Combine(Verzeichnis, string.Format("{0}.xml", mImageName));
            // The folder is created on the first export so that both Save calls have a place to
            // write.
            try
            {
                if (!Directory.Exists(Verzeichnis)) { Directory.CreateDirectory(Verzeichnis); }
                mImage.Save(mImageSavePath);
            }
            finally
            {
                mImage.Dispose();
            }
            mXmlDocument.Save(mXmlSavePath);
        }

        /// <summary>
        /// Case-insensitive substring test. ToLower without arguments uses the current culture.
        /// </summary>
        private bool TextEnthaelt(string pText, string pSuchtext)
        {
            if (pText.ToLower().Contains(pSuchtext.ToLower()))
            { return true; }
            return false;
        }

        private string AdjustPath(string Input)
        {
            return Regex.Replace(Input, @"[\\/:*?""<>|]", string.Empty);
        }

        /// <summary>
        /// Each collected button gets its plain icon back and is hidden again if it has no help
        /// text. The list itself is kept.
        /// </summary>
        public void HilfeseiteZuruecksetzen()
        {
            foreach(var hilfeButton in mHilfeButtons)
            {
                hilfeButton.NummerierungEntfernen();
            }
        }
        #endregion
    }

}

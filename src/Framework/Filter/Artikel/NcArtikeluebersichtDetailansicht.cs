/*
 * Shows one article in a read-only panel. AuftragSetzen stores the article and the process, then
 * blanks every value label through ControlsZuruecksetzen. For a non-null article, ArtikelLaden
 * then fills the name, number, EAN, both price pairs, the tax line, the manufacturer data and the
 * first picture. The picture's path or URL is kept in a field that the link-label handler reads to
 * open it on click. Errors while filling are logged, not thrown, so the panel can end up partly
 * filled.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using GalmeVio.Common.Enumerations;
using GalmeVio.Common.TOs;
using GalmeVio.Framework.General;
using GalmeVio.Framework.General.Helper;
using GalmeVio.Framework.General.Vorgaenge;
using GalmeVio.Framework.GUI.Steuerelemente;

namespace GalmeVio.Framework.Filter.Artikel
{
	public class NcArtikeluebersichtDetailansicht : NcUserControl
	{
		/// <summary>
		/// Article currently shown. It is null after AuftragSetzen is called with null, and then
		/// every label stays blank.
		/// </summary>
		private NiToArtikel mArtikel;
		/// <summary>
		/// Used only as context for the debug log entry when filling fails.
		/// </summary>
		private NiVorgang mVorgang;
		/// <summary>
		/// Path or URL of the loaded picture. It is set only after pbBild.Load has succeeded, so it
		/// stays empty when no picture could be loaded.
		/// </summary>
		private string mBildPfad = string.Empty;
		private IContainer components;

		private NcLabel lbArtikelNr;
		private NcLabel lbArtikelNrText;
		private NcLabel lbEANText;
		private NcLabel lbEAN;
		private NcGroupBox gbxArtikeldaten;
		private NcLabel lbSPBruttoNettoText;
		private NcLabel lbSPBruttoNetto;
		private NcLabel lbVKText;
		private NcLabel lbVKBruttoNetto;
		private NcLabel lbMWSTText;
		private NcLabel lbMWST;
		private NcLabel lbHerstellerText;
		private NcLabel lbMPNText;
		private NcLabel lbHersteller;
		private NcLabel lbMPN;
		private NcGroupBox gbxBild;
		private NcPictureBox pbBild;
		private NcLabel lbBildNameText;
		private NcLinkLabel llbBildName;
		private NcLabel lbBezeichnung;

		public NcArtikeluebersichtDetailansicht()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Setzt den Artikel für diese Ansicht.
		/// </summary>
		public void AuftragSetzen(NiToArtikel pArtikel, NiVorgang pVorgang)
		{
			mArtikel = pArtikel;	
			mVorgang = pVorgang;

			// Artikeldaten in Controls füllen.
			ControlsZuruecksetzen();
			// The reset comes first so a previous article's values never stay visible, even when
			// the new article is null or filling stops halfway.
			if (pArtikel != null)
				ArtikelLaden();
		}

		private void ArtikelLaden()
		{
			// Any exception in the fill is caught below and logged, and the labels set before it
			// keep their values.
			try
			{
				// Artikelnr, EAN und Bezeichnung
				lbBezeichnung.Text	= NcTextHelper.TextlaengeBegrenzen(
					mArtikel.Bezeichnung, 70, true, true);
				lbArtikelNr.Text	= NcTextHelper.TextlaengeBegrenzen(
					mArtikel.ArtikelNr, 50, true, true);
				lbEAN.Text			= NcTextHelper.TextlaengeBegrenzen(
					mArtikel.EAN, 50 ,true, true);

				// Preise. Hier wird die Anzeige immer anhand der TO-Werte gemacht und
				// nicht mit Hilfe der vorberechneten Werte, da diese ungenauer sind.
				// Zumindest im Plausifenster sollen direkt die TO-Werte angezeigt werden.
				string vkString	= string.Empty;
				// Each half is formatted only when its Tk status is Valid, otherwise it shows as a
				// dash. For example, gross valid at 11.9 with net not valid gives "11.90 € / -",
				// using the current culture's decimal separator.
				if (mArtikel.Tk.Bruttopreis == NeToMemberStatus.Valid)
					vkString	= string.Format("{0:0.00} €", mArtikel.Bruttopreis);
				else
					vkString	= "-";
				if (mArtikel.Tk.Nettopreis == NeToMemberStatus.Valid)
					vkString	= string.Format("{0} / {1:0.00} €", vkString, mArtikel.Nettopreis);
				else
					vkString	= string.Format("{0} / -", vkString);
				lbVKBruttoNetto.Text = vkString;

				string spString		= string.Empty;
				// Special prices follow the same gross / net pattern as the sales price above.
				if (mArtikel.Tk.BruttoSonderpreis == NeToMemberStatus.Valid)
					spString		= string.Format("{0:0.00} €", mArtikel.BruttoSonderpreis);
				else
					spString		= "-";
				if (mArtikel.Tk.NettoSonderpreis == NeToMemberStatus.Valid)
					spString		= string.Format("{0} / {1:0.00} €", spString, mArtikel.NettoSonderpreis);
				else
					spString		= string.Format("{0} / -", spString);
				lbSPBruttoNetto.Text = spString;

				// Steuern: Netto/USt Betrag und Steuersatz
				if ((mArtikel.Tk.Bruttopreis == NeToMemberStatus.Valid &&
					mArtikel.Tk.Nettopreis == NeToMemberStatus.Valid) ||
					mArtikel.Tk.Steuersatz == NeToMemberStatus.Valid &&
					(mArtikel.Tk.Nettopreis == NeToMemberStatus.Valid || mArtikel.Tk.Bruttopreis == NeToMemberStatus.Valid))
				{
					// This block runs when both prices are valid, or when the rate and at least
					// one price are valid, because && binds before ||. Otherwise lbMWST keeps its
					// empty reset text.
					double lUStBetrag = 0;
					double lBetragBrutto = 0;
					double lBetragNetto = 0;
					NcWaehrungsHelper.BruttoNettoWerteBerechnen(mArtikel.Bruttopreis,
						mArtikel.Tk.Bruttopreis, mArtikel.Nettopreis, mArtikel.Tk.Nettopreis,
						mArtikel.Steuersatz, mArtikel.Tk.Steuersatz, 0, ref lBetragBrutto,
						ref lBetragNetto, ref lUStBetrag);

					string mwstString	= string.Empty;
					// The amount shown is gross minus net from the helper's results, not
					// lUStBetrag. If the helper yields 11.90 and 10.00, the label reads "1.90 €",
					// and " / 19.00 %" follows only if a rate of 19 is valid.
					mwstString			= string.Format("{0:0.00} €", lBetragBrutto-lBetragNetto);

					if (mArtikel.Tk.Steuersatz == NeToMemberStatus.Valid)
						mwstString		= string.Format("{0} / {1:0.00} %", mwstString, mArtikel.Steuersatz);
					else
						mwstString		= string.Format("{0} / -", mwstString);

					lbMWST.Text			= mwstString;
				}

				// Herstellerdaten
				if (mArtikel.Hersteller != null &&
					!string.IsNullOrEmpty(mArtikel.Hersteller.Bezeichnung))
				{
					// Name and MPN are filled only together, and only when a manufacturer with a
					// non-empty name exists; otherwise both stay blank.
					lbHersteller.Text	= NcTextHelper.TextlaengeBegrenzen(mArtikel.Hersteller.Bezeichnung, 30, true, true);
					lbMPN.Text			= NcTextHelper.TextlaengeBegrenzen(mArtikel.Hersteller.ArtikelNr, 30, true, true);
				}

				// Artikelbild
				try
				{
					// Only the first picture of the list is used. Its Pfad is preferred over its
					// URL, and a picture with neither leaves the picture area empty.
					var lBilder			= NcBilderHelper.BilderListeErmitteln(mArtikel);
					if (lBilder != null && lBilder.Count > 0)
					{
						NiToBild lBild	= lBilder[0];
						string lPfadUrl	= string.Empty;
						if (!string.IsNullOrEmpty(lBild.Pfad))
							lPfadUrl	= lBild.Pfad;
						else if (!string.IsNullOrEmpty(lBild.URL))
							lPfadUrl	= lBild.URL;

						if (!string.IsNullOrEmpty(lPfadUrl))
						{
							// Load runs before mBildPfad and the name are set, so a failed load
							// leaves both blank. The inner catch keeps such failures out of the
							// outer log.
							pbBild.Load(lPfadUrl);
							mBildPfad	= lPfadUrl;
							llbBildName.Text = NcTextHelper.TextlaengeBegrenzen(lBild.Name, 50,
								true, true);
						}
					}
				}
				catch
				{
					// Fehler beim Laden des Bildes werden ignoriert.
				}
			}
			catch (Exception e)
			{
				// Logged at debug level with the process as context, and the exception is not
				// rethrown.
				NcEnvironment.Log.Debug(mVorgang, e, false,
					"Fehler beim Befüllen der Artikelübersicht: {0}", e.Message);
			}
		}

		private void ControlsZuruecksetzen()
		{
			// Clears every value label, the picture and the stored path. The caption labels keep
			// their designer text.
			lbBezeichnung.Text		= string.Empty;
			lbArtikelNr.Text		= string.Empty;
			lbEAN.Text				= string.Empty;
			lbMWST.Text				= string.Empty;
			lbSPBruttoNetto.Text	= string.Empty;
			lbVKBruttoNetto.Text	= string.Empty;
			lbHersteller.Text		= string.Empty;
			lbMPN.Text				= string.Empty;
			pbBild.Image			= null;
			llbBildName.Text		= string.Empty;
			mBildPfad				= string.Empty;
		}

		private void llbBildName_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Opens the stored path or URL with the program associated with it, since
			// Process.Start with a single string uses the shell.
			Process.Start(mBildPfad);
		}


		#region Komponenten Designer generierter Code

		/// <summary>
		/// Verwendete Ressourcen bereinigen.
		/// </summary>
		/// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
		protected override void Dispose(bool disposing)
		{
			// Disposes the designer container and, with it, the components created on it.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.components			= new System.ComponentModel.Container();
			this.gbxBild			= new GalmeVio.Framework.GUI.Steuerelemente.NcGroupBox(this.components);
			this.llbBildName		= new GalmeVio.Framework.GUI.Steuerelemente.NcLinkLabel(this.components);
			this.lbBildNameText		= new GalmeVio.Framework.GUI.Steuerelemente.NcLabel(this.components);
			this.pbBild				= new GalmeVio.Framework.GUI.Steuerelemente.NcPictureBox(this.components);
			this.gbxArtikeldaten	= new GalmeVio.Framework.GUI.Steuerelemente.NcGroupBox(this.components);
			this.lbBezeichnung		= new GalmeVio.Framework.GUI.Steuerelemente.NcLabel(this.components);
			this.lbHerstellerText	= new GalmeVio.Framework.GUI.Steuerelemente.NcLabel(this.components);
			this.lbMPNText			= new GalmeVio.Framework.GUI.Steuerelemente.NcLabel(this.components);
			this.lbHersteller		= new GalmeVio.Framework.GUI.Steuerelemente.NcLabel(this.components);
			this.lbMPN				= new GalmeVio.Framework.GUI.Steuerelemente.NcLabel(this.components);
			this.lbMWSTText			= new GalmeVio.Framework.GUI.Steuerelemente.NcLabel(this.components);
			this.lbMWST				= new GalmeVio.Framework.GUI.Steuerelemente.NcLabel(this.components);
			this.lbSPBruttoNettoText	= new GalmeVio.Framework.GUI.Steuerelemente.NcLabel(this.components);
			this.lbSPBruttoNetto	= new GalmeVio.Framework.GUI.Steuerelemente.NcLabel(this.components);
			this.lbVKText			= new GalmeVio.Framework.GUI.Steuerelemente.NcLabel(this.components);
			this.lbVKBruttoNetto	= new GalmeVio.Framework.GUI.Steuerelemente.NcLabel(this.components);
			this.lbArtikelNrText	= new GalmeVio.Framework.GUI.Steuerelemente.NcLabel(this.components);
			this.lbEANText			= new GalmeVio.Framework.GUI.Steuerelemente.NcLabel(this.components);
			this.lbArtikelNr		= new GalmeVio.Framework.GUI.Steuerelemente.NcLabel(this.components);
			this.lbEAN				= new GalmeVio.Framework.GUI.Steuerelemente.NcLabel(this.components);
			this.gbxBild.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pbBild)).BeginInit();
			this.gbxArtikeldaten.SuspendLayout();
			this.SuspendLayout();
			// 
			// gbxBild
			// 
			this.gbxBild.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
			this.gbxBild.BackgroundImageLayout	= System.Windows.Forms.ImageLayout.Zoom;
			this.gbxBild.Controls.Add(this.llbBildName);
			this.gbxBild.Controls.Add(this.lbBildNameText);
			this.gbxBild.Controls.Add(this.pbBild);
			this.gbxBild.EmbeddedHelpIDs		= null;
			this.gbxBild.Font					= new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gbxBild.HelpID					= null;
			this.gbxBild.Location				= new System.Drawing.Point(343, 10);
			this.gbxBild.Name					= "gbxBild";
			this.gbxBild.Size					= new System.Drawing.Size(270, 147);
			this.gbxBild.TabIndex				= 20;
			this.gbxBild.TabStop				= false;
			this.gbxBild.Text					= "Bild";
			// 
			// llbBildName
			// 
			this.llbBildName.AutoSize			= true;
			this.llbBildName.EmbeddedHelpIDs	= null;
			this.llbBildName.Font				= new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.llbBildName.HelpID				= null;
			this.llbBildName.Location			= new System.Drawing.Point(47, 128);
			this.llbBildName.Name				= "llbBildName";
			this.llbBildName.Size				= new System.Drawing.Size(50, 13);
			this.llbBildName.TabIndex			= 31;
			this.llbBildName.TabStop			= true;
			this.llbBildName.Text				= "Bildname";
			this.llbBildName.LinkClicked		+= new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llbBildName_LinkClicked);
			// 
			// lbBildNameText
			// 
			this.lbBildNameText.AutoSize		= true;
			this.lbBildNameText.EmbeddedHelpIDs	= null;
			this.lbBildNameText.Font			= new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbBildNameText.HelpID			= null;
			this.lbBildNameText.Location		= new System.Drawing.Point(3, 128);
			this.lbBildNameText.Name			= "lbBildNameText";
			this.lbBildNameText.Size			= new System.Drawing.Size(38, 13);
			this.lbBildNameText.TabIndex		= 30;
			this.lbBildNameText.Text			= "Name:";
			// 
			// pbBild
			// 
			this.pbBild.Anchor					= ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.pbBild.EmbeddedHelpIDs			= null;
			this.pbBild.HelpID					= null;
			this.pbBild.Location				= new System.Drawing.Point(6, 15);
			this.pbBild.Name					= "pbBild";
			this.pbBild.Size					= new System.Drawing.Size(258, 110);
			this.pbBild.SizeMode				= System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pbBild.TabIndex				= 0;
			this.pbBild.TabStop					= false;
			// 
			// gbxArtikeldaten
			// 
			this.gbxArtikeldaten.Controls.Add(this.lbBezeichnung);
			this.gbxArtikeldaten.Controls.Add(this.lbHerstellerText);
			this.gbxArtikeldaten.Controls.Add(this.lbMPNText);
			this.gbxArtikeldaten.Controls.Add(this.lbHersteller);
			this.gbxArtikeldaten.Controls.Add(this.lbMPN);
			this.gbxArtikeldaten.Controls.Add(this.lbMWSTText);
			this.gbxArtikeldaten.Controls.Add(this.lbMWST);
			this.gbxArtikeldaten.Controls.Add(this.lbSPBruttoNettoText);
			this.gbxArtikeldaten.Controls.Add(this.lbSPBruttoNetto);
			this.gbxArtikeldaten.Controls.Add(this.lbVKText);
			this.gbxArtikeldaten.Controls.Add(this.lbVKBruttoNetto);
			this.gbxArtikeldaten.Controls.Add(this.lbArtikelNrText);
			this.gbxArtikeldaten.Controls.Add(this.lbEANText);
			this.gbxArtikeldaten.Controls.Add(this.lbArtikelNr);
			this.gbxArtikeldaten.Controls.Add(this.lbEAN);
			this.gbxArtikeldaten.EmbeddedHelpIDs	= null;
			this.gbxArtikeldaten.Font				= new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gbxArtikeldaten.HelpID				= null;
			this.gbxArtikeldaten.Location			= new System.Drawing.Point(3, 10);
			this.gbxArtikeldaten.Name				= "gbxArtikeldaten";
			this.gbxArtikeldaten.Size				= new System.Drawing.Size(334, 148);
			this.gbxArtikeldaten.TabIndex			= 19;
			this.gbxArtikeldaten.TabStop			= false;
			this.gbxArtikeldaten.Text				= "Artikeldaten";
			// 
			// lbBezeichnung
			// 
			this.lbBezeichnung.AutoSize			= true;
			this.lbBezeichnung.EmbeddedHelpIDs	= null;
			this.lbBezeichnung.Font				= new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbBezeichnung.HelpID			= null;
			this.lbBezeichnung.Location			= new System.Drawing.Point(6, 18);
			this.lbBezeichnung.Name				= "lbBezeichnung";
			this.lbBezeichnung.Size				= new System.Drawing.Size(80, 13);
			this.lbBezeichnung.TabIndex			= 31;
			this.lbBezeichnung.Text				= "Bezeichnung";
			// 
			// lbHerstellerText
			// 
			this.lbHerstellerText.AutoSize		= true;
			this.lbHerstellerText.EmbeddedHelpIDs	= null;
			this.lbHerstellerText.Font			= new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbHerstellerText.HelpID		= null;
			this.lbHerstellerText.Location		= new System.Drawing.Point(6, 112);
			this.lbHerstellerText.Name			= "lbHerstellerText";
			this.lbHerstellerText.Size			= new System.Drawing.Size(54, 13);
			this.lbHerstellerText.TabIndex		= 28;
			this.lbHerstellerText.Text			= "Hersteller:";
			// 
			// lbMPNText
			// 
			this.lbMPNText.AutoSize				= true;
			this.lbMPNText.EmbeddedHelpIDs		= null;
			this.lbMPNText.Font					= new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbMPNText.HelpID				= null;
			this.lbMPNText.Location				= new System.Drawing.Point(6, 128);
			this.lbMPNText.Name					= "lbMPNText";
			this.lbMPNText.Size					= new System.Drawing.Size(34, 13);
			this.lbMPNText.TabIndex				= 30;
			this.lbMPNText.Text					= "MPN:";
			// 
			// lbHersteller
			// 
			this.lbHersteller.AutoSize			= true;
			this.lbHersteller.EmbeddedHelpIDs	= null;
			this.lbHersteller.Font				= new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbHersteller.HelpID			= null;
			this.lbHersteller.Location			= new System.Drawing.Point(146, 112);
			this.lbHersteller.Name				= "lbHersteller";
			this.lbHersteller.Size				= new System.Drawing.Size(51, 13);
			this.lbHersteller.TabIndex			= 27;
			this.lbHersteller.Text				= "Hersteller";
			// 
			// lbMPN
			// 
			this.lbMPN.AutoSize					= true;
			this.lbMPN.EmbeddedHelpIDs			= null;
			this.lbMPN.Font						= new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbMPN.HelpID					= null;
			this.lbMPN.Location					= new System.Drawing.Point(146, 128);
			this.lbMPN.Name						= "lbMPN";
			this.lbMPN.Size						= new System.Drawing.Size(31, 13);
			this.lbMPN.TabIndex					= 29;
			this.lbMPN.Text						= "MPN";
			// 
			// lbMWSTText
			// 
			this.lbMWSTText.AutoSize			= true;
			this.lbMWSTText.EmbeddedHelpIDs		= null;
			this.lbMWSTText.Font				= new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbMWSTText.HelpID				= null;
			this.lbMWSTText.Location			= new System.Drawing.Point(6, 97);
			this.lbMWSTText.Name				= "lbMWSTText";
			this.lbMWSTText.Size				= new System.Drawing.Size(95, 13);
			this.lbMWSTText.TabIndex			= 26;
			this.lbMWSTText.Text				= "MwSt./Steuersatz:";
			// 
			// lbMWST
			// 
			this.lbMWST.AutoSize				= true;
			this.lbMWST.EmbeddedHelpIDs			= null;
			this.lbMWST.Font					= new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbMWST.HelpID					= null;
			this.lbMWST.Location				= new System.Drawing.Point(146, 97);
			this.lbMWST.Name					= "lbMWST";
			this.lbMWST.Size					= new System.Drawing.Size(89, 13);
			this.lbMWST.TabIndex				= 25;
			this.lbMWST.Text						= "MwSt/Steuersatz";
			// 
			// lbSPBruttoNettoText
			// 
			this.lbSPBruttoNettoText.AutoSize	= true;
			this.lbSPBruttoNettoText.EmbeddedHelpIDs	= null;
			this.lbSPBruttoNettoText.Font		= new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbSPBruttoNettoText.HelpID		= null;
			this.lbSPBruttoNettoText.Location	= new System.Drawing.Point(6, 81);
			this.lbSPBruttoNettoText.Name		= "lbSPBruttoNettoText";
			this.lbSPBruttoNettoText.Size		= new System.Drawing.Size(134, 13);
			this.lbSPBruttoNettoText.TabIndex	= 22;
			this.lbSPBruttoNettoText.Text		= "Sonderpreis (Brutto/Netto):";
			// 
			// lbSPBruttoNetto
			// 
			this.lbSPBruttoNetto.AutoSize		= true;
			this.lbSPBruttoNetto.EmbeddedHelpIDs	= null;
			this.lbSPBruttoNetto.Font			= new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbSPBruttoNetto.HelpID			= null;
			this.lbSPBruttoNetto.Location		= new System.Drawing.Point(146, 81);
			this.lbSPBruttoNetto.Name			= "lbSPBruttoNetto";
			this.lbSPBruttoNetto.Size			= new System.Drawing.Size(125, 13);
			this.lbSPBruttoNetto.TabIndex		= 21;
			this.lbSPBruttoNetto.Text			= "Sonderpreis Brutto/Netto";
			// 
			// lbVKText
			// 
			this.lbVKText.AutoSize				= true;
			this.lbVKText.EmbeddedHelpIDs		= null;
			this.lbVKText.Font					= new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbVKText.HelpID				= null;
			this.lbVKText.Location				= new System.Drawing.Point(6, 65);
			this.lbVKText.Name					= "lbVKText";
			this.lbVKText.Size					= new System.Drawing.Size(118, 13);
			this.lbVKText.TabIndex				= 20;
			this.lbVKText.Text					= "VK-Preis (Brutto/Netto):";
			// 
			// lbVKBruttoNetto
			// 
			this.lbVKBruttoNetto.AutoSize		= true;
			this.lbVKBruttoNetto.EmbeddedHelpIDs	= null;
			this.lbVKBruttoNetto.Font			= new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbVKBruttoNetto.HelpID			= null;
			this.lbVKBruttoNetto.Location		= new System.Drawing.Point(146, 65);
			this.lbVKBruttoNetto.Name			= "lbVKBruttoNetto";
			this.lbVKBruttoNetto.Size			= new System.Drawing.Size(109, 13);
			this.lbVKBruttoNetto.TabIndex		= 19;
			this.lbVKBruttoNetto.Text			= "VK-Preis Brutto/Netto";
			// 
			// lbArtikelNrText
			// 
			this.lbArtikelNrText.AutoSize		= true;
			this.lbArtikelNrText.EmbeddedHelpIDs	= null;
			this.lbArtikelNrText.Font			= new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbArtikelNrText.HelpID			= null;
			this.lbArtikelNrText.Location		= new System.Drawing.Point(6, 34);
			this.lbArtikelNrText.Name			= "lbArtikelNrText";
			this.lbArtikelNrText.Size			= new System.Drawing.Size(56, 13);
			this.lbArtikelNrText.TabIndex		= 16;
			this.lbArtikelNrText.Text			= "Artikel-Nr.:";
			// 
			// lbEANText
			// 
			this.lbEANText.AutoSize				= true;
			this.lbEANText.EmbeddedHelpIDs		= null;
			this.lbEANText.Font					= new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbEANText.HelpID				= null;
			this.lbEANText.Location				= new System.Drawing.Point(6, 50);
			this.lbEANText.Name					= "lbEANText";
			this.lbEANText.Size					= new System.Drawing.Size(32, 13);
			this.lbEANText.TabIndex				= 18;
			this.lbEANText.Text					= "EAN:";
			// 
			// lbArtikelNr
			// 
			this.lbArtikelNr.AutoSize			= true;
			this.lbArtikelNr.EmbeddedHelpIDs	= null;
			this.lbArtikelNr.Font				= new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbArtikelNr.HelpID				= null;
			this.lbArtikelNr.Location			= new System.Drawing.Point(146, 34);
			this.lbArtikelNr.Name				= "lbArtikelNr";
			this.lbArtikelNr.Size				= new System.Drawing.Size(47, 13);
			this.lbArtikelNr.TabIndex			= 15;
			this.lbArtikelNr.Text				= "ArtikelNr";
			// 
			// lbEAN
			// 
			this.lbEAN.AutoSize					= true;
			this.lbEAN.EmbeddedHelpIDs			= null;
			this.lbEAN.Font						= new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbEAN.HelpID					= null;
			this.lbEAN.Location					= new System.Drawing.Point(146, 50);
			this.lbEAN.Name						= "lbEAN";
			this.lbEAN.Size						= new System.Drawing.Size(29, 13);
			this.lbEAN.TabIndex					= 17;
			this.lbEAN.Text						= "EAN";
			// 
			// NcArtikeluebersichtDetailansicht
			// 
			this.AutoScaleDimensions			= new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode					= System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.gbxBild);
			this.Controls.Add(this.gbxArtikeldaten);
			this.Name							= "NcArtikeluebersichtDetailansicht";
			this.Size							= new System.Drawing.Size(715, 158);
			this.gbxBild.ResumeLayout(false);
			this.gbxBild.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pbBild)).EndInit();
			this.gbxArtikeldaten.ResumeLayout(false);
			this.gbxArtikeldaten.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion
	}
}

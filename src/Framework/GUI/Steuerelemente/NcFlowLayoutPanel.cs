/*
 * Extends the flow layout panel with a stored tooltip, an optional rights check and context help,
 * all applied once in OnCreateControl at run time. The rights check runs only when RechteAktiviert
 * is true. Because this is a container, hiding or disabling it through the check also hides or
 * disables every control laid out inside it. Tooltip values are read once at creation, so later
 * changes to them are not shown.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using GalmeVio.Common.Framework;
using GalmeVio.Framework.General;

namespace GalmeVio.Framework.GUI.Steuerelemente
{

	public class NcFlowLayoutPanel : System.Windows.Forms.FlowLayoutPanel, NiRechteVerwaltedControl, NiToolTipControl, NiControl, NiHelpControl
	{
		#region Enum

		/// <summary>
		/// Expected return values of PruefeRecht. A value outside these three leaves the panel's
		/// state untouched.
		/// </summary>
		private enum NeRechteStatusEnum
		{
			aktiv = 0x0A,
			inaktiv = 0x14,
			disabled = 0x1E
		}

		#endregion

		#region Felder

		protected ToolTip mToolTip = new System.Windows.Forms.ToolTip();
		private string mRechteVerwaltung = string.Empty;
		private string mToolTipTitle = "";
		private string mToolTipText = "";
		/// <summary>
		/// While this is false, RechteVerwaltung is never evaluated.
		/// </summary>
		private bool mRechteAktiviert = false;

		#endregion

		#region Eigenschaften

		[Category("GalmeVio"), DefaultValue(""), Description("Legt den Titel für den ToolTip fest."), Browsable(true)]
		public string ToolTipTitle {
			get { return mToolTipTitle; }
			set { mToolTipTitle = value; }
		}

		[Category("GalmeVio"), DefaultValue(""), Description("Legt den Text für den ToolTip fest."), Browsable(true)]
		public string ToolTipText {
			get { return mToolTipText; }
			set { mToolTipText = value; }
		}

		[Category("GalmeVio"), DefaultValue(""), Description("Legt die Rechte für das Steuerelement fest."), Browsable(true)]
		public string RechteVerwaltung {
			get { return mRechteVerwaltung; }
			set { mRechteVerwaltung = value; }
		}

		[Category("GalmeVio"), DefaultValue(false), Description("Legt fest, ob die Rechte aktiviert sind."), Browsable(true)]
		public bool RechteAktiviert {
			get { return mRechteAktiviert; }
			set { mRechteAktiviert = value; }
		}

		[Category("GalmeVio"), Description("Legt die ID fest unter der die Hilfe gesucht wird."), Browsable(true)]
		public string HelpID { get; set; }

		[Category("GalmeVio"), Description("Legt die IDs fest unter denen die Embedded-Hilfe gesucht wird."), Browsable(true)]
		public string[] EmbeddedHelpIDs { get; set; }

		#endregion

		#region Konstruktoren

		public NcFlowLayoutPanel() : base() { }

		/// <summary>
		/// Konstruktor
		/// </summary>
		/// <param name="container">Container des Controllers<see cref="System.ComponentModel.IContainer"/></param>
		public NcFlowLayoutPanel(System.ComponentModel.IContainer container)
			: this()
		{
			container.Add(this);
		}

		#endregion

		#region Funktionen

		protected override void OnCreateControl()
		{
			base.OnCreateControl();

			// In the designer, the tooltip, rights and help setup are all left out.
			if (DesignMode)
				return;

			//-- Tooltip Verwaltung
			mToolTip.ToolTipTitle = mToolTipTitle;
			mToolTip.SetToolTip(this, mToolTipText);

			//-- Rechteverwaltung
			if (mRechteAktiviert) {
				NeRechteStatusEnum lNeRechteStatus = NeRechteStatusEnum.aktiv;
				// Builds the key "<form full type name>-><panel name>", for example
				// "X.Form1->flpButtons". The panel must be on a form when it is created, or
				// FindForm yields nothing to dereference.
				string lRechtePruefenMit = string.Format("{0}->{1}", FindForm().GetType().FullName.ToString(), Name.ToString());
				lNeRechteStatus = (NeRechteStatusEnum)NcEnvironment.Rechteverwaltung.PruefeRecht(mRechteVerwaltung, lRechtePruefenMit);

				if (lNeRechteStatus == NeRechteStatusEnum.aktiv) {
					Visible = true;
				}
				// Disabling the panel also makes all of its children unusable, while leaving them
				// visible.
				if (lNeRechteStatus == NeRechteStatusEnum.disabled)
					Enabled = false;

				if (lNeRechteStatus == NeRechteStatusEnum.inaktiv) {
					Visible = false;
				}
			}

			// The help handler is attached whether or not rights are enabled.
			this.HelpRequested += NcEnvironment.Hilfe.HilfeEventHandler;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				mToolTip.Dispose();
			base.Dispose(disposing);
		}

		#endregion

	}

}

/*
 * Extends the group box with a stored tooltip, an optional rights check and context help, all
 * applied in OnCreateControl once the control is created at run time. The check runs only when
 * RechteAktiviert is set. A hidden or disabled group box takes all the controls it contains with
 * it. The title and text of the tooltip are copied into the ToolTip only at creation.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using GalmeVio.Common.Framework;
using GalmeVio.Framework.General;

namespace GalmeVio.Framework.GUI.Steuerelemente
{

	public class NcGroupBox : System.Windows.Forms.GroupBox, NiRechteVerwaltedControl, NiToolTipControl, NiControl, NiHelpControl
	{
		#region Enum

		/// <summary>
		/// Codes expected from PruefeRecht. Any other returned number leaves Visible and Enabled as
		/// they were set.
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
		/// The default false means the rights string is ignored unless this is turned on.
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

		public NcGroupBox() : base() { }

		/// <summary>
		/// Konstruktor
		/// </summary>
		/// <param name="container">Container des Controllers<see cref="System.ComponentModel.IContainer"/></param>
		public NcGroupBox(System.ComponentModel.IContainer container)
			: this()
		{
			container.Add(this);
		}

		#endregion

		#region Funktionen

		protected override void OnCreateControl()
		{
			base.OnCreateControl();

			// Design-time instances skip all of the setup below.
			if (DesignMode)
				return;

			//-- Tooltip Verwaltung
			mToolTip.ToolTipTitle = mToolTipTitle;
			mToolTip.SetToolTip(this, mToolTipText);

			//-- Rechteverwaltung
			if (mRechteAktiviert) {
				NeRechteStatusEnum lNeRechteStatus = NeRechteStatusEnum.aktiv;
				// The key has the form "<form full type name>-><group box name>", for example
				// "X.Form1->grpAdresse". The box has to be placed on a form by the time it is
				// created.
				string lRechtePruefenMit = string.Format("{0}->{1}", FindForm().GetType().FullName.ToString(), Name.ToString());
				lNeRechteStatus = (NeRechteStatusEnum)NcEnvironment.Rechteverwaltung.PruefeRecht(mRechteVerwaltung, lRechtePruefenMit);

				if (lNeRechteStatus == NeRechteStatusEnum.aktiv) {
					Visible = true;
				}
				// Disabled keeps the box and its contents visible but makes them inactive.
				if (lNeRechteStatus == NeRechteStatusEnum.disabled)
					Enabled = false;

				if (lNeRechteStatus == NeRechteStatusEnum.inaktiv) {
					Visible = false;
				}
			}

			// Help is wired up regardless of the rights setting.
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

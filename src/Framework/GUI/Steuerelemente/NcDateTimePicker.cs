/*
 * Extends the Windows Forms date picker with a stored tooltip, an optional rights check and
 * context help, all applied in OnCreateControl at run time. The rights check only runs when
 * RechteAktiviert is true; otherwise the picker keeps the visibility and enabled state set in the
 * designer. Selbsthaltend is only stored and returned here, for code that reads it through the
 * control interfaces. The tooltip setters just store values, so the tip shows what was set before
 * creation.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using GalmeVio.Common.Framework;
using GalmeVio.Framework.General;

namespace GalmeVio.Framework.GUI.Steuerelemente
{

	public class NcDateTimePicker : System.Windows.Forms.DateTimePicker, NiRechteVerwaltedControl, NiToolTipControl, NiSelbsthaltendControl, NiControl, NiHelpControl
	{
		#region Enum

		/// <summary>
		/// Codes PruefeRecht must return for the cast below to hit a branch. Any other value
		/// changes neither Visible nor Enabled.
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
		private bool mSelbsthaltend = false;
		/// <summary>
		/// False by default, so a picker dropped on a form ignores RechteVerwaltung until this is
		/// switched on.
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

		[Category("GalmeVio"), DefaultValue(false), Description("Legt fest, ob ein Steuerelement 'Selbsthaltend' ist oder nicht."), Browsable(true)]
		public bool Selbsthaltend {
			get { return mSelbsthaltend; }
			set { mSelbsthaltend = value; }
		}

		[Category("GalmeVio"), Description("Legt die ID fest unter der die Hilfe gesucht wird."), Browsable(true)]
		public string HelpID { get; set; }

		[Category("GalmeVio"), Description("Legt die IDs fest unter denen die Embedded-Hilfe gesucht wird."), Browsable(true)]
		public string[] EmbeddedHelpIDs { get; set; }

		#endregion

		#region Konstruktoren

		public NcDateTimePicker() : base() { }

		/// <summary>
		/// Konstruktor
		/// </summary>
		/// <param name="container">Container des Controllers<see cref="System.ComponentModel.IContainer"/></param>
		public NcDateTimePicker(System.ComponentModel.IContainer container)
			: this()
		{
			container.Add(this);
		}

		#endregion

		#region Funktionen

		protected override void OnCreateControl()
		{
			base.OnCreateControl();

			// At design time nothing below runs, so the designer never queries rights or attaches
			// help.
			if (DesignMode)
				return;

			//-- Tooltip Verwaltung
			mToolTip.ToolTipTitle = mToolTipTitle;
			mToolTip.SetToolTip(this, mToolTipText);

			//-- Rechteverwaltung
			if (mRechteAktiviert) {
				NeRechteStatusEnum lNeRechteStatus = NeRechteStatusEnum.aktiv;
				// The key is "<form full type name>-><control name>", e.g. "X.Form1->dtpVon".
				// FindForm must return a form, so the picker has to be placed on one before it is
				// created.
				string lRechtePruefenMit = string.Format("{0}->{1}", FindForm().GetType().FullName.ToString(), Name.ToString());
				lNeRechteStatus = (NeRechteStatusEnum)NcEnvironment.Rechteverwaltung.PruefeRecht(mRechteVerwaltung, lRechtePruefenMit);

				if (lNeRechteStatus == NeRechteStatusEnum.aktiv) {
					Visible = true;
				}
				// The picker stays visible but cannot be edited.
				if (lNeRechteStatus == NeRechteStatusEnum.disabled)
					Enabled = false;

				if (lNeRechteStatus == NeRechteStatusEnum.inaktiv) {
					Visible = false;
				}
			}

			this.HelpRequested += NcEnvironment.Hilfe.HilfeEventHandler;
		}

		/// <summary>
		/// Only forwards to the base class; the override adds no behaviour.
		/// </summary>
		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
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

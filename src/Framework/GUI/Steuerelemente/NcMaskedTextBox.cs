/*
 * A masked text box with the same designer-set tooltip, permission and help behaviour as the other
 * controls here, plus a stored Selbsthaltend flag. Once the control is created at run time,
 * OnCreateControl sets the tooltip. If RechteAktiviert is on, it looks up a status for the form
 * and control name and applies it to Visible or Enabled. Then it registers the box with the help
 * service and routes HelpRequested there.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using GalmeVio.Framework.General;
using GalmeVio.Common.Framework;

namespace GalmeVio.Framework.GUI.Steuerelemente
{
	public class NcMaskedTextBox : MaskedTextBox, NiRechteVerwaltedControl, NiToolTipControl, NiSelbsthaltendControl, NiHelpControl
	{
		/// <summary>
		/// Stored for the NiSelbsthaltendControl interface; nothing in this class reads it.
		/// </summary>
		private bool mSelbsthaltend = false;
		private bool mRechteAktiviert = false;

		protected ToolTip mToolTip = new ToolTip();
		private string mRechteVerwaltung = String.Empty;
		private string mToolTipTitle = "";
		private string mToolTipText = "";

		public NcMaskedTextBox()
			: base()
		{

		}
		public NcMaskedTextBox(IContainer container)
		{
			container.Add(this);
		}


		#region Interfacesachen

		[Category("GalmeVio")]
		[DefaultValue("")]
		[Description("Legt den Titel für den ToolTip fest.")]
		[Browsable(true)]
		public string ToolTipTitle
		{
			get { return mToolTipTitle; }
			set { mToolTipTitle = value; }
		}

		[Category("GalmeVio")]
		[Browsable(true)]
		[DefaultValue("")]
		[Description("Legt den Text für den ToolTip fest.")]
		public string ToolTipText
		{
			get { return mToolTipText; }
			set { mToolTipText = value; }
		}

		[Category("GalmeVio")]
		[Browsable(true)]
		[DefaultValue("")]
		[Description("Legt die Rechte für das Steuerelement fest.")]
		public string RechteVerwaltung
		{
			get { return mRechteVerwaltung; }
			set { mRechteVerwaltung = value; }
		}

		[Category("GalmeVio")]
		[Browsable(true)]
		[DefaultValue(false)]
		[Description("Legt fest, ob die Rechte aktiviert sind.")]
		public bool RechteAktiviert
		{
			get { return mRechteAktiviert; }
			set { mRechteAktiviert = value; }
		}

		[Browsable(true)]
		[Category("GalmeVio")]
		[DefaultValue(false)]
		[Description("Legt fest, ob ein Steuerelement 'Selbsthaltend' ist oder nicht.")]
		public bool Selbsthaltend
		{
			get { return mSelbsthaltend; }
			set { mSelbsthaltend = value; }
		}

		[Description("Legt die ID fest unter der die Hilfe gesucht wird.")]
		[Category("GalmeVio")]
		[Browsable(true)]
		public string HelpID { get; set; }

		[Category("GalmeVio")]
		[Browsable(true)]
		[Description("Legt die IDs fest unter denen die Embedded-Hilfe gesucht wird.")]
		public string[] EmbeddedHelpIDs { get; set; }
		#endregion

		/// <summary>
		/// Reads the stored properties once, at control creation. Changing them later does not
		/// update the tooltip or re-run the permission check.
		/// </summary>
		protected override void OnCreateControl()
		{
			base.OnCreateControl();

			// The service calls below are skipped inside the designer.
			if (DesignMode)
				return;

			mToolTip.ToolTipTitle = mToolTipTitle;
			mToolTip.SetToolTip(this, mToolTipText);

			if (mRechteAktiviert)
			{
				NeRechteStatusEnum lStatus = NeRechteStatusEnum.aktiv;

				// The permission key has the form "FormTypeFullName->ControlName". For example, a
				// box named txtPlz on form type App.AdresseForm is checked as
				// "App.AdresseForm->txtPlz".
				string lGalmeVioId = String.Format("{0}->{1}", FindForm().GetType().FullName.ToString(), Name.ToString());

				lStatus = (NeRechteStatusEnum)NcEnvironment.Rechteverwaltung.PruefeRecht(mRechteVerwaltung, lGalmeVioId);

				// Status handling: aktiv shows the box, disabled keeps it visible but stops input,
				// inaktiv hides it. Any other value leaves it unchanged.
				if (lStatus == NeRechteStatusEnum.aktiv)
					Visible = true;

				if (lStatus == NeRechteStatusEnum.disabled)
					Enabled = false;

				if (lStatus == NeRechteStatusEnum.inaktiv)
					Visible = false;
			}

			NcEnvironment.Hilfe.HinzufuegenHilfefallback(this); 
			HelpRequested += NcEnvironment.Hilfe.HilfeEventHandler;
		}

		protected override void OnLostFocus(EventArgs e)
		{
			base.OnLostFocus(e);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				mToolTip.Dispose();
			base.Dispose(disposing);
		}
	}
}

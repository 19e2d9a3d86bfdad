/*
 * Adds designer-set tooltip, permission and help properties to a Windows Forms label; they take
 * effect once, when the control is first created at run time. OnCreateControl applies the stored
 * tooltip, then, if permissions are on, asks the shared permission service for a status and shows,
 * hides or disables the label. Last, it registers the label with the shared help service and sends
 * its HelpRequested event there.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using GalmeVio.Framework.General;
using GalmeVio.Common.Framework;

namespace GalmeVio.Framework.GUI.Steuerelemente
{
	public class NcLabel : Label, NiRechteVerwaltedControl, NiToolTipControl, NiHelpControl
	{
		private bool mRechteAktiviert = false;

		protected ToolTip mToolTip = new ToolTip();
		private string mRechteVerwaltung = String.Empty;
		private string mToolTipTitle = "";
		private string mToolTipText = "";

		public NcLabel()
			: base()
		{

		}
		public NcLabel(IContainer container)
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

		[DefaultValue("")]
		[Category("GalmeVio")]
		[Browsable(true)]
		[Description("Legt die Rechte für das Steuerelement fest.")]
		public string RechteVerwaltung
		{
			get { return mRechteVerwaltung; }
			set { mRechteVerwaltung = value; }
		}

		[DefaultValue(false)]
		[Description("Legt fest, ob die Rechte aktiviert sind.")]
		[Browsable(true)]
		[Category("GalmeVio")]
		public bool RechteAktiviert
		{
			get { return mRechteAktiviert; }
			set { mRechteAktiviert = value; }
		}

		[Description("Legt die ID fest unter der die Hilfe gesucht wird.")]
		[Category("GalmeVio")]
		[Browsable(true)]
		public string HelpID { get; set; }

		[Description("Legt die IDs fest unter denen die Embedded-Hilfe gesucht wird.")]
		[Category("GalmeVio")]
		[Browsable(true)]
		public string[] EmbeddedHelpIDs { get; set; }

		#endregion

	
		/// <summary>
		/// Runs when the control is first created. The property setters only store values, so
		/// tooltip or permission settings changed after this point are not applied.
		/// </summary>
		protected override void OnCreateControl()
		{
			base.OnCreateControl();

			// In the designer the method stops here, so the permission and help services are never
			// called while a form is being designed.
			if (DesignMode)
				return;

			mToolTip.ToolTipTitle = mToolTipTitle;
			mToolTip.SetToolTip(this, mToolTipText);

			if (mRechteAktiviert)
			{
				NeRechteStatusEnum lStatus = NeRechteStatusEnum.aktiv;

				// The lookup key is the form's full type name and the control name, joined by
				// "->". For example, form type App.KundenForm and name lblName give
				// "App.KundenForm->lblName".
				string lGalmeVioId = String.Format("{0}->{1}", FindForm().GetType().FullName.ToString(), Name.ToString());

				lStatus = (NeRechteStatusEnum)NcEnvironment.Rechteverwaltung.PruefeRecht(mRechteVerwaltung, lGalmeVioId);

				// aktiv shows the label, disabled greys it out but keeps it visible, and inaktiv
				// hides it. Any other status leaves Visible and Enabled as they were.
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

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				mToolTip.Dispose();
			base.Dispose(disposing);
		}
	}
}

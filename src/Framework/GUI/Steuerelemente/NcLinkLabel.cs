/*
 * A link label with the same designer properties and start-up sequence as the other controls here.
 * When the control is first created outside the designer, OnCreateControl sets the stored tooltip
 * title and text. If RechteAktiviert is set, it also asks the shared permission service for a
 * status and shows, hides or disables the link. Then it hands the control to the shared help
 * service and wires HelpRequested to that service's handler.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using GalmeVio.Framework.General;
using GalmeVio.Common.Framework;

namespace GalmeVio.Framework.GUI.Steuerelemente
{
	public class NcLinkLabel : LinkLabel, NiRechteVerwaltedControl, NiToolTipControl, NiHelpControl
	{
		private bool mRechteAktiviert = false;

		protected ToolTip mToolTip = new ToolTip();
		private string mRechteVerwaltung = String.Empty;
		private string mToolTipTitle = "";
		private string mToolTipText = "";

		public NcLinkLabel()
			: base()
		{

		}
		public NcLinkLabel(IContainer container)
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

		[Browsable(true)]
		[Category("GalmeVio")]
		[DefaultValue(false)]
		[Description("Legt fest, ob die Rechte aktiviert sind.")]
		public bool RechteAktiviert
		{
			get { return mRechteAktiviert; }
			set { mRechteAktiviert = value; }
		}

		[Browsable(true)]
		[Category("GalmeVio")]
		[Description("Legt die ID fest unter der die Hilfe gesucht wird.")]
		public string HelpID { get; set; }

		[Description("Legt die IDs fest unter denen die Embedded-Hilfe gesucht wird.")]
		[Browsable(true)]
		[Category("GalmeVio")]
		public string[] EmbeddedHelpIDs { get; set; }
		#endregion


		/// <summary>
		/// All configuration is applied here, once, when the control is created. Values assigned to
		/// the properties later only change the backing fields.
		/// </summary>
		protected override void OnCreateControl()
		{
			base.OnCreateControl();

			// The designer check comes before any call to the shared services, so design-time
			// instances never touch them.
			if (DesignMode)
				return;

			mToolTip.ToolTipTitle = mToolTipTitle;
			mToolTip.SetToolTip(this, mToolTipText);

			if (mRechteAktiviert)
			{
				NeRechteStatusEnum lStatus = NeRechteStatusEnum.aktiv;

				// The key passed to the permission check is built from the form's full type name
				// and the control's Name. For a link named lnkMehr on form type App.StartForm, it
				// is "App.StartForm->lnkMehr".
				string lGalmeVioId = String.Format("{0}->{1}", FindForm().GetType().FullName.ToString(), Name.ToString());

				// The result decides visibility: aktiv makes the link visible, disabled keeps it
				// shown but disabled, and inaktiv hides it. Other values change nothing.
				lStatus = (NeRechteStatusEnum)NcEnvironment.Rechteverwaltung.PruefeRecht(mRechteVerwaltung, lGalmeVioId);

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

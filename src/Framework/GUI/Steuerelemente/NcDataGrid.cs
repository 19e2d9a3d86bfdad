/*
 * Extends the Windows Forms data grid with a designer-set tooltip, a rights check and context
 * help. All three are applied once, in OnCreateControl, and only at run time. The tooltip title
 * and text are just stored by their setters, so changing them after the control is created does
 * not update the shown tip. Unlike the other controls here, the grid has no switch to turn the
 * rights check off; it runs for every created grid.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using GalmeVio.Common.Framework;
using GalmeVio.Framework.General;

namespace GalmeVio.Framework.GUI.Steuerelemente
{

	public class NcDataGrid : System.Windows.Forms.DataGrid, NiRechteVerwaltedControl, NiToolTipControl, NiControl, NiHelpControl
	{
		#region Enum

		/// <summary>
		/// Numeric status codes that PruefeRecht is expected to return. A returned value outside
		/// these three matches no branch in OnCreateControl, so Visible and Enabled keep whatever
		/// they had.
		/// </summary>
		private enum NeRechteStatusEnum
		{
			aktiv = 0x0A,
			inaktiv = 0x14,
			disabled = 0x1E
		}

		#endregion

		#region Felder

		/// <summary>
		/// Each grid owns its own ToolTip, which stays empty until OnCreateControl fills it.
		/// </summary>
		protected ToolTip mToolTip = new System.Windows.Forms.ToolTip();
		private string mRechteVerwaltung = string.Empty;
		private string mToolTipTitle = "";
		private string mToolTipText = "";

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

		[Category("GalmeVio"), Description("Legt die ID fest unter der die Hilfe gesucht wird."), Browsable(true)]
		public string HelpID { get; set; }

		[Category("GalmeVio"), Description("Legt die IDs fest unter denen die Embedded-Hilfe gesucht wird."), Browsable(true)]
		public string[] EmbeddedHelpIDs { get; set; }

		#endregion

		#region Konstruktoren

		public NcDataGrid() : base() { }

		/// <summary>
		/// Konstruktor
		/// </summary>
		/// <param name="container">Container des Controllers<see cref="System.ComponentModel.IContainer"/></param>
		public NcDataGrid(System.ComponentModel.IContainer container)
			: this()
		{
			container.Add(this);
		}

		#endregion

		#region Funktionen

		protected override void OnCreateControl()
		{
			base.OnCreateControl();

			// In the designer the tooltip, the rights check and the help handler are all skipped.
			if (DesignMode)
				return;

			//-- Tooltip Verwaltung
			mToolTip.ToolTipTitle = mToolTipTitle;
			mToolTip.SetToolTip(this, mToolTipText);

			//-- Rechte Verwaltung
			NeRechteStatusEnum lNeRechteStatus = NeRechteStatusEnum.aktiv;
			// The rights key is the form's full type name and the control name joined by "->". For
			// example, grid "grdA" on form type "X.Form1" gives "X.Form1->grdA". The grid must
			// already sit on a form at this point, because FindForm is dereferenced directly.
			string lRechtePruefenMit = string.Format("{0}->{1}", FindForm().GetType().FullName.ToString(), Name.ToString());
			lNeRechteStatus = (NeRechteStatusEnum)NcEnvironment.Rechteverwaltung.PruefeRecht(mRechteVerwaltung, lRechtePruefenMit);

			if (lNeRechteStatus == NeRechteStatusEnum.aktiv) {
				Visible = true;
			}
			// A disabled status only turns Enabled off and leaves Visible unchanged.
			if (lNeRechteStatus == NeRechteStatusEnum.disabled)
				Enabled = false;

			if (lNeRechteStatus == NeRechteStatusEnum.inaktiv) {
				Visible = false;
			}
			// Routes F1 help requests to the shared help handler, which can use HelpID and
			// EmbeddedHelpIDs.
			this.HelpRequested += NcEnvironment.Hilfe.HilfeEventHandler;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && mToolTip != null)
				mToolTip.Dispose();
			base.Dispose(disposing);
		}

		#endregion

	}

}

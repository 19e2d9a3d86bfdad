/*
 * A double-buffered list box that draws its own rows and carries the same tooltip, permission and
 * help properties as its sibling controls. At creation OnCreateControl applies the tooltip, runs
 * the optional permission check on the form and control name, and registers with the help service.
 * It then subscribes the DrawItem handler and switches to fixed-height owner drawing. The handler
 * picks a background for each row from its selection state, and DrawColoredItem paints the
 * background, the item's ToString text and the focus rectangle. Subclasses can override the
 * handler to supply their own colours.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GalmeVio.Framework.General;
using GalmeVio.Common.Framework;

namespace GalmeVio.Framework.GUI.Steuerelemente
{
	public class NcListBox : ListBox, NiRechteVerwaltedControl, NiToolTipControl, NiSelbsthaltendControl, NiHelpControl
	{
		/// <summary>
		/// Exposed through the Selbsthaltend property; this class does not read it.
		/// </summary>
		private bool mSelbsthaltend = false;
		private bool mRechteAktiviert = false;

		protected ToolTip mToolTip = new ToolTip();
		private string mRechteVerwaltung = String.Empty;
		private string mToolTipTitle = "";
		private string mToolTipText = "";

		public NcListBox()
			: base()
		{
            // Both constructors turn on double buffering, so owner-drawn rows repaint without
            // flicker.
            this.DoubleBuffered = true;
		}
		public NcListBox(IContainer container)
        {
            container.Add(this);
            this.DoubleBuffered = true;
		}


		#region Interfacesachen

		[Description("Legt den Titel für den ToolTip fest.")]
		[Category("GalmeVio")]
		[DefaultValue("")]
		[Browsable(true)]
		public string ToolTipTitle
		{
			get { return mToolTipTitle; }
			set { mToolTipTitle = value; }
		}
		[Category("GalmeVio")]
		[Description("Legt den Text für den ToolTip fest.")]
		[DefaultValue("")]
		[Browsable(true)]
		public string ToolTipText
		{
			get { return mToolTipText; }
			set { mToolTipText = value; }
		}

		[DefaultValue("")]
		[Category("GalmeVio")]
		[Description("Legt die Rechte für das Steuerelement fest.")]
		[Browsable(true)]
		public string RechteVerwaltung
		{
			get { return mRechteVerwaltung; }
			set { mRechteVerwaltung = value; }
		}

		[Category("GalmeVio")]
		[Description("Legt fest, ob die Rechte aktiviert sind.")]
		[DefaultValue(false)]
		[Browsable(true)]
		public bool RechteAktiviert
		{
			get { return mRechteAktiviert; }
			set { mRechteAktiviert = value; }
		}

		[Category("GalmeVio")]
		[Description("Legt fest, ob ein Steuerelement 'Selbsthaltend' ist oder nicht.")]
		[DefaultValue(false)]
		[Browsable(true)]
		public bool Selbsthaltend
		{
			get { return mSelbsthaltend; }
			set { mSelbsthaltend = value; }
		}

		[Browsable(true)]
		[Category("GalmeVio")]
		[Description("Legt die ID fest unter der die Hilfe gesucht wird.")]
		public string HelpID { get; set; }

		[Browsable(true)]
		[Category("GalmeVio")]
		[Description("Legt die IDs fest unter denen die Embedded-Hilfe gesucht wird.")]
		public string[] EmbeddedHelpIDs { get; set; }

		#endregion

		protected override void OnCreateControl()
		{
			base.OnCreateControl();

			if (DesignMode)
				return;

			mToolTip.ToolTipTitle = mToolTipTitle;
			mToolTip.SetToolTip(this, mToolTipText);

			if (mRechteAktiviert)
			{
				NeRechteStatusEnum lStatus = NeRechteStatusEnum.aktiv;

				// For example, a list named lstAuswahl on form type App.ListenForm is checked
				// under "App.ListenForm->lstAuswahl". aktiv shows it, disabled disables it,
				// inaktiv hides it.
				string lGalmeVioId = String.Format("{0}->{1}", FindForm().GetType().FullName.ToString(), Name.ToString());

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

            // Custom drawing is switched on only here, after the designer check, so in the
            // designer the list box keeps the standard look.
            this.DrawItem += new DrawItemEventHandler(NcListBox_DrawItem);
            this.DrawMode = DrawMode.OwnerDrawFixed;
        }

        /// <summary>
        /// Makes the protected ListBox.RefreshItems callable from outside, so callers can force a
        /// rebuild of the displayed item texts.
        /// </summary>
        public new void RefreshItems()
        {
            base.RefreshItems();
        }

        /// <summary>
        /// Virtual, so a subclass override is the method bound to DrawItem and can pass its own
        /// colours to DrawColoredItem.
        /// </summary>
        protected virtual void NcListBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Prüfen, ob das Zeichnen einer Zeile nötig ist
            if (e.Index < 0) 
            {
                return;
            }

            // Prüfen, ob die Zeile selektiert ist und entsprechend anders formatieren
            if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
            {
                // Selected rows get the fixed background Color.FromArgb(181, 207, 112) instead of
                // the system highlight colour.
                DrawColoredItem(e, Color.FromArgb(181, 207, 112), null);
            }
            else 
            {
                // In allen anderen Fällen normal zeichnen
                DrawColoredItem(e, null, null);
            }
        }

        /// <summary>
        /// Paints one row. A non-null pBackgroundColor wins over the selection colour, and a null
        /// pForegroundColor means black text.
        /// </summary>
        protected void DrawColoredItem(DrawItemEventArgs e, Color? pBackgroundColor = null, Brush pForegroundColor = null)
        {
            // Übergebene Hintergrundfarbe überschreibt die des ev. selektierten Items
            if (pBackgroundColor != null)
            {
                // The event args are rebuilt with state None and the new back colour, because
                // DrawBackground uses the highlight colour whenever the Selected flag is set. With
                // state None, the later DrawFocusRectangle call draws nothing for rebuilt args.
                e = new DrawItemEventArgs(e.Graphics, e.Font, e.Bounds, e.Index, DrawItemState.None, e.ForeColor, pBackgroundColor.Value);
            }
            else if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
            {
                // With no explicit colour, a selected row still gets the same fixed colour. An
                // unselected row keeps its original args and normal background.
                e = new DrawItemEventArgs(e.Graphics, e.Font, e.Bounds, e.Index, DrawItemState.None, e.ForeColor, Color.FromArgb(181, 207, 112));
            }

            e.DrawBackground();

            // Guards against an index past the end, for example if items were removed before the
            // repaint.
            if (Items.Count > e.Index)
            {
                // Schrift-Vordergrundfarbe bleibt Schwarz, wenn keine Farbe übergeben wurde
                if (pForegroundColor == null) 
                {
                    e.Graphics.DrawString(Items[e.Index].ToString(), e.Font, Brushes.Black, e.Bounds, StringFormat.GenericDefault);
                }
                else 
                {
                    e.Graphics.DrawString(Items[e.Index].ToString(), e.Font, pForegroundColor, e.Bounds, StringFormat.GenericDefault);
                }

            }
            // Draws the dotted focus frame only if the args still carry the Focus state.
            e.DrawFocusRectangle();
        }

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				mToolTip.Dispose();
			base.Dispose(disposing);
		}
	}
}

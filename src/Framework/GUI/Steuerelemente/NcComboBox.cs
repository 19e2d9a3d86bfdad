/*
 * A combo box for desktop forms that, when first created at run time, applies its tooltip, asks
 * NcEnvironment's rights management about this control and then shows, hides or disables itself,
 * and attaches the shared help handler. In EnumComboBox mode it fills its items from the values of
 * EnumTyp. Each value is wrapped in an entry whose display text comes from a NaFeldInformation
 * attribute when there is one, and the selection is read and set as an Enum. Whichever of
 * ComboBoxTyp and EnumTyp is set second triggers the fill. The tooltip title and text are copied
 * to the tooltip only in OnCreateControl.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GalmeVio.Framework.General;
using GalmeVio.Framework.General.Attribute;

namespace GalmeVio.Framework.GUI.Steuerelemente
{
	/// <summary>
	/// ComboBox
	/// </summary>
	[Description("Eine speziell angepasste ComboBox")]
	public class NcComboBox : System.Windows.Forms.ComboBox, GalmeVio.Common.Framework.NiRechteVerwaltedControl, NiToolTipControl, NiSelbsthaltendControl, GalmeVio.Common.Framework.NiControl, NiHelpControl
	{
		protected System.Windows.Forms.ComboBox mComboBox;
		private bool m_Selbsthaltend = false;
		private bool m_RechteAktiviert = false;
		/// <summary>
		/// Enum whose values fill the list in EnumComboBox mode; while it is null the list stays
		/// empty.
		/// </summary>
		private Type mEnumTyp;
		#region "UserProperties"

		/// <summary>
		/// Legt den Titel für den ToolTip fest.
		/// </summary>
		[Description("Legt den Titel für den ToolTip fest.")]
		[Browsable(true)]
		[Category("GalmeVio")]
		[DefaultValue("")]
		public string ToolTipTitle
		{
			get { return mToolTipTitle; }
			set { mToolTipTitle = value; }
		}

		/// <summary>
		/// Legt den Text für den ToolTip fest.
		/// </summary>
		[Description("Legt den Text für den ToolTip fest.")]
		[Browsable(true)]
		[Category("GalmeVio")]
		[DefaultValue("")]
		public string ToolTipText
		{
			get { return mToolTipText; }
			set { mToolTipText = value; }
		}

		/// <summary>
		/// One tooltip per control; it is filled from mToolTipTitle and mToolTipText when the
		/// control is created.
		/// </summary>
		protected System.Windows.Forms.ToolTip mToolTip = new System.Windows.Forms.ToolTip();

		/// <summary>
		/// Legt fest, von welchem Typ die ComboBox ist.
		/// </summary>
		[Description("Legt fest von welchem Typ die ComboBox ist.")]
		[Category("GalmeVio")]
		[Browsable(true)]
		[DefaultValue(NeComboBoxTyp.Standard)]
		public NeComboBoxTyp ComboBoxTyp
		{
			get { return mComboBoxTyp; }
			set
			{
				mComboBoxTyp = value;
				// Fill only when an enum type is already known; otherwise the EnumTyp setter fills
				// the list once it is assigned.
				if ((mComboBoxTyp == NeComboBoxTyp.EnumComboBox) && (mEnumTyp != null))
				{
					this.SetEnumEintraege();
				}
			}
		}

		/// <summary>
		/// Wenn der Controltyp EnumComboBox ist, dann muss hier das konkrete Enum übergeben werden.
		/// </summary>
		public Type EnumTyp
		{
			get { return mEnumTyp; }
			set
			{
				mEnumTyp = value;
				// Every assignment in enum mode refills the list, and assigning null clears it,
				// because SetEnumEintraege clears before it checks for null.
				if (mComboBoxTyp == NeComboBoxTyp.EnumComboBox)
				{
					this.SetEnumEintraege();
				}
			}
		}

		private string mRechteVerwaltung = string.Empty;
		/// <summary>
		/// Legt die Rechte für das Steuerelement fest.
		/// </summary>
		[Description("Legt die Rechte für das Steuerelement fest.")]
		[Browsable(true)]
		[Category("GalmeVio")]
		[DefaultValue("")]
		public string RechteVerwaltung
		{
			get { return mRechteVerwaltung; }
			set { mRechteVerwaltung = value; }
		}

		/// <summary>
		/// Legt fest, ob ein Steuerelement "Selbsthaltend" ist oder nicht.
		/// </summary>
		[Description("Legt fest, ob ein Steuerelement 'Selbsthaltend' ist oder nicht.")]
		[DefaultValue(false)]
		[Browsable(true)]
		[Category("GalmeVio")]
		public bool Selbsthaltend
		{
			get
			{
				return m_Selbsthaltend;
			}
			set
			{
				m_Selbsthaltend = value;
			}
		}

		/// <summary>
		/// Legt fest, ob die Rechte aktiviert sind.
		/// </summary>
		[Browsable(true)]
		[Description("Legt fest, ob die Rechte aktiviert sind.")]
		[DefaultValue(false)]
		[Category("GalmeVio")]
		public bool RechteAktiviert
		{
			get
			{
				return m_RechteAktiviert;
			}
			set
			{
				m_RechteAktiviert = value;
			}
		}

		/// <summary>
		/// Legt die ID fest unter der die Hilfe gesucht wird.
		/// </summary>
		[Description("Legt die ID fest unter der die Hilfe gesucht wird.")]
		[Browsable(true)]
		[Category("GalmeVio")]
		public string HelpID { get; set; }

		/// <summary>
		/// Legt die IDs fest unter denen die Embedded-Hilfe gesucht wird.
		/// </summary>
		[Category("GalmeVio")]
		[Description("Legt die IDs fest unter denen die Embedded-Hilfe gesucht wird.")]
		[Browsable(true)]
		public string[] EmbeddedHelpIDs { get; set; }

		#endregion

		private NeComboBoxTyp mComboBoxTyp = NeComboBoxTyp.Standard;
		private string mToolTipTitle = "";
		private string mToolTipText = "";

		/// <summary>
		/// Results of the rights check: aktiv makes the control visible, inaktiv hides it, and
		/// disabled turns it off without touching its visibility.
		/// </summary>
		private enum NeRechteStatusEnum
		{
			aktiv = 10,
			inaktiv = 20,
			disabled = 30
		}

		public NcComboBox()
		{
			this.ResizeRedraw = true;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				this.mToolTip.Dispose();
			}
			base.Dispose(disposing);
		}

		protected override void OnCreateControl()
		{
			base.OnCreateControl();

			// In the designer the NcEnvironment rights and help services are not consulted, so
			// only the base creation runs.
			if (this.DesignMode == true)
			{
				return;
			}

			this.mToolTip.ToolTipTitle = this.mToolTipTitle;
			this.mToolTip.SetToolTip(this, this.mToolTipText);

			if (this.RechteAktiviert == true)
			{
				NeRechteStatusEnum rechte = NeRechteStatusEnum.aktiv;

				// The rights key has the form "<full form type name>-><control name>". The control
				// must already sit on a form at this point, because FindForm's result is used
				// directly.
				String controlTypString = String.Format("{0}->{1}", this.FindForm().GetType().FullName.ToString(), this.Name.ToString());

				rechte = (NeRechteStatusEnum)NcEnvironment.Rechteverwaltung.PruefeRecht(this.mRechteVerwaltung, controlTypString);
				if (rechte == NeRechteStatusEnum.aktiv)
					this.Visible = true;
				if (rechte == NeRechteStatusEnum.disabled)
					this.Enabled = false;
				if (rechte == NeRechteStatusEnum.inaktiv)
					this.Visible = false;
			}

			this.HelpRequested += NcEnvironment.Hilfe.HilfeEventHandler;
		}
		protected override void OnTextChanged(EventArgs e)
		{
			mLetzterText = Text;
			base.OnTextChanged(e);
		}
		private string mLetzterText;
		/// <summary>
		/// Mono raises no TextChanged when the selection of a DropDownList changes; this raises it
		/// once whenever the shown text differs from the last one reported.
		/// </summary>
		protected override void OnSelectedIndexChanged(EventArgs e)
		{
			base.OnSelectedIndexChanged(e);
			if (Text != mLetzterText)
				OnTextChanged(e);
		}
		/// <summary>
		/// Rebuilds the items in Enum.GetValues order and selects the first one. For example, an
		/// enum with the values Nein=0 and Ja=1 gives two entries with Nein selected.
		/// </summary>
		protected void SetEnumEintraege()
		{
			this.Items.Clear();
			if (this.mEnumTyp == null)
			{
				return;
			}

			Array enums = Enum.GetValues(this.mEnumTyp);
			if (enums == null)
				return;

			for (int i = 0; i < enums.Length; i++)
			{
				NcEnumEintrag neu = new NcEnumEintrag((Enum)enums.GetValue(i));
				this.Items.Add(neu);
			}

			if (this.Items.Count > 0)
			{
				this.SelectedIndex = 0;
			}
		}

		/// <summary>
		/// Returns null outside enum mode, when no enum type is set, or when nothing is selected.
		/// </summary>
		public Enum GetSelectedEnumEintrag()
		{
			if ((this.ComboBoxTyp != NeComboBoxTyp.EnumComboBox) ||
				(this.mEnumTyp == null))
				return null;

			if (this.SelectedItem is NcEnumEintrag)
				return ((NcEnumEintrag)SelectedItem).EnumWert;
			else
				return null;
		}
		public void SetSelectedEnumEintrag(Enum pEnumWert)
		{
			if ((this.ComboBoxTyp != NeComboBoxTyp.EnumComboBox) ||
				(this.mEnumTyp == null))
				return;

			foreach (NcEnumEintrag item in this.Items)
			{
				// Values are compared by their integer value, so a value from another enum type
				// with the same number also matches. The first match wins. When nothing matches,
				// the current selection is left as it is.
				if ((Convert.ToInt32(item.EnumWert) == Convert.ToInt32(pEnumWert)))
				{
					this.SelectedItem = item;
					break;
				}
			}
			return;
		}

		/// <summary>
		/// Only ever widens the drop-down. It starts from the current DropDownWidth and measures
		/// each item's text in the control's font, adding the scroll bar width when there are more
		/// items than MaxDropDownItems. For example, width 100, widest text 130 and scroll bar 17
		/// give 147, and the final +2 makes 149.
		/// </summary>
		public void AdjustWidthToText()
		{
			ComboBox comboBox = this;
			int width = comboBox.DropDownWidth;
			Graphics g = comboBox.CreateGraphics();
			Font font = comboBox.Font;
			int vertScrollBarWidth =
				(comboBox.Items.Count > comboBox.MaxDropDownItems)
				? SystemInformation.VerticalScrollBarWidth : 0;
			int newWidth;
			foreach (object item in Items)
			{
				string s = item.ToString();
				newWidth = (int)g.MeasureString(s, font).Width
							   + vertScrollBarWidth;
				if (width < newWidth)
				{
					width = newWidth;
				}
			}
			g.Dispose();
			comboBox.DropDownWidth = width + 2;
		}

		public enum NeComboBoxTyp
		{
			Standard = 10,
			EnumComboBox = 20
		}

		/// <summary>
		/// Item wrapper so that the list shows a display name while EnumWert keeps the value.
		/// </summary>
		private class NcEnumEintrag
		{
			public Enum EnumWert { get; set; }

			public NcEnumEintrag(Enum pEnum)
			{
				EnumWert = pEnum;
			}

			public override string ToString()
			{
				// The text is the AngezeigterName of the enum field's NaFeldInformation attribute
				// if there is one, otherwise the plain enum name.
				System.Reflection.FieldInfo fieldInfo = this.EnumWert.GetType().GetField(this.EnumWert.ToString());
				NaFeldInformation[] attribute = (NaFeldInformation[])fieldInfo.GetCustomAttributes(typeof(NaFeldInformation), false);
				if (attribute.Length > 0)
					return attribute[0].AngezeigterName;
				else
					return this.EnumWert.ToString();
			}

		}

	}

}

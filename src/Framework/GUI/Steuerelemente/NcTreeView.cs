/*
 * A tree view that draws its node text itself and marks the selected node with black text on a
 * fixed background colour. At runtime it also shows a tooltip, applies the central rights check
 * and sends help requests to the central help handler. OnCreateControl sets up drawing in the
 * designer and at runtime alike; tooltip, rights and help run only outside the designer. Tooltip
 * texts, the rights key and the help IDs are plain properties that are read only at creation.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;

using GalmeVio.Framework.General;
using GalmeVio.Common.Framework;
using System.Windows.Forms.Design;

namespace GalmeVio.Framework.GUI.Steuerelemente
{
    public class NcTreeView : System.Windows.Forms.TreeView, NiRechteVerwaltedControl, NiToolTipControl, NiControl, NiHelpControl
    {
        private System.Windows.Forms.TreeNode mLastSelectedNode;

        #region Eigenschaften
        /// <summary>
        /// Each instance owns a separate ToolTip component, filled once in OnCreateControl.
        /// </summary>
        protected ToolTip mToolTip = new ToolTip();

        [Browsable(true)]
        [DefaultValue("")]
        [Description("Legt den Titel für den ToolTip fest.")]
        [Category("GalmeVio")]
        public string ToolTipTitle
        {
            get
            {
                return mToolTipTitle;
            }
            set
            {
                mToolTipTitle = value;
            }
        }

        [Description("Legt den Text für den ToolTip fest.")]
        [DefaultValue("")]
        [Category("GalmeVio")]
        [Browsable(true)]
        public string ToolTipText
        {
            get
            {
                return mToolTipText;
            }
            set
            {
                mToolTipText = value;
            }
        }

        private string mRechteVerwaltung = string.Empty;
        [Browsable(true)]
        [Description("Legt die Rechte für das Steuerelement fest.")]
        [Category("GalmeVio")]
        [DefaultValue("")]
        public string RechteVerwaltung
        {
            get
            {
                return mRechteVerwaltung;
            }
            set
            {
                mRechteVerwaltung = value;
            }
        }

        private bool mRechteAktiviert = false;
        [DefaultValue(false)]
        [Category("GalmeVio")]
        [Browsable(true)]
        [Description("Legt fest, ob die Rechte aktiviert sind.")]
        public bool RechteAktiviert
        {
            get
            {
                return mRechteAktiviert;
            }
            set
            {
                mRechteAktiviert = value;
            }
        }

        private string mToolTipTitle = "";
        private string mToolTipText = "";

        [Category("GalmeVio")]
        [Browsable(true)]
        [Description("Legt die ID fest unter der die Hilfe gesucht wird.")]
        public string HelpID
        {
            get;
            set;
        }

        [Browsable(true)]
        [Category("GalmeVio")]
        [Description("Legt die IDs fest unter denen die Embedded-Hilfe gesucht wird.")]
        public string[] EmbeddedHelpIDs
        {
            get;
            set;
        }
        #endregion

        #region Konstruktur
        public NcTreeView()
            : base()
        { }

        /// <param name="container"></param>
        public NcTreeView(IContainer container)
            : this()
        {
            container.Add(this);
        }
        #endregion

        #region Methoden
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            // OwnerDrawText leaves lines, glyphs and images to the control and hands only the text
            // area to the handler subscribed on the next line.
            this.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.DrawNode += new DrawTreeNodeEventHandler(NcTreeView_DrawNode);

            // Tooltip, rights check and help subscription depend on runtime services, so a
            // designer instance skips them.
            if (this.DesignMode == false)
            {
                //----------------------------------------------
                //ToolTip initialisieren
                //----------------------------------------------
                mToolTip.ToolTipTitle = mToolTipTitle;
                mToolTip.SetToolTip(this, mToolTipText);

                //----------------------------------------------
                //Rechteverwaltung abprüfen
                //----------------------------------------------
                if (mRechteAktiviert == true)
                {
                    NeRechteStatusEnum status = NeRechteStatusEnum.aktiv;

                    // Check key is the form's full type name, "->" and the control name; e.g. tree
                    // tvKunden on form MyApp.MainForm gives "MyApp.MainForm->tvKunden".
                    string sAktuellesFormular = string.Format("{0}->{1}", this.FindForm().GetType().FullName.ToString(), this.Name.ToString());

                    status = (NeRechteStatusEnum)GalmeVio.Framework.General.NcEnvironment.Rechteverwaltung.PruefeRecht(mRechteVerwaltung, sAktuellesFormular);

                    // aktiv forces the tree visible, disabled turns it off without touching
                    // visibility, and inaktiv hides it. Any other result leaves it as designed.
                    if (status == NeRechteStatusEnum.aktiv)
                    {
                        this.Visible = true;
                    }

                    if (status == NeRechteStatusEnum.disabled)
                    {
                        this.Enabled = false;
                    }

                    if (status == NeRechteStatusEnum.inaktiv)
                    {
                        this.Visible = false;
                    }
                }
                // F1 on the tree goes to the central help handler, which can read HelpID and
                // EmbeddedHelpIDs through NiHelpControl.
                this.HelpRequested += NcEnvironment.Hilfe.HilfeEventHandler;
            }
        }
        #endregion

        #region Hilfsroutinen und Enumerationen
        private enum NeRechteStatusEnum
        {
            aktiv = 10,
            inaktiv = 20,
            disabled = 30,
        }

        /// <summary>
        /// Paints one node's text. It fills a rectangle as wide as the measured text, starting one
        /// pixel right of the node bounds, then draws the text vertically centred in it. Node font
        /// and colours are used, with the tree's values when the node sets none.
        /// </summary>
        private void NcTreeView_DrawNode(object sender, System.Windows.Forms.DrawTreeNodeEventArgs e)
        {
            // A node without its own font uses the tree's font, so measuring and drawing use the
            // font the node actually shows.
            System.Drawing.Font nodeFont = e.Node.NodeFont;
            if (nodeFont == null)
                nodeFont = e.Node.TreeView.Font;

            Size textSize = TextRenderer.MeasureText(e.Node.Text, nodeFont);

            // The width comes from the measured text, not from e.Bounds, so the fill covers only
            // the text; e.g. text 60 px wide in bounds at X 20 fills X 21 to 81.
            var rect = new System.Drawing.Rectangle(e.Bounds.X + 1, e.Bounds.Y, textSize.Width, e.Bounds.Height);
            Color fontcolor = e.Node.ForeColor;
            if (fontcolor == Color.Empty) fontcolor = e.Node.TreeView.ForeColor;
            // The selected node always gets black text, whether or not the tree has focus.
            if (e.Node == e.Node.TreeView.SelectedNode)
            {
                fontcolor = Color.Black;
                if ((e.State & TreeNodeStates.Focused) != 0)
                    fontcolor = Color.Black;
            }

            Color bgcolor = e.Node.BackColor;
            if (bgcolor == Color.Empty) bgcolor = e.Node.TreeView.BackColor;
            // The selected node's background replaces any node or tree colour.
            if (e.Node == e.Node.TreeView.SelectedNode) bgcolor = Color.FromArgb(181, 207, 112);
            using (var backBrush = new SolidBrush(bgcolor))
            {
                e.Graphics.FillRectangle(backBrush, rect);
            }
            // Drawing uses TextRenderer, the same API as the measurement above, so the text fits
            // the filled rectangle.
            TextRenderer.DrawText(e.Graphics, e.Node.Text, nodeFont, rect, fontcolor, TextFormatFlags.VerticalCenter);
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                mToolTip.Dispose();
            base.Dispose(disposing);
        }
    }
}

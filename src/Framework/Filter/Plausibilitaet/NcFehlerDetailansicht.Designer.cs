using System.ComponentModel;

namespace GalmeVio.Framework.Filter.Plausibilitaet
{
    partial class NcFehlerDetailansicht
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgvFehler = new GalmeVio.Framework.GUI.Steuerelemente.NcDataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFehler)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvFehler
            // 
            this.dgvFehler.AllowUserToAddRows = false;
            this.dgvFehler.AllowUserToDeleteRows = false;
            this.dgvFehler.AllowUserToOrderColumns = true;
            this.dgvFehler.AllowUserToResizeRows = false;
            this.dgvFehler.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvFehler.DatensatzAuswahl = false;
            this.dgvFehler.DatensatzAuswahlStandardwert = true;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(181)))), ((int)(((byte)(207)))), ((int)(((byte)(112)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvFehler.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvFehler.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvFehler.EmbeddedHelpIDs = null;
            this.dgvFehler.EnableHeadersVisualStyles = false;
            this.dgvFehler.HelpID = null;
            this.dgvFehler.Location = new System.Drawing.Point(0, 0);
            this.dgvFehler.Name = "dgvFehler";
            this.dgvFehler.Nummerierung = true;
            this.dgvFehler.OnlineHelpID = null;
            this.dgvFehler.ReadOnly = true;
            this.dgvFehler.RowHeadersVisible = false;
            this.dgvFehler.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvFehler.Size = new System.Drawing.Size(715, 158);
            this.dgvFehler.TabIndex = 0;
            // 
            // NcFehlerDetailansicht
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dgvFehler);
            this.Name = "NcFehlerDetailansicht";
            this.Size = new System.Drawing.Size(715, 158);
            ((System.ComponentModel.ISupportInitialize)(this.dgvFehler)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private GUI.Steuerelemente.NcDataGridView dgvFehler;

    }
}

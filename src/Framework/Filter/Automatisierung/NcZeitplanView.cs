/*
 * Dialog to edit a schedule: the kind, the interval in minutes with its daily time window, the
 * start times (HH:mm, separated by commas), the weekdays, and for monthly schedules the months with
 * either the days or the weeks of the month (numbers separated by commas). OK writes the entries
 * into Zeitplan and closes the dialog; an invalid entry is reported and keeps it open.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using GalmeVio.Framework.GUI.Steuerelemente;

namespace GalmeVio.Framework.Filter.Automatisierung
{
    /// <summary>
    /// The weekday names come from CultureInfo.DayNames, so list index 0 is Sunday and index 6 is
    /// Saturday, which is the same numbering the schedule stores. Reading and writing WochenTage
    /// therefore uses the index directly.
    /// </summary>
    public class NcZeitplanView : NcForm
    {
        /// <summary>
        /// MonthNames has thirteen entries and the last one is empty, so Take(12) keeps January to
        /// December. List index i then stands for month i + 1.
        /// </summary>
        private static readonly string[] mWochentage = CultureInfo.GetCultureInfo("de-DE").DateTimeFormat.DayNames;
        private static readonly string[] mMonate = CultureInfo.GetCultureInfo("de-DE").DateTimeFormat.MonthNames.Take(12).ToArray();

        private readonly ComboBox cbxArt = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 150 };
        /// <summary>
        /// 1440 is the number of minutes in a day, so the longest interval that can be entered is
        /// one day.
        /// </summary>
        private readonly NumericUpDown nudIntervall = new NumericUpDown { Minimum = 1, Maximum = 1440, Width = 80 };
        /// <summary>
        /// ShowUpDown with the HH:mm format makes the picker a time spinner. Only the time of day
        /// shown here is used.
        /// </summary>
        private readonly DateTimePicker dtpVon = new DateTimePicker { Format = DateTimePickerFormat.Custom, CustomFormat = "HH:mm", ShowUpDown = true, Width = 80 };
        private readonly DateTimePicker dtpBis = new DateTimePicker { Format = DateTimePickerFormat.Custom, CustomFormat = "HH:mm", ShowUpDown = true, Width = 80 };
        private readonly TextBox tbxStartzeiten = new TextBox { Width = 200 };
        private readonly CheckedListBox clbWochentage = new CheckedListBox { Height = 110, Width = 150, CheckOnClick = true };
        private readonly CheckedListBox clbMonate = new CheckedListBox { Height = 110, Width = 150, CheckOnClick = true };
        private readonly ComboBox cbxMonatlich = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 150 };
        private readonly TextBox tbxTageWochen = new TextBox { Width = 200 };

        /// <summary>
        /// This is the same object the caller passed in. It is changed in place, and only in
        /// OkClick; this dialog does not call Speichern.
        /// </summary>
        public NcZeitplan Zeitplan { get; private set; }

        public NcZeitplanView(NcZeitplan pZeitplan)
        {
            Zeitplan = pZeitplan;
            Text = "Zeitplan";
            ClientSize = new Size(420, 460);
            StartPosition = FormStartPosition.CenterParent;
            cbxArt.Items.AddRange(Enum.GetNames(typeof(NeAusfuehrungsArten)));
            cbxMonatlich.Items.AddRange(Enum.GetNames(typeof(NeAusfuehrungsArtenMonatlich)));
            clbWochentage.Items.AddRange(mWochentage);
            clbMonate.Items.AddRange(mMonate);

            // The table has two columns, and Zeile adds a label and then its control, so each call
            // fills one row of label and field.
            TableLayoutPanel xTabelle = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, Padding = new Padding(8), AutoScroll = true };
            Zeile(xTabelle, "Ausführung:", cbxArt);
            Zeile(xTabelle, "Intervall (Minuten):", nudIntervall);
            Zeile(xTabelle, "Von:", dtpVon);
            Zeile(xTabelle, "Bis:", dtpBis);
            Zeile(xTabelle, "Startzeiten:", tbxStartzeiten);
            Zeile(xTabelle, "Wochentage:", clbWochentage);
            Zeile(xTabelle, "Monate:", clbMonate);
            Zeile(xTabelle, "Monatlich nach:", cbxMonatlich);
            Zeile(xTabelle, "Tage / Wochen:", tbxTageWochen);
            // RightToLeft places the first added button at the right edge, so Abbrechen sits
            // rightmost and OK sits to its left.
            FlowLayoutPanel xLeiste = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 35, FlowDirection = FlowDirection.RightToLeft };
            NcButton xAbbrechen = new NcButton { Text = "Abbrechen", DialogResult = DialogResult.Cancel };
            NcButton xOk = new NcButton { Text = "OK" };
            xOk.Click += OkClick;
            xLeiste.Controls.AddRange(new Control[] { xAbbrechen, xOk });
            Controls.Add(xTabelle);
            Controls.Add(xLeiste);
            // Enter runs OkClick. Escape or Abbrechen closes the dialog through
            // DialogResult.Cancel and leaves Zeitplan unchanged.
            AcceptButton = xOk;
            CancelButton = xAbbrechen;

            cbxArt.SelectedItem = pZeitplan.AusfuehrungsArt.ToString();
            // NumericUpDown rejects values outside Minimum and Maximum, so the stored interval is
            // clamped first. For example, 0 shows as 1 and 2000 shows as 1440.
            nudIntervall.Value = (decimal)Math.Max(1, Math.Min(1440, pZeitplan.Intervall));
            // Only the time of day matters, so it is placed on today's date to give the picker a
            // valid value.
            dtpVon.Value = DateTime.Today + pZeitplan.StartZeitIntervall.TimeOfDay;
            dtpBis.Value = DateTime.Today + pZeitplan.EndZeitIntervall.TimeOfDay;
            tbxStartzeiten.Text = string.Join(", ", pZeitplan.StartZeitpunkte);
            foreach (string xTag in pZeitplan.WochenTage)
                clbWochentage.SetItemChecked(int.Parse(xTag), true);
            foreach (string xMonat in pZeitplan.Monate)
                clbMonate.SetItemChecked(int.Parse(xMonat) - 1, true);
            cbxMonatlich.SelectedItem = pZeitplan.AusfuehrungsArtMonatlich.ToString();
            // One text box serves both kinds of monthly schedule, so it shows only the list that
            // matches the current monthly kind.
            tbxTageWochen.Text = string.Join(", ", pZeitplan.AusfuehrungsArtMonatlich == NeAusfuehrungsArtenMonatlich.Tage ? pZeitplan.Tage : pZeitplan.Wochen);
        }

        private static void Zeile(TableLayoutPanel pTabelle, string pText, Control pControl)
        {
            pTabelle.Controls.Add(new NcLabel { Text = pText, AutoSize = true, Anchor = AnchorStyles.Left });
            pTabelle.Controls.Add(pControl);
        }

        /// <summary>
        /// The text is split at commas, trimmed, and empty entries are dropped. For example, "
        /// 08:00, ,12:30" gives ["08:00", "12:30"], and empty text gives an empty list.
        /// </summary>
        private static List<string> Liste(string pText)
        {
            return pText.Split(',').Select(t => t.Trim()).Where(t => t.Length > 0).ToList();
        }

        private void OkClick(object sender, EventArgs e)
        {
            List<string> xStartzeiten = Liste(tbxStartzeiten.Text);
            List<string> xTageWochen = Liste(tbxTageWochen.Text);
            TimeSpan xZeit;
            int xZahl;
            // Every entry is checked before anything is written, so an invalid entry leaves
            // Zeitplan untouched. Start times are checked with the same hh\:mm format that
            // IstFaellig parses later.
            if (xStartzeiten.Any(z => !TimeSpan.TryParseExact(z, @"hh\:mm", CultureInfo.InvariantCulture, out xZeit)) || xTageWochen.Any(t => !int.TryParse(t, out xZahl)))
            {
                MessageBox.Show(this, "Startzeiten werden als HH:mm, Tage und Wochen als Zahlen angegeben.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // DialogResult is not set here, so the dialog stays open for correction.
                return;
            }
            // The combo boxes hold the names from Enum.GetNames, and the selection was set from
            // ToString, so Enum.Parse turns the name back into the value.
            Zeitplan.AusfuehrungsArt = (NeAusfuehrungsArten)Enum.Parse(typeof(NeAusfuehrungsArten), (string)cbxArt.SelectedItem);
            Zeitplan.AusfuehrungsArtMonatlich = (NeAusfuehrungsArtenMonatlich)Enum.Parse(typeof(NeAusfuehrungsArtenMonatlich), (string)cbxMonatlich.SelectedItem);
            Zeitplan.Intervall = (double)nudIntervall.Value;
            // The full DateTime is stored, including today's date. IstFaellig and ToString read
            // only its time of day.
            Zeitplan.StartZeitIntervall = dtpVon.Value;
            Zeitplan.EndZeitIntervall = dtpBis.Value;
            Zeitplan.StartZeitpunkte = xStartzeiten;
            Zeitplan.WochenTage = clbWochentage.CheckedIndices.Cast<int>().Select(i => i.ToString()).ToList();
            // A checked index is turned back into a month number, so index 0 is stored as "1".
            Zeitplan.Monate = clbMonate.CheckedIndices.Cast<int>().Select(i => (i + 1).ToString()).ToList();
            // The entered numbers go to the list that matches the monthly kind, and the other list
            // is emptied.
            Zeitplan.Tage = Zeitplan.AusfuehrungsArtMonatlich == NeAusfuehrungsArtenMonatlich.Tage ? xTageWochen : new List<string>();
            Zeitplan.Wochen = Zeitplan.AusfuehrungsArtMonatlich == NeAusfuehrungsArtenMonatlich.Wochen ? xTageWochen : new List<string>();
            // The OK button has no DialogResult of its own, so setting it here is what closes the
            // modal dialog.
            DialogResult = DialogResult.OK;
        }
    }
}

/*
 * Drop-down list of price profiles. EinstellungenLaden fills it with one NcPreisProfil per profile
 * in the Vorgang's settings, and PreisProfilID reads or selects an item by its profile ID, with -1
 * meaning no selection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using GalmeVio.Framework.General.Exceptions;
using GalmeVio.Framework.General.Vorgaenge;

namespace GalmeVio.Filter.Artikel
{
	public class NcArtikelPreisanpassungComboBox : GalmeVio.Framework.GUI.Steuerelemente.NcComboBox {

		public NiVorgang Vorgang { get; set; }

		public int PreisProfilID
		{
			get
			{
				if (this.SelectedItem != null)
					return (SelectedItem as NcPreisProfil).ProfilID;
				else
					return -1;
			}
			set
			{
				// With no items the current selection is left as it is. A negative or unknown ID
				// clears the selection.
				NcPreisProfil result;
				if (Items.Count > 0)
				{
					if (value >= 0)
					{
						result = (from p in this.Items.OfType<NcPreisProfil>() where p.ProfilID == value select p).FirstOrDefault();
						if (result != null)
						{
							this.SelectedItem = result;
							return;
						}
					}
					this.SelectedItem = null;
				}
			}
		}

		public NcArtikelPreisanpassungComboBox()
		{
			// DropDownList allows no free text, so the selection is always one of the profiles or
			// nothing.
			this.DropDownStyle = ComboBoxStyle.DropDownList;
		}

		public void EinstellungenLaden()
		{
			// Vorgang must be assigned before loading, because the settings are read through it.
			if (this.Vorgang == null)
				throw new NexException(Vorgang, "Fehler beim Befüllen der Preis-Profile, kein Vorgang gesetzt!");

			this.Items.Clear();

			NcPropArtikelPreisanpassung settings = new NcPropArtikelPreisanpassung(Vorgang);
			List<NcPreisProfil> tbItems = new List<NcPreisProfil>();
			NcPreisProfil pp;

			foreach (KeyValuePair<string, string> item in settings.PreisProfile)
			{
				pp = new NcPreisProfil();
				// Profile keys are stored as strings; Convert.ToInt32 throws on a key that is not
				// a number.
				pp.ProfilID = Convert.ToInt32(item.Key);
				pp.ProfilBezeichnung = item.Value;

				tbItems.Add(pp);
			}
						
			this.Items.AddRange(tbItems.ToArray());

		}

	}
}

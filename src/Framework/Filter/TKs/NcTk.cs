/*
 * Tracks, for each field of a transfer object, a NeToMemberStatus that says whether the field was
 * filled. The constructor resets every such status through reflection, Clone copies between
 * instances by property name, and MaximalesTKBestimmen merges the statuses of several objects;
 * both of the latter rely on New for empty instances.
 */
using System;
using System.Reflection;
using GalmeVio.Common.Enumerations;
using GalmeVio.Common.TKs;
using GalmeVio.Framework.Filter.Plausibilitaet;
using GalmeVio.Framework.General.Helper;


namespace GalmeVio.Framework.Filter.TKs
{
    /// <summary>
    /// Abstrakte Basisklasse für Transferklassen.
    /// </summary>
    public abstract class NcTk : NiTk
    {
        #region Abstrakte Methoden

        /// <summary>
        /// Must return a new instance of the same concrete class, with its statuses at
        /// NichtGefuellt.
        /// </summary>
        public abstract NiTk New();

        #endregion

        #region Properties

        public NiPlausibilitaet Plausibilitaet { get; set; }
        public NiTk OriginalTk { get; set; }

        #endregion
        #region Konstruktoren
        
        public NcTk()
        {
            // GetType gives the subclass even inside this base constructor, so the subclass's
            // statuses are reset too; derived constructor bodies run afterwards.
            PropertyInfo[] pis = this.GetType().GetProperties();
            foreach (PropertyInfo pi in pis)
            {
                if (pi.PropertyType == typeof(NeToMemberStatus))
                    pi.SetValue(this, NeToMemberStatus.NichtGefuellt, null);
            }

            this.Plausibilitaet = new NcPlausibilitaet();
        }

        #endregion

        #region öffentliche Methoden

        public void Clone(ref NiTk pCloneTk)
        {
            PropertyInfo[] _eiThis = this.GetType().GetProperties();
            PropertyInfo[] _eiCloneTk = pCloneTk.GetType().GetProperties();

            foreach (PropertyInfo piThis in _eiThis)
            {
                foreach (PropertyInfo piCloneTk in _eiCloneTk)
                {
                    // Properties are paired by name only; a property without a same-named
                    // counterpart on pCloneTk is skipped.
                    if (piThis.Name == piCloneTk.Name)
                    {
                        Object obVar = piThis.GetValue(this, null);
                        // Only a value whose immediate base class is NcTk, such as an NcTkMerkmal
                        // held in OriginalTk, is copied recursively. Anything else is assigned as
                        // it stands.
                        if (obVar != null && obVar.GetType().BaseType == typeof(NcTk))
                        {
                            NcTk tkClone = (NcTk)obVar;
                            NiTk tkNewClone = tkClone.New();
                            tkClone.Clone(ref tkNewClone);
                            piCloneTk.SetValue(pCloneTk, tkNewClone, null);
                            break;
                        }
                        else if (obVar != null && obVar.GetType() == typeof(NcPlausibilitaet))
                        {
                            // Check results are not carried over; the copy gets an empty
                            // NcPlausibilitaet.
                            piCloneTk.SetValue(pCloneTk, new NcPlausibilitaet(), null);
                            break;
                        }
                        else
                        {
                            piCloneTk.SetValue(pCloneTk, piThis.GetValue(this, null), null);
                            break;
                        }
                    }
                }
            }
        }

        public NiTk MaximalesTKBestimmen(Object[] pTOs)
        {
            try
            {
                if (pTOs.Length <= 0)
                    return null;

                Type _tyTO = pTOs[0].GetType();
                // The class of the result comes from the first object's Tk, and New starts all of
                // its statuses at NichtGefuellt.
                NiTk _tkMaximum = ((NiTk)_tyTO.GetProperty("Tk").GetValue(pTOs[0], null)).New();

                PropertyInfo[] _piToMemberStatus = _tkMaximum.GetType().GetProperties();
                foreach (PropertyInfo piToMemberStatus in _piToMemberStatus)
                {


                    if (piToMemberStatus.PropertyType == typeof(NeToMemberStatus))
                    {
                        // ermittle TK des TOs...
                        foreach (Object obTO in pTOs)
                        {
                            PropertyInfo piTk = obTO.GetType().GetProperty("Tk");
                            Object obTk = piTk.GetValue(obTO, null);

                            PropertyInfo piTkMemberProp = obTk.GetType().GetProperty(piToMemberStatus.Name);

                            // Example: one Tk with Name filled and another with Wert filled give a
                            // result with both marked Gefuellt. One filled object is enough for a
                            // field, so the loop stops at the first.
                            if (((NeToMemberStatus)piTkMemberProp.GetValue(obTk, null)).IsSet(NeToMemberStatus.Gefuellt))
                            {
                                // NeGefuellt des max. Merkmals setzen...
                                _tkMaximum.GetType().GetProperty(piToMemberStatus.Name).SetValue(_tkMaximum, NeToMemberStatus.Gefuellt, null);
                                break;
                            }
                        }
                    }
                }

                return _tkMaximum;
            }
            catch (Exception)
            {
                // Any failure, such as a null array, a null entry or an object lacking a Tk
                // property, yields null instead of a partial result.
                return null;
            }
        }

        public void PlausibilitaetsergebnisseZuruecksetzen()
        {
            if (Plausibilitaet == null || Plausibilitaet.Pruefergebnisse == null)
                return;

            // Empties the existing list in place instead of replacing it.
            Plausibilitaet.Pruefergebnisse.Clear();
        }

        #endregion
    }
}

using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using GalmeVio.Common.Enumerations;
using GalmeVio.Filter.Export;
using GalmeVio.Framework.Programmsteuerung.Rechteverwaltung;
using Xunit;

namespace GalmeVio.Tests
{
    /// <summary>
    /// Helfer der Vorgangstests: eine Vollversion hinter der Lizenzprüfung, die allein der Test in
    /// das Rechteobjekt setzt, und ein Schritt eines Exportfilters, der auf seinen Task wartet.
    /// </summary>
    internal static class Vorgaenge
    {
        private static readonly FieldInfo mKunde = typeof(NcRechteverwaltung).GetField("mKunde", BindingFlags.NonPublic | BindingFlags.Instance);

        public static IDisposable Vollversion()
        {
            NcKunde xKunde = new NcKunde();
            typeof(NcKunde).GetProperty("LizenzTyp").SetValue(xKunde, NeLizenzTyp.Vollversion, null);
            mKunde.SetValue(NcRechteverwaltung.Handle, xKunde);
            return new Zuruecksetzen();
        }

        private class Zuruecksetzen : IDisposable
        {
            public void Dispose()
            {
                mKunde.SetValue(NcRechteverwaltung.Handle, null);
            }
        }

        /// <summary>
        /// Ruft die (auch geschützte) Methode des Exportfilters auf, wartet auf ihren Task und gibt
        /// zurück, was das Model dabei mit seinem Ereignis pEreignis gemeldet hat.
        /// </summary>
        public static List<T> Ausfuehren<T>(NcExportFilterController pExport, string pMethode, object pArgument, string pEreignis)
        {
            List<T> xGemeldet = null;
            object xModel = typeof(NcExportFilterController).GetProperty("Model", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(pExport, null);
            EventInfo xEreignis = xModel.GetType().GetEvent(pEreignis);
            Action<List<T>> xMerken = l => xGemeldet = l;
            Delegate xHandler = Delegate.CreateDelegate(xEreignis.EventHandlerType, xMerken.Target, xMerken.Method);
            xEreignis.AddEventHandler(xModel, xHandler);
            pExport.GetType().GetMethod(pMethode, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(pExport, new[] { pArgument });
            Assert.True(SpinWait.SpinUntil(() => pExport.Task != null && pExport.Task.Beendet, 10000));
            xEreignis.RemoveEventHandler(xModel, xHandler);
            return xGemeldet;
        }
    }
}

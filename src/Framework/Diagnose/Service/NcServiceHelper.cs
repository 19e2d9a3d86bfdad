/*
 * Answers whether a service command is switched on by looking for it as a line of Service.txt in
 * the program directory, through one shared instance.
 */
using System;
using System.IO;
using System.Linq;
using GalmeVio.Framework.General;

namespace GalmeVio.Framework.Diagnose.Service
{
    /// <summary>
    /// Liest die Service-Kommandodatei "Service.txt" im Programmverzeichnis: ein Kommando je Zeile.
    /// </summary>
    public class NcServiceHelper
    {
        private static readonly NcServiceHelper mInstance = new NcServiceHelper();

        public static NcServiceHelper Instance
        {
            get { return mInstance; }
        }

        private string KommandoDatei
        {
            get { return Path.Combine(NcEnvironment.ProgrammVerzeichnis, "Service.txt"); }
        }

        public bool KommandoDateiExistiert
        {
            get { return File.Exists(KommandoDatei); }
        }

        public bool KommandoAktiv(string pKommando)
        {
            // Reads the whole file on every call and compares each trimmed line ignoring case. For
            // example, a line " debug " switches on "DEBUG". When the file is missing, the result
            // is false.
            return KommandoDateiExistiert && File.ReadAllLines(KommandoDatei).Any(z => string.Equals(z.Trim(), pKommando, StringComparison.OrdinalIgnoreCase));
        }
    }
}

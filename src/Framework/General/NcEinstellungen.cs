/*
 * Stores the settings of derived classes as typed values in one XML file that all instances share.
 * Each value is serialized to an XML string with DataContractSerializer and kept in a string
 * dictionary. Its key is built from the Vorgang name, the Zusatz, the runtime class name and the
 * property name. Reads go through a per-instance cache, while every write rewrites the whole file
 * under one static lock.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq.Expressions;
using System.Runtime.Serialization;
using System.Xml;
using GalmeVio.Framework.General.Vorgaenge;

namespace GalmeVio.Framework.General
{
    /// <summary>
    /// Basis der gespeicherten Einstellungen. Jeder Wert steht unter Vorgang, Zusatz und
    /// Eigenschaftsname in der Datei Einstellungen.xml im Datenverzeichnis; fehlt er, gilt der
    /// Vorgabewert. Gelesene Werte bleiben bis PropertyCacheLeeren im Speicher.
    /// </summary>
    public abstract class NcEinstellungen
    {
        /// <summary>
        /// This lock is static, so all instances in the process take turns on the one file,
        /// including the read-modify-write in EigenschaftGeandert.
        /// </summary>
        private static readonly object mSperre = new object();
        private readonly string mPraefix;
        /// <summary>
        /// The cache belongs to one instance, so a value written through another instance stays
        /// unseen here until PropertyCacheLeeren runs.
        /// </summary>
        private readonly Dictionary<string, object> mCache = new Dictionary<string, object>();

        protected NiVorgang Vorgang { get; private set; }

        protected NcEinstellungen(NiVorgang pVorgang)
            : this(pVorgang, string.Empty)
        {
        }

        protected NcEinstellungen(NiVorgang pVorgang, string pZusatz)
        {
            Vorgang = pVorgang;
            // GetType().Name is the derived class. For Vorgang "Allgemein", an empty Zusatz and a
            // class Beispiel, property Farbe gets the key "Allgemein||Beispiel|Farbe".
            mPraefix = string.Format("{0}|{1}|{2}|", pVorgang.Name, pZusatz, GetType().Name);
        }

        public static string Datei
        {
            get { return Path.Combine(NcEnvironment.DatenVerzeichnis, "Einstellungen.xml"); }
        }

        protected T EigenschaftLaden<T>(T pVorgabe, Expression<Func<T>> pEigenschaft)
        {
            // The lambda must be a plain member access such as () => Farbe; any other body fails
            // the MemberExpression cast.
            return (T)WertLaden(((MemberExpression)pEigenschaft.Body).Member.Name, typeof(T), pVorgabe);
        }

        protected T EigenschaftLaden<T>(Expression<Func<T>> pEigenschaft, T pVorgabe)
        {
            return EigenschaftLaden(pVorgabe, pEigenschaft);
        }

        /// <summary>
        /// Liest den Wert der Eigenschaft pName vom Typ pTyp, oder pVorgabe, wenn keiner gespeichert ist.
        /// </summary>
        protected object WertLaden(string pName, Type pTyp, object pVorgabe)
        {
            string schluessel = mPraefix + pName;
            object wert;
            if (!mCache.TryGetValue(schluessel, out wert))
            {
                string text;
                // A cache miss reads the whole file again. A missing key caches the default as
                // well, so that key is not looked up again.
                wert = AlleWerteLesen().TryGetValue(schluessel, out text) ? Deserialisieren(pTyp, text) : pVorgabe;
                mCache[schluessel] = wert;
            }
            return wert;
        }

        protected void EigenschaftGeandert<T>(Expression<Func<T>> pEigenschaft, T pWert)
        {
            string schluessel = mPraefix + ((MemberExpression)pEigenschaft.Body).Member.Name;
            lock (mSperre)
            {
                Dictionary<string, string> werte = AlleWerteLesen();
                // The value is serialized as its static type T, which matches the typeof(T) that
                // EigenschaftLaden uses to read it back.
                werte[schluessel] = Serialisieren(pWert);
                Directory.CreateDirectory(Path.GetDirectoryName(Datei));
                // This overwrites the file with the complete dictionary just read, including the
                // keys of every other class.
                using (XmlWriter schreiber = XmlWriter.Create(Datei, new XmlWriterSettings { Indent = true }))
                {
                    new DataContractSerializer(typeof(Dictionary<string, string>)).WriteObject(schreiber, werte);
                }
            }
            // The cache is updated only after the file write has succeeded.
            mCache[schluessel] = pWert;
        }

        public void PropertyCacheLeeren()
        {
            mCache.Clear();
        }

        private static Dictionary<string, string> AlleWerteLesen()
        {
            lock (mSperre)
            {
                // Without a file, every lookup yields its default.
                if (!File.Exists(Datei))
                {
                    return new Dictionary<string, string>();
                }
                using (XmlReader leser = XmlReader.Create(Datei))
                {
                    return (Dictionary<string, string>)new DataContractSerializer(typeof(Dictionary<string, string>)).ReadObject(leser);
                }
            }
        }

        private static string Serialisieren<T>(T pWert)
        {
            using (StringWriter text = new StringWriter())
            {
                using (XmlWriter schreiber = XmlWriter.Create(text))
                {
                    new DataContractSerializer(typeof(T)).WriteObject(schreiber, pWert);
                }
                return text.ToString();
            }
        }

        private static object Deserialisieren(Type pTyp, string pText)
        {
            using (XmlReader leser = XmlReader.Create(new StringReader(pText)))
            {
                return new DataContractSerializer(pTyp).ReadObject(leser);
            }
        }
    }
}

/*
 * Looks up the program's translated texts through one shared ResourceManager over the embedded
 * Texte resources of this assembly; a text can be asked for by key string, by a NeTexte member
 * whose name is the key, or by an ID_ property that passes its own name as the key.
 */
using System.Resources;

namespace GalmeVio.Framework.Uebersetzungen
{
    /// <summary>
    /// Die Texte des Programms, aus der Ressource Texte.resx.
    /// </summary>
    public static class Texte
    {
        public enum NeTexte
        {
            spTOAktiviert,
            spTOName,
            spTOStatus
        }

        /// <summary>
        /// Created once when the class is first used; ResourceManager picks the resource set of the
        /// current UI culture, falls back to the neutral one, and caches the sets it loads.
        /// </summary>
        private static readonly ResourceManager mResourceManager = new ResourceManager("GalmeVio.Framework.Uebersetzungen.Texte", typeof(Texte).Assembly);

        public static string Text(string pName)
        {
            // Returns null when no resource of that name exists, and throws
            // MissingManifestResourceException when no resource set for the base name can be found
            // at all.
            return mResourceManager.GetString(pName);
        }

        public static string Text(NeTexte pText)
        {
            // The key is the member name, e.g. NeTexte.spTOName looks up "spTOName", so renaming a
            // member changes which text it reads.
            return Text(pText.ToString());
        }

        /// <summary>
        /// Each property looks its text up again on every read, so a change of CurrentUICulture
        /// shows on the next access; the literal key must equal the property name, since a mismatch
        /// yields another text or null.
        /// </summary>
        public static string ID_3 { get { return Text("ID_3"); } }
        public static string ID_4 { get { return Text("ID_4"); } }
        public static string ID_5 { get { return Text("ID_5"); } }
        public static string ID_11 { get { return Text("ID_11"); } }
        public static string ID_12 { get { return Text("ID_12"); } }
        public static string ID_13 { get { return Text("ID_13"); } }
        public static string ID_14 { get { return Text("ID_14"); } }
        public static string ID_15 { get { return Text("ID_15"); } }
        public static string ID_16 { get { return Text("ID_16"); } }
        public static string ID_17 { get { return Text("ID_17"); } }
        public static string ID_18 { get { return Text("ID_18"); } }
        public static string ID_19 { get { return Text("ID_19"); } }
        public static string ID_20 { get { return Text("ID_20"); } }
        public static string ID_48 { get { return Text("ID_48"); } }
        public static string ID_49 { get { return Text("ID_49"); } }
        public static string ID_50 { get { return Text("ID_50"); } }
        public static string ID_51 { get { return Text("ID_51"); } }
        public static string ID_52 { get { return Text("ID_52"); } }
        public static string ID_53 { get { return Text("ID_53"); } }
        public static string ID_54 { get { return Text("ID_54"); } }
        public static string ID_57 { get { return Text("ID_57"); } }
        public static string ID_58 { get { return Text("ID_58"); } }
        public static string ID_59 { get { return Text("ID_59"); } }
        public static string ID_60 { get { return Text("ID_60"); } }
        public static string ID_62 { get { return Text("ID_62"); } }
        public static string ID_156 { get { return Text("ID_156"); } }
        public static string ID_157 { get { return Text("ID_157"); } }
        public static string ID_158 { get { return Text("ID_158"); } }
        public static string ID_159 { get { return Text("ID_159"); } }
        public static string ID_298 { get { return Text("ID_298"); } }
        public static string ID_299 { get { return Text("ID_299"); } }
        public static string ID_300 { get { return Text("ID_300"); } }
        public static string ID_301 { get { return Text("ID_301"); } }
        public static string ID_302 { get { return Text("ID_302"); } }
        public static string ID_303 { get { return Text("ID_303"); } }
        public static string ID_304 { get { return Text("ID_304"); } }
        public static string ID_321 { get { return Text("ID_321"); } }
        public static string ID_325 { get { return Text("ID_325"); } }
        public static string ID_326 { get { return Text("ID_326"); } }
        public static string ID_327 { get { return Text("ID_327"); } }
        public static string ID_328 { get { return Text("ID_328"); } }
    }
}

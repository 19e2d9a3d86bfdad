/*
 * Holds one node in a tree of tracked values. Each node has a fixed title and id, a settable name
 * and value, its own list of logged events and a list of child nodes. Changing Wert on a node that
 * already had a value appends a change message to that node's events, so the first assignment is
 * never logged. SchreibeTrace walks the tree depth first and writes each node's header, its events
 * and then its children, indenting four spaces per level. The two Finde methods search the same
 * tree depth first and return the first match in pre-order.
 */
using System.IO;
using System.Collections.Generic;

namespace GalmeVio.Framework.Diagnose.WertTracking
{
    public class NcElement
    {
        private string mTitel;
        private string mId;
        private string mName;
        private string mWert;
        /// <summary>
        /// Children in insertion order. Within this class only AddUnterElement adds to this list,
        /// because the UnterElemente getter hands out copies.
        /// </summary>
        private List<NcElement> mUnterElemente;
        /// <summary>
        /// Event messages in the order they were logged. SchreibeTrace prints them beneath the node
        /// header, before the children.
        /// </summary>
        private List<string> mEreignisse;
        #region Eigenschaften

        public string Titel
        {
            get { return mTitel; }
        }
        public string Id
        {
            get { return mId; }
        }
        public string Name{
            get
            {
                return mName;
            }
            set
            {
                mName = value;
            }
        }
        public string Wert
        {
            get
            {
                return mWert;
            }
            set
            {
                // Setting the same value again logs nothing. When the old value is null, as right
                // after construction, the value is stored without an event. For example, null ->
                // "5" logs nothing, then "5" -> "7" logs "Wert geändert von 5 auf 7".
                if ( mWert != value ){
                    if( mWert != null ){
                        LogEreignis(string.Format("Wert geändert von {0} auf {1}",mWert,value) );
                    }
                    mWert = value;
                }
            }
        }
        public List<NcElement> UnterElemente
        {
            // Returns a new list on each call, so adding to or removing from the result leaves the
            // node unchanged. The child objects themselves are shared, not copied.
            get { return new List<NcElement>(mUnterElemente); }
        }
        public List<string> Ereignisse
        {
            get { return new List<string>(mEreignisse); }
        }

        #endregion
        #region Konstruktoren &Initialisierung

        public NcElement ( string pTitel, string pId){
            mTitel = pTitel;
            mId    = pId;

            // Both lists are created here, so the other members never meet a null list.
            mEreignisse    = new List<string>();
            mUnterElemente = new List<NcElement>();
        }

        #endregion
        #region Methoden

        public void AddUnterElement(NcElement pUnterElement)
        {
            mUnterElemente.Add(pUnterElement);
        }

        public void LogEreignis(string pEreignis)
        {
            mEreignisse.Add(pEreignis);
        }

        /// <summary>
        /// pLevel sets the indentation, and each child is written at pLevel+1. For example, level 2
        /// puts eight spaces before each line of that node. After the children, a dashed line
        /// closes the node at its own indentation.
        /// </summary>
        public void SchreibeTrace(StreamWriter pStreamWriter, int pLevel = 0)
        {
            string mEinrueckung = new string(' ',pLevel*4);

            // Picks one of four header formats so that a null or empty Name or Wert is left out
            // instead of printed as an empty field.
            if( !string.IsNullOrEmpty(Name) && !string.IsNullOrEmpty(Wert))
            {
                pStreamWriter.WriteLine(mEinrueckung + string.Format("{0} - Id: {1} - Name: {2} - Wert: {3}", Titel, Id, Name, Wert));
            }
            else if (string.IsNullOrEmpty(Name) && !string.IsNullOrEmpty(Wert))
            {
                pStreamWriter.WriteLine(mEinrueckung + string.Format("{0} - Id: {1} - Wert: {2}", Titel, Id, Wert));
            }
            else if (!string.IsNullOrEmpty(Name) && string.IsNullOrEmpty(Wert))
            {
                pStreamWriter.WriteLine(mEinrueckung + string.Format("{0} - Id: {1} - Name: {2}", Titel, Id, Name));
            }
            else
            {
                pStreamWriter.WriteLine(mEinrueckung + string.Format("{0} - Id: {1}", Titel, Id));
            }

            foreach (string ereignis in mEreignisse)
            {
                pStreamWriter.WriteLine(mEinrueckung + string.Format("{0}", ereignis));
            }

            foreach (NcElement unterElement in mUnterElemente)
            {
                unterElement.SchreibeTrace(pStreamWriter, pLevel+1);
            }
            pStreamWriter.WriteLine(mEinrueckung + "-------------------------------------------------");
        }
        public NcElement FindeElementMitId(string pId)
        {
            return FindeElementMitId(pId, this);
        }

        /// <summary>
        /// Checks pElement itself first, then each child subtree in order. Returns the first node
        /// whose Id equals pId, or null when none matches.
        /// </summary>
        public NcElement FindeElementMitId(string pId , NcElement pElement)
        {
            NcElement mElement = null;
            if ( pId == pElement.Id )
            {
                return pElement;
            }
            else if (pElement.UnterElemente != null && pElement.UnterElemente.Count > 0)
            {
                foreach (NcElement unterelement in pElement.UnterElemente)
                {
                    mElement = FindeElementMitId(pId , unterelement);
                    if( mElement != null) {
                        return mElement;
                    }
                }
            }
            return mElement;
        }

        public NcElement FindeElementMitName(string pName)
        {
            return FindeElementMitName(pName, this);
        }

        /// <summary>
        /// Uses the same pre-order search as the Id lookup. A null pName matches the first node
        /// whose Name was never set.
        /// </summary>
        public NcElement FindeElementMitName(string pName, NcElement pElement)
        {
            NcElement mElement = null;
            if (pName == pElement.Name)
            {
                return pElement;
            }
            else if (pElement.UnterElemente != null && pElement.UnterElemente.Count > 0)
            {
                foreach (NcElement unterelement in pElement.UnterElemente)
                {
                    mElement = FindeElementMitName(pName, unterelement);
                    if (mElement != null) {
                        return mElement;
                    }
                }
            }
            return mElement;
        }
        #endregion
    }

}

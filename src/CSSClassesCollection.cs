/*
 * Keeps a list of CSSClasses entries keyed by their ObjectType string, and Add keeps one entry per
 * ObjectType. IndexOf and the indexer find a position from an int, a type name, an entry or a
 * Type, and Render writes every entry between braces.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Web.UI;

namespace DrameTec.EasyMenu_Pro
{
    [ToolboxItem(false), Serializable()]
    public class CSSClassesCollection : CollectionBase, INamingContainer
    {
        /// <summary>
        /// Returns -1 without adding when ObjectType is null or empty. If an entry with the same
        /// ObjectType exists, the new one replaces it only when equalsToDefault() is false, and the
        /// existing index is returned either way. For example, adding two entries with the same
        /// ObjectType leaves Count at 1.
        /// </summary>
        public int Add(CSSClasses menuComponentCSSClasses)
        {
            if (menuComponentCSSClasses.ObjectType == null || menuComponentCSSClasses.ObjectType == string.Empty) return(-1);
            
            int Ind = this.IndexOf(menuComponentCSSClasses);
            if (Ind == -1)
                return this.InnerList.Add(menuComponentCSSClasses);
            else
            {
                if(!(menuComponentCSSClasses.equalsToDefault())) this[Ind] = menuComponentCSSClasses;
                return Ind;
            }
        }
        private void Remove(int index)
        {
            this.InnerList.RemoveAt(index);
        }
        private void Remove(CSSClasses menuComponentCSSClasses)
        {
            this.InnerList.Remove(menuComponentCSSClasses);
        }

        /// <summary>
        /// An int is returned as given, with no range check. The other keys are matched against
        /// ObjectType, a Type by its FullName, and give -1 when nothing matches.
        /// </summary>
        public int IndexOf(object obj)
        {
            if (obj is int)
                return (int)obj;
            else if (obj is string)
            {
                for (int i = 0; i < List.Count; i++)
                    if (((CSSClasses)List[i]).ObjectType == obj.ToString()) return i;
                return -1;
            }
            else if (obj is CSSClasses)
            {
                for (int i = 0; i < List.Count; i++)
                    if (((CSSClasses)List[i]).ObjectType == ((CSSClasses)obj).ObjectType) return i;
                return -1;
            }
            else if (obj is Type)
            {
                for (int i = 0; i < List.Count; i++)
                    if (((CSSClasses)List[i]).ObjectType == ((Type)obj).FullName) return i;
                return -1;
            }
            else
            {
                throw new ArgumentException("Only a string or an integer is permitted for the indexer.");
            }
        }

        public CSSClasses this[object obj]
        {
            get
            {
                return (CSSClasses)List[IndexOf(obj)];
            }
            set
            {
                List[IndexOf(obj)] = value;
            }
        }

        public void Render(HtmlTextWriter writer)
        {
            // Entries are separated by commas with none before the first, so two entries give
            // {A,B}, where A and B are their own Render output.
            writer.Write("{");
            bool first = true;
            foreach (CSSClasses cssclass in List)
            {
                if (!first)
                    writer.Write(",");
                cssclass.Render(writer);

                first = false;
            }
            writer.Write("}");
        }
    }
}

using System;
using System.Collections.Generic;
using System.Drawing.Design;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace DrameTec.EasyMenu_Pro
{
    public class MenuItemCollectionData : List<MenuItemData>, IStateManager
    {
        private bool _marked;

        public MenuItemCollectionData()
        {
            this._marked = false;
        }

        public bool IsTrackingViewState
        {
            get { return this._marked; }
        }

        public void LoadViewState(object state)
        {
            if (state != null)
            {
                Pair s = (Pair)state;                       // this state data needs special handling because of possible null values  
                this.Clear();

                Pair s1 = (Pair)s.First;                    // recieve the paired data (IdField - TextField)
                Pair s2 = (Pair)s.Second;                   // recieve the paired data (UrlField - ParentIdField)

                string[] idFields = (string[])s1.First;     // recieve the data from these fields
                string[] textFields = (string[])s1.Second;
                string[] urlFields = (string[])s2.First;
                string[] parentFields = (string[])s2.Second;

                // add these values all together
                for (int i = 0; i < idFields.Length; ++i)
                {
                    this.Add(new MenuItemData(idFields[i], textFields[i], urlFields[i], parentFields[i]));
                }
            }
        }

        public object SaveViewState()
        {
            int count = this.Count;
            object[] idFieldsArray = new string[count];             // create 4 array objects that will the data
            object[] textFieldsArray = new string[count];           // into an array so that we can recover them 
            object[] urlFieldsArray = new string[count];            // in a matter of one for() loop in LoadViewState()
            object[] parentFieldsArray = new string[count];

            for (int i = 0; i < count; ++i) // and add this data into our State Object
            {
                idFieldsArray[i] = this[i].DataIdField;
                textFieldsArray[i] = this[i].DataTextField;
                urlFieldsArray[i] = this[i].DataUrlField;
                parentFieldsArray[i] = this[i].DataParentIdField;
            }

            Pair s1 = new Pair(idFieldsArray, textFieldsArray);
            Pair s2 = new Pair(urlFieldsArray, parentFieldsArray);
            
            return new Pair(s1, s2);
        }

        public void TrackViewState()
        {
            this._marked = true;
        }
    }
}

namespace DrameTec.EasyMenu_Pro {
	using System;
	using System.Web;
	using System.Web.UI;
	using System.Web.UI.HtmlControls;
	using System.Collections;
	using System.ComponentModel;
	using System.Web.UI.WebControls;

	/// <summary>
	/// easyMenus collection class.
	/// </summary>
	[Serializable, ToolboxItem(false)]
	public class EasyMenusCollection : System.Collections.CollectionBase, INamingContainer {
		/// <summary>
		/// Retrieves the elements placed in a specific index
		/// </summary>
		public EasyMenu this[int index] {
			get { return (EasyMenu) this.List[index]; }
			set { this.List[index] = value; }
		}
        /// <summary>
        /// Adds an item to the collection.
        /// </summary>
        /// <param name="easyMenu"></param>
        /// <returns></returns>
        public int Add(EasyMenu easyMenu)
        {
            return this.InnerList.Add(easyMenu);
        }

		/// <summary>
		/// adds an item to the collection
		/// </summary>
		/// <param name="easyMenu"></param>
		/// <param name="index"></param>
		/// <returns></returns>
		public int AddAt(EasyMenu easyMenu, int index) {
			ArrayList oldItems = (ArrayList) this.InnerList.Clone();
			this.InnerList.Clear();
			this.InnerList.AddRange(oldItems.GetRange(0, index));
			int addedAt = this.InnerList.Add(easyMenu);
			this.InnerList.AddRange(oldItems.GetRange(index, oldItems.Count - index));
			return addedAt;
		}
		/// <summary>
		/// Removes the specified index.
		/// </summary>
		/// <param name="index">The index.</param>
		public void Remove(int index) {
			InnerList.RemoveAt(index);
		}
		/// <summary>
		/// Removes the specified easy menu.
		/// </summary>
		/// <param name="easyMenu">The easy menu.</param>
		public void Remove(EasyMenu easyMenu) {
			InnerList.Remove(easyMenu);
		}
		/// <summary>
		/// Gets the index of object in the collection.
		/// </summary>
		/// <param name="easyMenu">The easy menu.</param>
		/// <returns></returns>
		public int getIndexOf(EasyMenu easyMenu) {
			for (int i = 0; i < Count; i++)
				if (this[i] == easyMenu)
					return i;
			return -1;
		}
	}
}

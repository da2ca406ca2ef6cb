namespace DrameTec.EasyMenu_Pro {
	using System;
	using System.Web;
	using System.Web.UI;
	using System.Web.UI.HtmlControls;
	using System.Collections;
	using System.ComponentModel;
	using System.Web.UI.WebControls;

	/// <summary>
	/// menuItem collection class.
	/// </summary>
	[Serializable, ToolboxItem(false)]
	public class MenuItemBaseCollection : System.Collections.CollectionBase {
		private CSSClassesCollection _classes;

		 /// <summary>
		 /// Initializes a new instance of the <see cref="MenuItemBaseCollection"/> class.
		 /// </summary>
		 /// <param name="classes">The classes.</param>
		public MenuItemBaseCollection(CSSClassesCollection classes) {
			_classes = classes;
		}

		/// <summary>
		/// retrieves the elements placed in a specific index
		/// </summary>
		public ItemBase this[int index] {
			get {
				return (ItemBase)this.List[index];
			}
			set {
				this.List[index] = value;
			}
		}
		
		/// <summary>
		/// Determines whether the specified menu component contains menu component.
		/// </summary>
		/// <param name="menuComponent">The menu component.</param>
		/// <returns></returns>
		public bool Contains(ItemBase menuComponent) {
			if (menuComponent.GetType().Name.Equals("MenuItem")) return InnerList.Contains(menuComponent);
			if (menuComponent.GetType().Name.Equals("MenuSeparator")) return InnerList.Contains(menuComponent);
			return false;
		}

		/// <summary>
		/// Adds the specified menu component.
		/// </summary>
		/// <param name="menuComponent">The menu component.</param>
		/// <returns></returns>
		public int Add(ItemBase menuComponent) {
			if (!InnerList.Contains(menuComponent)) {
				_classes.Add(new CSSClasses(menuComponent.GetType()));
				return InnerList.Add(menuComponent);
			}
			return -1;
		}
		/// <summary>
		/// Adds at.
		/// </summary>
		/// <param name="menuComponent">The menu component.</param>
		/// <param name="index">The index.</param>
		/// <returns></returns>
		public int AddAt(ItemBase menuComponent, int index) {
			if (!InnerList.Contains(menuComponent)) {
				_classes.Add(new CSSClasses(menuComponent.GetType()));
				ArrayList oldItems = (ArrayList)InnerList.Clone();
				InnerList.Clear();
				InnerList.AddRange(oldItems.GetRange(0, index));
				int addedAt = InnerList.Add(menuComponent);
				InnerList.AddRange(oldItems.GetRange(index, oldItems.Count - index));
				return addedAt;
			}
			return -1;
		}
		/// <summary>
		/// Adds the CSS classes of a component that the page parser adds to the collection.
		/// </summary>
		protected override void OnInsert(int index, object value) {
			_classes.Add(new CSSClasses(value.GetType()));
		}
		/// <summary>
		/// Removes the specified index.
		/// </summary>
		/// <param name="index">The index.</param>
		public void Remove(int index) {
			InnerList.RemoveAt(index);
			removeUnusedClasses();
		}
		/// <summary>
		/// Removes the specified menu component.
		/// </summary>
		/// <param name="menuComponent">The menu component.</param>
		public void Remove(ItemBase menuComponent) {
			InnerList.Remove(menuComponent);
			this.removeUnusedClasses();
		}

		/// <summary>
		/// Removes the unused classes.
		/// </summary>
		public void removeUnusedClasses() {
			int i = 0;
			while (i <_classes.Count) {
				bool exists = false;
				for (int j=0;j<Count;j++)
					if (_classes[i].ObjectType == this[j].GetType().FullName) exists = true;
				if (!exists) _classes.RemoveAt(i);
				else i++;
			}
		}

		/// <summary>
		/// Firsts the index of type.
		/// </summary>
		/// <param name="type">The type.</param>
		/// <returns></returns>
		public int firstIndexOfType(string type) {
			for (int i = 0; i < List.Count; i++)
				if (List[i].GetType().FullName == type) return i;
			return -1;
		}
	}
}

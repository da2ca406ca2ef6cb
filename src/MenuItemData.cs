namespace DrameTec.EasyMenu_Pro {
	/// <summary>
	/// Data aware properties of the MenuItem
	/// </summary>
	public class MenuItemData {
		/// <summary>
		/// the DataText
		/// </summary>
		private string _dataText = string.Empty;
		/// <summary>
		/// the DataUrl
		/// </summary>
		private string _dataUrl = string.Empty;
		/// <summary>
		/// the DataParentId
		/// </summary>
		private string _dataParent = string.Empty;
		/// <summary>
		/// the DataId
		/// </summary>
		private string _dataIdField = string.Empty;

		///<summary>
		/// default constructor
		///</summary>
		public MenuItemData() {
		}

		/// <summary>
		/// Gets or sets the text field.
		/// </summary>
		/// <value>The text field.</value>
		public string DataTextField {
			get { return _dataText; }
			set { _dataText = value; }
		}
		/// <summary>
		/// Gets or sets the url field.
		/// </summary>
		/// <value>The url field.</value>
		public string DataUrlField {
			get { return _dataUrl; }
			set { _dataUrl = value; }
		}
		/// <summary>
		/// Gets or sets the data parent id field.
		/// </summary>
		/// <value>The data parent id field.</value>
		public string DataParentIdField {
			get { return _dataParent; }
			set { _dataParent = value; }
		}
		/// <summary>
		/// Gets or sets the data id field.
		/// </summary>
		/// <value>The data id field.</value>
		public string DataIdField {
			get { return _dataIdField; }
			set { _dataIdField = value; }
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="MenuItemData"/> class.
		/// </summary>
		/// <param name="id">The id.</param>
		/// <param name="innerText">The inner text.</param>
		/// <param name="url">The URL.</param>
		/// <param name="parentId">The parent id.</param>
		public MenuItemData(string id, string innerText, string url, string parentId) : this() {
			DataIdField = id;
			DataTextField = innerText;
			DataUrlField = url;
			DataParentIdField = parentId;
		}
		/// <summary>
		/// Creats the menu from DB.
		/// </summary>
		/// <param name="menuItemList">The menu item list.</param>
		/// <param name="subMenuProperty">The sub menu property.</param>
		/// <returns>EasyMenusCollection.</returns>
		public EasyMenusCollection CreatSubMenuFromDB(MenuItemCollectionData menuItemList, MenuDataItemProperties subMenuProperty) {
			EasyMenusCollection easyMenuCollection = new EasyMenusCollection();
			while (menuItemList.Count > 0) {
				MenuItemData firstItem = menuItemList[0];
				string parentId = firstItem.DataParentIdField;
				EasyMenu children = new EasyMenu();
				children.ID = "ob_em_" + parentId;
				children.ShowEvent = subMenuProperty.ShowEvent;
				children.AttachTo = "ob_emItem_" + parentId;
				children.StyleFolder = subMenuProperty.StyleFolder;
				children.Width = subMenuProperty.Width;
				children.Align = subMenuProperty.Align;
				children.ZIndex = subMenuProperty.ZIndex;
				children.OffsetHorizontal = subMenuProperty.OffsetHorizontal;
				children.OffsetVertical = subMenuProperty.OffsetVertical;
				children.UseIcons = subMenuProperty.UseIcons;
				children.IconsPosition = subMenuProperty.IconsPosition;
				children.Position = subMenuProperty.Position;
				children.DropdownIncrement = subMenuProperty.DropdownIncrement;
				children.DropInterval = subMenuProperty.DropInterval;
				children.KeepOpen = subMenuProperty.KeepOpen;
				children.RepeatColumns = subMenuProperty.RepeatColumns;
				children.AddMenuItem("ob_emItem_" + firstItem.DataIdField, firstItem.DataTextField, string.Empty, firstItem.DataUrlField, string.Empty, string.Empty);

				menuItemList.Remove(menuItemList[0]);
				for (int i = 0; i < menuItemList.Count; i++) {
					if (parentId == menuItemList[i].DataParentIdField) {
						children.AddMenuItem("ob_emItem_" + menuItemList[i].DataIdField, menuItemList[i].DataTextField, string.Empty,
							menuItemList[i].DataUrlField, string.Empty, string.Empty);
						menuItemList.Remove(menuItemList[i]);
						i--;
					}
				}
				easyMenuCollection.Add(children);
			}
			return easyMenuCollection;
		}
	}
}

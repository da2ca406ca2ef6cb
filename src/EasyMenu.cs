[assembly: System.Web.UI.WebResource("DrameTec.EasyMenu_Pro.easymenu.js", "text/javascript")]

namespace DrameTec.EasyMenu_Pro {
	using System;
	using System.Collections;
	using System.ComponentModel;
	using System.Text;
	using System.Web;
	using System.Web.UI;

	/// <summary>
	/// The menu control: renders its components and pops them up at an element of the page.
	/// </summary>
	[ToolboxData("<{0}:EasyMenu runat=\"server\"></{0}:EasyMenu>")]
	[ParseChildren(true), PersistChildren(false)]
	public class EasyMenu : Control {
		private const string ScriptResource = "DrameTec.EasyMenu_Pro.easymenu.js";
		private CSSClassesCollection _cssClasses;
		private MenuItemBaseCollection _components;
		private MenuItemCollectionData _menuItemsData = new MenuItemCollectionData();
		private MenuDataItemProperties _subMenuProperties = new MenuDataItemProperties();
		private object _dataSource;

		#region Menu settings
		/// <summary>
		/// Gets or sets the event of the AttachTo element that shows the menu.
		/// </summary>
		[Bindable(true), Category("Menu settings"), DefaultValue(MenuShowEvent.MouseOver), Description("Event of the AttachTo element that shows the menu.")]
		public MenuShowEvent ShowEvent {
			get { object saved = ViewState["ShowEvent"]; return (saved == null) ? MenuShowEvent.MouseOver : (MenuShowEvent) saved; }
			set { ViewState["ShowEvent"] = value; }
		}

		/// <summary>
		/// Gets or sets the id of the element the menu is attached to.
		/// </summary>
		[Bindable(true), Category("Menu settings"), DefaultValue(""), Description("Id of the element the menu is attached to.")]
		public string AttachTo {
			get { object saved = ViewState["AttachTo"]; return (saved == null) ? string.Empty : (string) saved; }
			set { ViewState["AttachTo"] = value; }
		}

		/// <summary>
		/// Gets or sets the folder that holds style.css.
		/// </summary>
		[Bindable(true), Category("Appearance"), DefaultValue(""), Description("Folder that holds the menu's style.css.")]
		[Editor(typeof(System.Web.UI.Design.UrlEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public string StyleFolder {
			get { object saved = ViewState["StyleFolder"]; return (saved == null) ? string.Empty : (string) saved; }
			set { ViewState["StyleFolder"] = value.Trim(); }
		}

		/// <summary>
		/// Gets or sets the width of the menu, in px when it ends with a digit (the rule of MenuDataItemProperties).
		/// </summary>
		[Bindable(true), Category("Appearance"), DefaultValue("130px"), Description("Width of the menu.")]
		public string Width {
			get { object saved = ViewState["Width"]; return (saved == null) ? "130px" : (string) saved; }
			set {
				MenuDataItemProperties rule = new MenuDataItemProperties();
				rule.Width = value;
				ViewState["Width"] = rule.Width;
			}
		}

		/// <summary>
		/// Gets or sets where the menu shows; sets the corners to align as MenuDataItemProperties does.
		/// </summary>
		[Bindable(true), Category("Menu settings"), DefaultValue(MenuAlign.Cursor), Description("Where the menu shows.")]
		public MenuAlign Align {
			get { object saved = ViewState["Align"]; return (saved == null) ? MenuAlign.Cursor : (MenuAlign) saved; }
			set {
				ViewState["Align"] = value;
				MenuDataItemProperties rule = new MenuDataItemProperties();
				rule.Align = value;
				AlignMenuCorner = rule.AlignMenuCorner;
				AlignElementCorner = rule.AlignElementCorner;
			}
		}

		/// <summary>
		/// Gets or sets the menu's corner to align.
		/// </summary>
		[Bindable(true), Category("Menu settings"), DefaultValue(Corner.TopLeft), Description("EasyMenu's menu corner to align.")]
		public Corner AlignMenuCorner {
			get { object saved = ViewState["AlignMenuCorner"]; return (saved == null) ? Corner.TopLeft : (Corner) saved; }
			set { ViewState["AlignMenuCorner"] = value; }
		}

		/// <summary>
		/// Gets or sets the element's corner to align.
		/// </summary>
		[Bindable(true), Category("Menu settings"), DefaultValue(Corner.TopRight), Description("EasyMenu's element corner to align.")]
		public Corner AlignElementCorner {
			get { object saved = ViewState["AlignElementCorner"]; return (saved == null) ? Corner.TopRight : (Corner) saved; }
			set { ViewState["AlignElementCorner"] = value; }
		}

		/// <summary>
		/// Gets or sets the z-index of the menu.
		/// </summary>
		[Bindable(true), Category("Appearance"), DefaultValue(0), Description("Z-index of the menu.")]
		public int ZIndex {
			get { object saved = ViewState["ZIndex"]; return (saved == null) ? 0 : (int) saved; }
			set { ViewState["ZIndex"] = value; }
		}

		/// <summary>
		/// Gets or sets the horizontal offset of the menu, in pixels.
		/// </summary>
		[Bindable(true), Category("Menu settings"), DefaultValue(0), Description("Horizontal offset of the menu.")]
		public int OffsetHorizontal {
			get { object saved = ViewState["OffsetHorizontal"]; return (saved == null) ? 0 : (int) saved; }
			set { ViewState["OffsetHorizontal"] = value; }
		}

		/// <summary>
		/// Gets or sets the vertical offset of the menu, in pixels.
		/// </summary>
		[Bindable(true), Category("Menu settings"), DefaultValue(0), Description("Vertical offset of the menu.")]
		public int OffsetVertical {
			get { object saved = ViewState["OffsetVertical"]; return (saved == null) ? 0 : (int) saved; }
			set { ViewState["OffsetVertical"] = value; }
		}

		/// <summary>
		/// Gets or sets a value indicating whether the items show their icons.
		/// </summary>
		[Bindable(true), Category("Appearance"), DefaultValue(false), Description("If the items show their icons.")]
		public bool UseIcons {
			get { object saved = ViewState["UseIcons"]; return (saved != null) && (bool) saved; }
			set { ViewState["UseIcons"] = value; }
		}

		/// <summary>
		/// Gets or sets the side of the icons.
		/// </summary>
		[Bindable(true), Category("Appearance"), DefaultValue(MenuIconsPosition.Left), Description("Side of the items the icons show on.")]
		public MenuIconsPosition IconsPosition {
			get { object saved = ViewState["IconsPosition"]; return (saved == null) ? MenuIconsPosition.Left : (MenuIconsPosition) saved; }
			set { ViewState["IconsPosition"] = value; }
		}

		/// <summary>
		/// Gets or sets the layout of the items.
		/// </summary>
		[Bindable(true), Category("Appearance"), DefaultValue(MenuPosition.Vertical), Description("Items in one row or one column.")]
		public MenuPosition Position {
			get { object saved = ViewState["Position"]; return (saved == null) ? MenuPosition.Vertical : (MenuPosition) saved; }
			set { ViewState["Position"] = value; }
		}

		/// <summary>
		/// Gets or sets the pixels the menu opens by at each step.
		/// </summary>
		[Bindable(true), Category("Menu settings"), DefaultValue(10), Description("Pixels the menu opens by at each step.")]
		public int DropdownIncrement {
			get { object saved = ViewState["DropdownIncrement"]; return (saved == null) ? 10 : (int) saved; }
			set { ViewState["DropdownIncrement"] = value; }
		}

		/// <summary>
		/// Gets or sets the milliseconds between the steps of opening.
		/// </summary>
		[Bindable(true), Category("Menu settings"), DefaultValue(10), Description("Milliseconds between the steps of opening.")]
		public int DropInterval {
			get { object saved = ViewState["DropInterval"]; return (saved == null) ? 10 : (int) saved; }
			set { ViewState["DropInterval"] = value; }
		}

		/// <summary>
		/// Gets or sets a value indicating whether the menu stays open when the pointer leaves.
		/// </summary>
		[Bindable(true), Category("Menu settings"), DefaultValue(false), Description("If the menu stays open when the pointer leaves it.")]
		public bool KeepOpen {
			get { object saved = ViewState["KeepOpen"]; return (saved != null) && (bool) saved; }
			set { ViewState["KeepOpen"] = value; }
		}

		/// <summary>
		/// Gets or sets the number of columns of a vertical menu.
		/// </summary>
		[Bindable(true), Category("Appearance"), DefaultValue(1), Description("Number of columns of a vertical menu.")]
		public int RepeatColumns {
			get { object saved = ViewState["RepeatColumns"]; return (saved == null) ? 1 : (int) saved; }
			set { ViewState["RepeatColumns"] = value; }
		}
		#endregion

		/// <summary>
		/// Gets the CSS class names of each component type in the menu.
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public CSSClassesCollection CSSClasses {
			get {
				if (_cssClasses == null) _cssClasses = new CSSClassesCollection();
				return _cssClasses;
			}
		}

		/// <summary>
		/// Gets the items and separators of the menu.
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public MenuItemBaseCollection Components {
			get {
				if (_components == null) _components = new MenuItemBaseCollection(CSSClasses);
				return _components;
			}
		}

		/// <summary>
		/// Adds a menu item.
		/// </summary>
		/// <returns>The added item.</returns>
		public MenuItem AddMenuItem(string id, string innerHtml, string icon, string url, string urlTarget, string onClientClick) {
			MenuItem item = new MenuItem(id, innerHtml, icon, url, urlTarget, onClientClick);
			Components.Add(item);
			return item;
		}

		#region Data
		/// <summary>
		/// Gets or sets the rows the menu and its sub menus are built from.
		/// </summary>
		[Bindable(true), Category("Data"), DefaultValue(null), Description("Rows the menu and its sub menus are built from.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public object DataSource {
			get { return _dataSource; }
			set { _dataSource = value; }
		}

		/// <summary>
		/// Gets or sets the column that holds the id of an item.
		/// </summary>
		[Category("Data"), DefaultValue(""), Description("Column that holds the id of an item.")]
		public string DataIdField {
			get { object saved = ViewState["DataIdField"]; return (saved == null) ? string.Empty : (string) saved; }
			set { ViewState["DataIdField"] = value; }
		}

		/// <summary>
		/// Gets or sets the column that holds the text of an item.
		/// </summary>
		[Category("Data"), DefaultValue(""), Description("Column that holds the text of an item.")]
		public string DataTextField {
			get { object saved = ViewState["DataTextField"]; return (saved == null) ? string.Empty : (string) saved; }
			set { ViewState["DataTextField"] = value; }
		}

		/// <summary>
		/// Gets or sets the column that holds the url of an item.
		/// </summary>
		[Category("Data"), DefaultValue(""), Description("Column that holds the url of an item.")]
		public string DataUrlField {
			get { object saved = ViewState["DataUrlField"]; return (saved == null) ? string.Empty : (string) saved; }
			set { ViewState["DataUrlField"] = value; }
		}

		/// <summary>
		/// Gets or sets the column that holds the id of an item's parent; empty for the menu's own items.
		/// </summary>
		[Category("Data"), DefaultValue(""), Description("Column that holds the id of an item's parent.")]
		public string DataParentIdField {
			get { object saved = ViewState["DataParentIdField"]; return (saved == null) ? string.Empty : (string) saved; }
			set { ViewState["DataParentIdField"] = value; }
		}

		/// <summary>
		/// Gets or sets the ID of the placeholder that takes the sub menus built from the data.
		/// </summary>
		[Category("Data"), DefaultValue(""), Description("ID of the placeholder that takes the sub menus.")]
		public string MenuContainerID {
			get { object saved = ViewState["MenuContainerID"]; return (saved == null) ? string.Empty : (string) saved; }
			set { ViewState["MenuContainerID"] = value; }
		}

		/// <summary>
		/// Gets the settings of the sub menus built from the data.
		/// </summary>
		[Category("Data"), Description("Settings of the sub menus built from the data."), NotifyParentProperty(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public MenuDataItemProperties SubMenuProperties {
			get { return _subMenuProperties; }
		}

		/// <summary>
		/// Reads the rows of the data source and builds the menu's items and sub menus from them.
		/// </summary>
		public override void DataBind() {
			base.DataBind();
			_menuItemsData.Clear();
			try {
				IEnumerable rows = (DataSource is IListSource) ? ((IListSource) DataSource).GetList() : (IEnumerable) DataSource;
				foreach (object row in rows)
					_menuItemsData.Add(new MenuItemData(DataField(row, DataIdField), DataField(row, DataTextField), DataField(row, DataUrlField), DataField(row, DataParentIdField)));
			}
			catch (Exception ex) {
				throw EasyMenuExceptions.DatabaseError(ex.Message);
			}
			CreateMenusFromData();
		}

		private static string DataField(object row, string field) {
			return (field == string.Empty) ? string.Empty : Convert.ToString(DataBinder.GetPropertyValue(row, field));
		}

		/// <summary>
		/// Adds the rows with no parent as items and the others as sub menus in the placeholder.
		/// </summary>
		private void CreateMenusFromData() {
			MenuItemCollectionData subItems = new MenuItemCollectionData();
			foreach (MenuItemData data in _menuItemsData) {
				if (data.DataParentIdField == string.Empty)
					AddMenuItem("ob_emItem_" + data.DataIdField, data.DataTextField, string.Empty, data.DataUrlField, string.Empty, string.Empty);
				else
					subItems.Add(data);
			}
			if (subItems.Count == 0) return;
			Control container = NamingContainer.FindControl(MenuContainerID);
			if (container == null) throw EasyMenuExceptions.MenuContainerNotFoundError(MenuContainerID);
			foreach (EasyMenu menu in new MenuItemData().CreatSubMenuFromDB(subItems, SubMenuProperties))
				container.Controls.Add(menu);
		}

		protected override void TrackViewState() {
			base.TrackViewState();
			_menuItemsData.TrackViewState();
		}

		protected override object SaveViewState() {
			return new Pair(base.SaveViewState(), (_menuItemsData.Count == 0) ? null : _menuItemsData.SaveViewState());
		}

		protected override void LoadViewState(object savedState) {
			Pair state = (Pair) savedState;
			base.LoadViewState(state.First);
			if (state.Second == null) return;
			_menuItemsData.LoadViewState(state.Second);
			CreateMenusFromData();
		}
		#endregion

		/// <summary>
		/// Makes the components child controls of the menu, so that they post back.
		/// </summary>
		private void AddComponentsToControls() {
			foreach (ItemBase component in Components)
				if (component.Parent != this) Controls.Add(component);
		}

		protected override void OnLoad(EventArgs e) {
			base.OnLoad(e);
			AddComponentsToControls();
		}

		protected override void OnPreRender(EventArgs e) {
			base.OnPreRender(e);
			AddComponentsToControls();
			ScriptManagerHelperAJAXPage helper = new ScriptManagerHelperAJAXPage(this);
			string styleFile = (StyleFolder == string.Empty) ? string.Empty : ResolveUrl(StyleFolder.TrimEnd('/') + "/style.css");
			if (helper.IsInAsyncCallback) {
				helper.RegisterScriptFile(this, ScriptResource, Page.ClientScript.GetWebResourceUrl(typeof(EasyMenu), ScriptResource));
				if (styleFile != string.Empty) helper.RegisterStyleFile(this, "style:" + styleFile, styleFile);
				helper.RegisterScript(this, "EasyMenu_" + ClientID, ClientScriptCall);
			}
			else {
				Page.ClientScript.RegisterClientScriptResource(typeof(EasyMenu), ScriptResource);
				if (styleFile != string.Empty)
					Page.ClientScript.RegisterClientScriptBlock(typeof(EasyMenu), "style:" + styleFile, "<link rel=\"stylesheet\" type=\"text/css\" href=\"" + styleFile + "\" />", false);
				Page.ClientScript.RegisterStartupScript(typeof(EasyMenu), ClientID, ClientScriptCall, true);
			}
		}

		/// <summary>
		/// Gets the client script call that sets the menu up.
		/// </summary>
		private string ClientScriptCall {
			get {
				StringBuilder sb = new StringBuilder();
				HtmlTextWriter classes = new HtmlTextWriter(new System.IO.StringWriter(sb));
				CSSClasses.Render(classes);
				return "easyMenu_init('" + ClientID + "','" + HttpUtility.JavaScriptStringEncode(AttachTo) + "',{showEvent:'" + ShowEvent +
					"',align:'" + Align + "',menuCorner:'" + AlignMenuCorner + "',elementCorner:'" + AlignElementCorner +
					"',offsetHorizontal:" + OffsetHorizontal + ",offsetVertical:" + OffsetVertical + ",zIndex:" + ZIndex +
					",dropdownIncrement:" + DropdownIncrement + ",dropInterval:" + DropInterval + ",keepOpen:" + KeepOpen.ToString().ToLower() + "}," + sb + ");";
			}
		}

		protected override void Render(HtmlTextWriter writer) {
			writer.Write("<div id=\"" + ClientID + "\" data-easymenu=\"true\" class=\"easyMenu\" style=\"position:absolute;overflow:hidden;" +
				(ShowEvent == MenuShowEvent.Always ? "" : "display:none;") + "z-index:" + ZIndex + ";width:" + Width + "\">");
			writer.Write("<table cellspacing=\"0\" cellpadding=\"0\" style=\"width:100%\">");
			int perRow = (Position == MenuPosition.Horizontal) ? Components.Count : Math.Max(RepeatColumns, 1);
			for (int i = 0; i < Components.Count; i++) {
				if (i % perRow == 0) writer.Write("<tr>");
				RenderComponent(writer, Components[i]);
				if (i % perRow == perRow - 1 || i == Components.Count - 1) writer.Write("</tr>");
			}
			writer.Write("</table></div>");
		}

		private void RenderComponent(HtmlTextWriter writer, ItemBase component) {
			CSSClasses c = CSSClasses[component.GetType()];
			writer.Write("<td><table id=\"" + component.ClientID + "\" data-emtype=\"" + component.GetType().Name + "\" data-autohide=\"" +
				(component.AutoHideMenu && !(component is MenuSeparator)).ToString().ToLower() + "\" class=\"" + c.Component +
				"\" data-em=\"c\" cellspacing=\"0\" cellpadding=\"0\" style=\"width:100%\"" + component.AddonAttributes + "><tr>");
			writer.Write("<td class=\"" + c.ComponentLeftRoundCornerCell + "\" data-em=\"c_lrc\"></td>");
			string iconCell = !UseIcons ? string.Empty : "<td class=\"" + c.ComponentIconCell + "\" data-em=\"c_i\">" +
				(component.Icon == string.Empty ? "" : "<img src=\"" + HttpUtility.HtmlAttributeEncode(ResolveUrl(component.Icon)) + "\" alt=\"\" />") + "</td>";
			if (IconsPosition == MenuIconsPosition.Left) writer.Write(iconCell);
			writer.Write("<td class=\"" + c.ComponentContentCell + "\" data-em=\"c_c\">");
			component.RenderControl(writer);
			writer.Write("</td>");
			if (IconsPosition == MenuIconsPosition.Right) writer.Write(iconCell);
			writer.Write("<td class=\"" + c.ComponentSubMenuCell + "\" data-em=\"c_m\"></td>");
			writer.Write("<td class=\"" + c.ComponentRightRoundCornerCell + "\" data-em=\"c_rrc\"></td></tr></table></td>");
		}
	}
}

namespace DrameTec.EasyMenu_Pro {
	using System;
	using System.ComponentModel;
	using System.Xml;
	using System.Drawing;
	
	/// <summary>
	/// Provides a class for menu separator.
	/// </summary>
	[Serializable, ToolboxItem(false)]
	public class MenuSeparator : ItemBase {
		/// <summary>
		/// Gets or sets the text or any client side code to display.
		/// </summary>
		/// <value>The inner HTML.</value>
		[Bindable(true), Category("Behavior"), Description("Text or any client side code to display."), DefaultValue("<hr noshade size=1>"), NotifyParentProperty(true)]
		public override string InnerHtml {
			get {
				object saved = this.ViewState["InnerHTML"];
				return (saved == null) ? "&nbsp;": (string) saved;
			}
			set { this.ViewState["InnerHTML"] = value; }
		}

		/// <summary>
		/// Gets or sets a value indicating whether [auto hide menu].
		/// </summary>
		/// <value>
		/// 	<c>true</c> if [auto hide menu]; otherwise, <c>false</c>.
		/// </value>
		[Bindable(true), Category("Behavior"), DefaultValue(true), Description("If the menu should hide upon clicking this item or not.")]
		public override bool AutoHideMenu {
			get {
				return true;
			}
			set {}
		}

		/// <summary>
		/// Gets the addon attributes.
		/// </summary>
		/// <value>The addon attributes.</value>
		public override string AddonAttributes {
			get {
				return string.Empty;
			}
		}

		/// <summary>
		/// Gets or sets the icon.
		/// </summary>
		/// <value>The icon.</value>
		[Bindable(true), Category("Appearance"), DefaultValue(""), Description("Image to show near the MenuItem.")]
		[Editor(typeof(System.Web.UI.Design.UrlEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public override string Icon {
			get {
				if (AllowsIcon) {
					object saved = this.ViewState["Icon"];
					return (saved == null) ? string.Empty: (string) saved;
				}
				return string.Empty;
			}
			set { this.ViewState["Icon"] = value; }
		}

		/// <summary>
		/// Gets or sets a value indicating whether [allows icon].
		/// </summary>
		/// <value><c>true</c> if [allows icon]; otherwise, <c>false</c>.</value>
		[Category("Appearance"), DefaultValue(false), Description("Image to show near the MenuItem."), Bindable(true)]
		public override bool AllowsIcon {
			get {
				object saved = this.ViewState["AllowsIcon"];
				return (saved != null) && ((bool) saved);
			}
			set { this.ViewState["AllowsIcon"] = value; }
		}

		#region Component Names
		/// <summary>
		/// Gets the component.
		/// </summary>
		/// <value>The component.</value>
		public static new string Component {get {return "easyMenuSeparator";}}
		/// <summary>
		/// Gets the component content cell.
		/// </summary>
		/// <value>The component content cell.</value>
		public static new string ComponentContentCell {get {return "easyMenuSeparatorContentCell";}}
		/// <summary>
		/// Gets the component content cell over.
		/// </summary>
		/// <value>The component content cell over.</value>
		public static new string ComponentContentCellOver {get {return "easyMenuSeparatorContentCellOver";}}
		/// <summary>
		/// Gets the component left round corner cell.
		/// </summary>
		/// <value>The component left round corner cell.</value>
		public static new string ComponentLeftRoundCornerCell {get {return "easyMenuSeparatorLeftRoundCornerCell";}}
		/// <summary>
		/// Gets the component left round corner cell over.
		/// </summary>
		/// <value>The component left round corner cell over.</value>
		public static new string ComponentLeftRoundCornerCellOver {get {return "easyMenuSeparatorLeftRoundCornerCellOver";}}
		/// <summary>
		/// Gets the component right round corner cell.
		/// </summary>
		/// <value>The component right round corner cell.</value>
		public static new string ComponentRightRoundCornerCell {get {return "easyMenuSeparatorRightRoundCornerCell";}}
		/// <summary>
		/// Gets the component right round corner cell over.
		/// </summary>
		/// <value>The component right round corner cell over.</value>
		public static new string ComponentRightRoundCornerCellOver {get {return "easyMenuSeparatorRightRoundCornerCellOver";}}
		/// <summary>
		/// Gets the component icon cell.
		/// </summary>
		/// <value>The component icon cell.</value>
		public static new string ComponentIconCell {get {return "easyMenuSeparatorIconCell";}}
		/// <summary>
		/// Gets the component icon cell over.
		/// </summary>
		/// <value>The component icon cell over.</value>
		public static new string ComponentIconCellOver {get {return "easyMenuSeparatorIconCellOver";}}
		/// <summary>
		/// Gets the component sub menu cell.
		/// </summary>
		/// <value>The component sub menu cell.</value>
		public static new string ComponentSubMenuCell {get {return "easyMenuSeparatorSubMenuCell";}}
		/// <summary>
		/// Gets the component sub menu cell over.
		/// </summary>
		/// <value>The component sub menu cell over.</value>
		public static new string ComponentSubMenuCellOver {get {return "easyMenuSeparatorSubMenuCellOver";}}
		/// <summary>
		/// Gets the component over.
		/// </summary>
		/// <value>The component over.</value>
		public static new string ComponentOver {get {return "easyMenuSeparatorOver";}}
		#endregion

		/// <summary>
		/// Initializes a new instance of the <see cref="MenuSeparator"/> class.
		/// </summary>
		public MenuSeparator() {
			InnerHtml = "<hr noshade size=1>";
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="MenuSeparator"/> class.
		/// </summary>
		/// <param name="id">The id.</param>
		public MenuSeparator(string id): this () {
			ID = id;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="MenuSeparator"/> class.
		/// </summary>
		/// <param name="id">The id.</param>
		/// <param name="InnerHtml">The inner HTML.</param>
		public MenuSeparator(string id, string InnerHtml): this(id) {
			this.InnerHtml = (InnerHtml != string.Empty) ? InnerHtml : "<hr noshade size=1>";
		}

		/// <summary>
		/// Serializes the specified parent node.
		/// </summary>
		/// <param name="parentNode">The parent node.</param>
		public override void Serialize(ref XmlElement parentNode) {
			parentNode.SetAttribute("ID", this.ID);
			parentNode.SetAttribute("InnerHtml", this.InnerHtml);
			parentNode.SetAttribute("AllowsIcon", this.AllowsIcon.ToString());
		}

		/// <summary>
		/// Deserializes the specified parent node.
		/// </summary>
		/// <param name="parentNode">The parent node.</param>
		public override void Deserialize(XmlElement parentNode) {
			ID = parentNode.GetAttribute("ID");
			InnerHtml = parentNode.GetAttribute("InnerHtml");
			AllowsIcon = bool.Parse(parentNode.GetAttribute("AllowsIcon"));
		}
	}
}

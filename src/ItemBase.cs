namespace DrameTec.EasyMenu_Pro {
	using System;
	using System.Web.UI;
	using System.Xml;
	using System.ComponentModel;
	using System.Drawing;
	
	/// <summary>
	/// Provides a class for link menu item.
	/// </summary>
	[Serializable, ToolboxItem(false)]
	public abstract class ItemBase : Control, INamingContainer {
		/// <summary>
		/// Gets the addon attributes.
		/// </summary>
		/// <value>The addon attributes.</value>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public abstract string AddonAttributes { get; }

		/// <summary>
		/// Gets or sets a value indicating whether [allows icon].
		/// </summary>
		/// <value><c>true</c> if [allows icon]; otherwise, <c>false</c>.</value>
		public abstract bool AllowsIcon { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether [auto hide menu].
		/// </summary>
		/// <value>
		/// 	<c>true</c> if [auto hide menu]; otherwise, <c>false</c>.
		/// </value>
		public abstract bool AutoHideMenu { get; set; }

		/// <summary>
		/// Gets or sets the icon.
		/// </summary>
		/// <value>The icon.</value>
		[Bindable(true), Category("Appearance"), DefaultValue(""), Description("Image to show near the MenuComponent.")]
		[Editor(typeof(System.Web.UI.Design.UrlEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public abstract string Icon { get; set; }

		/// <summary>
		/// Gets or sets the text or any client side code to display.
		/// </summary>
		/// <value>The inner HTML.</value>
		[Bindable(true), Category("Behavior"), Description("Text or any client side code to display."), DefaultValue(""), NotifyParentProperty(true)]
		public abstract string InnerHtml { get; set; }

		/// <summary>
		/// Serializes the specified parent node.
		/// </summary>
		/// <param name="parentNode">The parent node.</param>
		public abstract void Serialize(ref XmlElement parentNode);
		/// <summary>
		/// Deserializes the specified parent node.
		/// </summary>
		/// <param name="parentNode">The parent node.</param>
		public abstract void Deserialize(XmlElement parentNode);

		#region Properties

		#region Component Names
		/// <summary>
		/// Gets the component.
		/// </summary>
		/// <value>The component.</value>
		public static string Component {get {return "easyMenuItem";}}
		/// <summary>
		/// Gets the component content cell.
		/// </summary>
		/// <value>The component content cell.</value>
		public static string ComponentContentCell {get {return "easyMenuItemContentCell";}}
		/// <summary>
		/// Gets the component content cell over.
		/// </summary>
		/// <value>The component content cell over.</value>
		public static string ComponentContentCellOver {get {return "easyMenuItemContentCellOver";}}
		/// <summary>
		/// Gets the component left round corner cell.
		/// </summary>
		/// <value>The component left round corner cell.</value>
		public static string ComponentLeftRoundCornerCell {get {return "easyMenuItemLeftRoundCornerCell";}}
		/// <summary>
		/// Gets the component left round corner cell over.
		/// </summary>
		/// <value>The component left round corner cell over.</value>
		public static string ComponentLeftRoundCornerCellOver {get {return "easyMenuItemLeftRoundCornerCellOver";}}
		/// <summary>
		/// Gets the component right round corner cell.
		/// </summary>
		/// <value>The component right round corner cell.</value>
		public static string ComponentRightRoundCornerCell {get {return "easyMenuItemRightRoundCornerCell";}}
		/// <summary>
		/// Gets the component right round corner cell over.
		/// </summary>
		/// <value>The component right round corner cell over.</value>
		public static string ComponentRightRoundCornerCellOver {get {return "easyMenuItemRightRoundCornerCellOver";}}
		/// <summary>
		/// Gets the component icon cell.
		/// </summary>
		/// <value>The component icon cell.</value>
		public static string ComponentIconCell {get {return "easyMenuItemIconCell";}}
		/// <summary>
		/// Gets the component icon cell over.
		/// </summary>
		/// <value>The component icon cell over.</value>
		public static string ComponentIconCellOver {get {return "easyMenuItemIconCellOver";}}
		/// <summary>
		/// Gets the component sub menu cell.
		/// </summary>
		/// <value>The component sub menu cell.</value>
		public static string ComponentSubMenuCell {get {return "easyMenuItemSubMenuCell";}}
		/// <summary>
		/// Gets the component sub menu cell over.
		/// </summary>
		/// <value>The component sub menu cell over.</value>
		public static string ComponentSubMenuCellOver {get {return "easyMenuItemSubMenuCellOver";}}
		/// <summary>
		/// Gets the component over.
		/// </summary>
		/// <value>The component over.</value>
		public static string ComponentOver {get {return "easyMenuItemOver";}}
		#endregion
		#endregion

		/// <summary>
		/// Renders the specified writer.
		/// </summary>
		/// <param name="writer">The writer.</param>
		protected override void Render(HtmlTextWriter writer) {
			if (InnerHtml != string.Empty) writer.Write(InnerHtml);
			else base.Render(writer);
		}

		/// <summary>
		/// Equalses the specified obj.
		/// </summary>
		/// <param name="obj">The obj.</param>
		/// <returns></returns>
		public override bool Equals(object obj) {
			return obj is ItemBase && (string.IsNullOrEmpty(ID) ? ReferenceEquals(this, obj) : ID == ((ItemBase)obj).ID);
		}
	}
}

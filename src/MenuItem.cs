namespace DrameTec.EasyMenu_Pro {
	using System;
	using System.ComponentModel;
	using System.Web;
	using System.Web.UI;
	using System.Xml;

	/// <summary>
	/// Provides a class for a clickable menu item.
	/// </summary>
	[Serializable, ToolboxItem(false)]
	public class MenuItem : ItemBase, IPostBackEventHandler {
		/// <summary>
		/// Occurs when the item is clicked and posts back to the server.
		/// </summary>
		public event ClickEventHandler Click;

		/// <summary>
		/// Gets or sets the text or any client side code to display.
		/// </summary>
		/// <value>The inner HTML.</value>
		[Bindable(true), Category("Behavior"), Description("Text or any client side code to display."), DefaultValue(""), NotifyParentProperty(true)]
		public override string InnerHtml {
			get {
				object saved = this.ViewState["InnerHTML"];
				return (saved == null) ? string.Empty : (string) saved;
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
				object saved = this.ViewState["AutoHideMenu"];
				return (saved == null) || ((bool) saved);
			}
			set { this.ViewState["AutoHideMenu"] = value; }
		}

		/// <summary>
		/// Gets the addon attributes: what a click on the item does in the browser.
		/// </summary>
		/// <value>The addon attributes.</value>
		public override string AddonAttributes {
			get {
				string code = OnClientClick.Trim();
				if (code != string.Empty && !code.EndsWith(";")) code += ";";
				if (Url != string.Empty) {
					string url = HttpUtility.JavaScriptStringEncode(Url);
					code += (UrlTarget == string.Empty) ? "window.location.href='" + url + "';" : "window.open('" + url + "','" + HttpUtility.JavaScriptStringEncode(UrlTarget) + "');";
				}
				else if (Click != null && Page != null)
					code += Page.ClientScript.GetPostBackEventReference(this, string.Empty) + ";";
				return (code == string.Empty) ? string.Empty : " onclick=\"" + HttpUtility.HtmlAttributeEncode(code) + "\"";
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
					return (saved == null) ? string.Empty : (string) saved;
				}
				return string.Empty;
			}
			set { this.ViewState["Icon"] = value; }
		}

		/// <summary>
		/// Gets or sets a value indicating whether [allows icon].
		/// </summary>
		/// <value><c>true</c> if [allows icon]; otherwise, <c>false</c>.</value>
		[Category("Appearance"), DefaultValue(true), Description("If the MenuItem shows its icon."), Bindable(true)]
		public override bool AllowsIcon {
			get {
				object saved = this.ViewState["AllowsIcon"];
				return (saved == null) || ((bool) saved);
			}
			set { this.ViewState["AllowsIcon"] = value; }
		}

		/// <summary>
		/// Gets or sets the URL to navigate to on click.
		/// </summary>
		/// <value>The URL.</value>
		[Bindable(true), Category("Behavior"), DefaultValue(""), Description("Url to navigate to when the MenuItem is clicked.")]
		[Editor(typeof(System.Web.UI.Design.UrlEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public string Url {
			get {
				object saved = this.ViewState["Url"];
				return (saved == null) ? string.Empty : (string) saved;
			}
			set { this.ViewState["Url"] = value; }
		}

		/// <summary>
		/// Gets or sets the window or frame the URL opens in.
		/// </summary>
		/// <value>The URL target.</value>
		[Bindable(true), Category("Behavior"), DefaultValue(""), Description("Window or frame in which the Url opens.")]
		public string UrlTarget {
			get {
				object saved = this.ViewState["UrlTarget"];
				return (saved == null) ? string.Empty : (string) saved;
			}
			set { this.ViewState["UrlTarget"] = value; }
		}

		/// <summary>
		/// Gets or sets the client side code run on click.
		/// </summary>
		/// <value>The client side code.</value>
		[Bindable(true), Category("Behavior"), DefaultValue(""), Description("Client side code to run when the MenuItem is clicked.")]
		public string OnClientClick {
			get {
				object saved = this.ViewState["OnClientClick"];
				return (saved == null) ? string.Empty : (string) saved;
			}
			set { this.ViewState["OnClientClick"] = value; }
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="MenuItem"/> class.
		/// </summary>
		public MenuItem() {
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="MenuItem"/> class.
		/// </summary>
		/// <param name="id">The id.</param>
		public MenuItem(string id): this() {
			ID = id;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="MenuItem"/> class.
		/// </summary>
		/// <param name="id">The id.</param>
		/// <param name="innerHtml">The inner HTML.</param>
		/// <param name="icon">The icon.</param>
		/// <param name="url">The URL.</param>
		/// <param name="urlTarget">The URL target.</param>
		/// <param name="onClientClick">The client side code run on click.</param>
		public MenuItem(string id, string innerHtml, string icon, string url, string urlTarget, string onClientClick): this(id) {
			InnerHtml = innerHtml;
			Icon = icon;
			Url = url;
			UrlTarget = urlTarget;
			OnClientClick = onClientClick;
		}

		/// <summary>
		/// Raises the <see cref="Click"/> event when the item posts back.
		/// </summary>
		/// <param name="eventArgument">The event argument.</param>
		public void RaisePostBackEvent(string eventArgument) {
			if (Click != null) Click(this, EventArgs.Empty);
		}

		/// <summary>
		/// Serializes the specified parent node.
		/// </summary>
		/// <param name="parentNode">The parent node.</param>
		public override void Serialize(ref XmlElement parentNode) {
			parentNode.SetAttribute("ID", this.ID);
			parentNode.SetAttribute("InnerHtml", this.InnerHtml);
			parentNode.SetAttribute("AllowsIcon", this.AllowsIcon.ToString());
			parentNode.SetAttribute("Icon", this.Icon);
			parentNode.SetAttribute("AutoHideMenu", this.AutoHideMenu.ToString());
			parentNode.SetAttribute("Url", this.Url);
			parentNode.SetAttribute("UrlTarget", this.UrlTarget);
			parentNode.SetAttribute("OnClientClick", this.OnClientClick);
		}

		/// <summary>
		/// Deserializes the specified parent node.
		/// </summary>
		/// <param name="parentNode">The parent node.</param>
		public override void Deserialize(XmlElement parentNode) {
			ID = parentNode.GetAttribute("ID");
			InnerHtml = parentNode.GetAttribute("InnerHtml");
			AllowsIcon = bool.Parse(parentNode.GetAttribute("AllowsIcon"));
			Icon = parentNode.GetAttribute("Icon");
			AutoHideMenu = bool.Parse(parentNode.GetAttribute("AutoHideMenu"));
			Url = parentNode.GetAttribute("Url");
			UrlTarget = parentNode.GetAttribute("UrlTarget");
			OnClientClick = parentNode.GetAttribute("OnClientClick");
		}
	}
}

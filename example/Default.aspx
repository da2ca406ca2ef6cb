<%@ Page Language="C#" %>
<%@ Import Namespace="System.Data" %>
<%@ Register TagPrefix="easy" Namespace="DrameTec.EasyMenu_Pro" Assembly="DrameTec.EasyMenu_Pro" %>
<script runat="server">
	void Page_Load(object sender, EventArgs e) {
		EditMenu.AddMenuItem("copy", "Copy", "", "", "", "document.getElementById('Result').innerHTML = 'Copy clicked'");
		EditMenu.AddMenuItem("paste", "Paste", "", "", "", "document.getElementById('Result').innerHTML = 'Paste clicked'");
		if (!IsPostBack) {
			DataTable rows = new DataTable();
			rows.Columns.Add("Id");
			rows.Columns.Add("Text");
			rows.Columns.Add("Url");
			rows.Columns.Add("ParentId");
			rows.Rows.Add("1", "Products", "", "");
			rows.Rows.Add("2", "Support", "Default.aspx?page=support", "");
			rows.Rows.Add("3", "Menus", "", "1");
			rows.Rows.Add("4", "Grids", "Default.aspx?page=grids", "1");
			rows.Rows.Add("5", "Context menus", "Default.aspx?page=context", "3");
			rows.Rows.Add("6", "Drop-down menus", "Default.aspx?page=dropdown", "3");
			DataMenu.DataSource = rows;
			DataMenu.DataBind();
		}
	}

	void Hello_Click(object sender, EventArgs e) {
		Result.Text = "The server ran Hello_Click at " + DateTime.Now.ToLongTimeString();
	}
</script>
<!DOCTYPE html>
<html>
<head><title>EasyMenu example</title></head>
<body style="font: 14px Arial, sans-serif; margin: 30px">
<form id="form1" runat="server">
	<span id="MainTarget" style="padding: 6px 12px; background: #dde5f2; border: 1px solid #8a9bb5">Hover me</span>
	<span id="DataTarget" style="margin-left: 250px; padding: 6px 12px; background: #e5f2dd; border: 1px solid #8ab59b">Products (from data)</span>
	<easy:EasyMenu ID="MainMenu" runat="server" AttachTo="MainTarget" ShowEvent="MouseOver" Align="Under" StyleFolder="styles/default" UseIcons="true" Width="190">
		<Components>
			<easy:MenuItem ID="home" InnerHtml="Home" Url="Default.aspx?page=home" />
			<easy:MenuItem ID="newWindow" InnerHtml="Home in a new window" Url="Default.aspx" UrlTarget="_blank" />
			<easy:MenuSeparator ID="separator1" />
			<easy:MenuItem ID="star" InnerHtml="Item with an icon" Icon="star.svg" OnClientClick="document.getElementById('Result').innerHTML = 'Star clicked'" />
			<easy:MenuItem ID="hello" InnerHtml="Say hello to the server" OnClick="Hello_Click" />
			<easy:MenuItem ID="more" InnerHtml="More" AutoHideMenu="false" />
		</Components>
	</easy:EasyMenu>
	<easy:EasyMenu ID="MoreMenu" runat="server" AttachTo="more" Align="Right" StyleFolder="styles/default">
		<Components>
			<easy:MenuItem ID="moreA" InnerHtml="Sub item A" Url="Default.aspx?page=a" />
			<easy:MenuItem ID="moreB" InnerHtml="Sub item B" Url="Default.aspx?page=b" />
		</Components>
	</easy:EasyMenu>
	<easy:EasyMenu ID="DataMenu" runat="server" AttachTo="DataTarget" Align="Under" StyleFolder="styles/default"
		DataIdField="Id" DataTextField="Text" DataUrlField="Url" DataParentIdField="ParentId" MenuContainerID="DataSubMenus"
		SubMenuProperties-Align="Right" SubMenuProperties-StyleFolder="styles/default" />
	<asp:PlaceHolder ID="DataSubMenus" runat="server" />
	<div id="ContextTarget" style="margin-top: 80px; width: 300px; height: 80px; background: #f2e5dd; border: 1px solid #b59b8a">Right-click here</div>
	<easy:EasyMenu ID="EditMenu" runat="server" AttachTo="ContextTarget" ShowEvent="ContextMenu" Align="Cursor" StyleFolder="styles/default" />
	<p><asp:Label ID="Result" runat="server" /></p>
	<asp:Button ID="Refresh" runat="server" Text="Post back" />
</form>
</body>
</html>

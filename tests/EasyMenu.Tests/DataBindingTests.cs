/*
 * Runs a TestPage whose form holds an EasyMenu bound to a five-row table and a "SubMenus"
 * placeholder. The rendered HTML is checked on a first request and again after a postback that
 * carries only the view state. Two failure paths are also checked: a missing column and a missing
 * placeholder.
 */
using System;
using System.Data;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.UI.WebControls;
using Xunit;

namespace DrameTec.EasyMenu_Pro.Tests
{
    public class DataBindingTests
    {
        /// <summary>
        /// Rows 1 and 2 have an empty ParentId and become the menu's own items. Rows 3 and 4 sit
        /// under 1 and row 5 under 3, so the tests expect sub menus ob_em_1 and ob_em_3.
        /// </summary>
        private static DataTable Rows()
        {
            DataTable rows = new DataTable();
            foreach (string column in new[] { "Id", "Text", "Url", "ParentId" }) rows.Columns.Add(column);
            rows.Rows.Add("1", "Products", "", "");
            rows.Rows.Add("2", "Support", "support.aspx", "");
            rows.Rows.Add("3", "Menus", "", "1");
            rows.Rows.Add("4", "Grids", "grids.aspx", "1");
            rows.Rows.Add("5", "Context menus", "context.aspx", "3");
            return rows;
        }

        /// <summary>
        /// A null dataSource skips DataBind, so the rebuilt menus can only come from LoadViewState.
        /// idField lets a test name an absent column, and placeholder false leaves out the
        /// container.
        /// </summary>
        private static Action<TestPage, System.Web.UI.HtmlControls.HtmlForm> Build(object dataSource, string idField = "Id", bool placeholder = true)
        {
            return (page, form) =>
            {
                EasyMenu menu = new EasyMenu { ID = "DataMenu", AttachTo = "target", DataIdField = idField, DataTextField = "Text", DataUrlField = "Url", DataParentIdField = "ParentId", MenuContainerID = "SubMenus" };
                // Right alignment reaches the sub menus' init calls as align:'Right' with the
                // corners TopLeft and TopRight.
                menu.SubMenuProperties.Align = MenuAlign.Right;
                form.Controls.Add(menu);
                if (placeholder) form.Controls.Add(new PlaceHolder { ID = "SubMenus" });
                page.Load += (s, e) =>
                {
                    if (dataSource == null) return;
                    menu.DataSource = dataSource;
                    menu.DataBind();
                };
            };
        }

        private static void AssertMenus(string html)
        {
            Assert.Contains("<div id=\"DataMenu\"", html);
            Assert.Contains("<table id=\"ob_emItem_2\" data-emtype=\"MenuItem\"", html);
            // Sub menu ob_em_1 holds items 3 and 4 and is followed by ob_em_3 holding item 5. Each
            // sub menu is attached to its parent's item ID.
            Assert.Matches("<div id=\"ob_em_1\".*ob_emItem_3.*ob_emItem_4.*</div><div id=\"ob_em_3\".*ob_emItem_5", html);
            Assert.Contains("easyMenu_init('ob_em_1','ob_emItem_1',{showEvent:'MouseOver',align:'Right',menuCorner:'TopLeft',elementCorner:'TopRight'", html);
            Assert.Contains("easyMenu_init('ob_em_3','ob_emItem_3',", html);
        }

        [Fact]
        public void BoundMenuGetsRootItemsAndSubMenusInThePlaceholder()
        {
            string html = TestPage.Run(new TestPage(Build(Rows())));
            AssertMenus(html);
            // Child rows must not render inside DataMenu's own div.
            Assert.DoesNotMatch("<div id=\"DataMenu\".*ob_emItem_3.*</div><div id=\"ob_em_1\"", html);
            MenuDataItemProperties properties = new MenuDataItemProperties();
            // A fresh MenuDataItemProperties keeps AlignMenuCorner at its default, so the designer
            // must not persist it.
            Assert.False(System.ComponentModel.TypeDescriptor.GetProperties(properties)["AlignMenuCorner"].ShouldSerializeValue(properties));
        }

        [Fact]
        public void BoundMenusStandAgainAfterAPostBackWithoutDataBind()
        {
            string html = TestPage.Run(new TestPage(Build(Rows())));
            // Takes the hidden __VIEWSTATE value from the first response and posts it back with an
            // empty event target.
            string viewState = Regex.Match(html, "id=\"__VIEWSTATE\" value=\"([^\"]*)\"").Groups[1].Value;

            string postBack = TestPage.Run(new TestPage(Build(null)), "__EVENTTARGET=&__VIEWSTATE=" + HttpUtility.UrlEncode(viewState));
            AssertMenus(postBack);
        }

        [Fact]
        public void MissingColumnIsADatabaseError()
        {
            // The missing "Key" column fails in DataBinder. DataBind rethrows the message as a
            // plain Exception, which the page wraps in HttpUnhandledException.
            HttpUnhandledException error = Assert.Throws<HttpUnhandledException>(() => TestPage.Run(new TestPage(Build(Rows(), "Key"))));
            Assert.Contains("Key", error.InnerException.Message);
            Assert.IsType<Exception>(error.InnerException);
        }

        [Fact]
        public void SubMenusNeedTheirPlaceholder()
        {
            // With no placeholder, FindControl returns null and the error names the missing ID.
            HttpUnhandledException error = Assert.Throws<HttpUnhandledException>(() => TestPage.Run(new TestPage(Build(Rows(), placeholder: false))));
            Assert.Equal("Please make sure that a placeholder with ID \"SubMenus\" exists in page", error.InnerException.Message);
        }
    }
}

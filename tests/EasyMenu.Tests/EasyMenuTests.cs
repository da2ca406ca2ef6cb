/*
 * Tests the EasyMenu control by building it on a TestPage, rendering the whole page to a string
 * and checking the markup, client script and stylesheet with substring and regex assertions. Each
 * test passes a build callback that adds menus to the page's form during init, and most start from
 * AddMenu's shared settings. The postback test renders the same callback twice, the second time
 * with event fields in the query string, so that the handler is seen to run only on that second
 * request.
 */
using System;
using System.Collections;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.UI.WebControls;
using Xunit;

namespace DrameTec.EasyMenu_Pro.Tests
{
    public class EasyMenuTests
    {
        /// <summary>
        /// Adds a vertical menu with the settings the assertions expect, such as id Menu1 and the
        /// attach target 'target' that reappears in the easyMenu_init call.
        /// </summary>
        private static EasyMenu AddMenu(TestPage page, System.Web.UI.Control form)
        {
            EasyMenu menu = new EasyMenu { ID = "Menu1", AttachTo = "target", StyleFolder = "styles/default", UseIcons = true, Align = MenuAlign.Under };
            form.Controls.Add(menu);
            return menu;
        }

        [Fact]
        public void RendersItemsSeparatorScriptAndStyle()
        {
            string html = TestPage.Run(new TestPage((page, form) =>
            {
                EasyMenu menu = AddMenu(page, form);
                ((IList)menu.Components).Add(new MenuItem("home", "Home", "home.png", "Default.aspx", "_blank", ""));
                ((IList)menu.Components).Add(new MenuSeparator("sep"));
                // An item with no link but a script; the onclick="alert(1);" assertion checks that
                // the script becomes its click handler.
                menu.AddMenuItem("copy", "Copy", "", "", "", "alert(1)");
            }));

            // With no Width set the div is 130px wide and starts hidden with display:none, unlike
            // the Always-shown horizontal menu in the next test.
            Assert.Contains("<div id=\"Menu1\" data-easymenu=\"true\" class=\"easyMenu\" style=\"position:absolute;overflow:hidden;display:none;z-index:0;width:130px\">", html);
            Assert.Contains("<table id=\"home\" data-emtype=\"MenuItem\" data-autohide=\"true\" class=\"easyMenuItem\"", html);
            Assert.Contains("onclick=\"window.open(&#39;Default.aspx&#39;,&#39;_blank&#39;);\"><tr><td class=\"easyMenuItemLeftRoundCornerCell\" data-em=\"c_lrc\"></td>" +
                "<td class=\"easyMenuItemIconCell\" data-em=\"c_i\"><img src=\"/home.png\" alt=\"\" /></td><td class=\"easyMenuItemContentCell\" data-em=\"c_c\">Home</td>" +
                "<td class=\"easyMenuItemSubMenuCell\" data-em=\"c_m\"></td><td class=\"easyMenuItemRightRoundCornerCell\" data-em=\"c_rrc\"></td>", html);
            Assert.Contains("<td class=\"easyMenuSeparatorContentCell\" data-em=\"c_c\"><hr noshade size=1></td>", html);
            Assert.Contains("onclick=\"alert(1);\"", html);
            // The resource query value is matched loosely, since the test only needs a script tag
            // pointing at WebResource.axd.
            Assert.Matches("<script src=\"WebResource.axd\\?d=[^\"]+\" type=\"text/javascript\"></script>", html);
            // Single also checks the stylesheet is linked just once; its href is StyleFolder
            // rooted at the application path "/".
            Assert.Single(Regex.Matches(html, "<link rel=\"stylesheet\" type=\"text/css\" href=\"/styles/default/style.css\" />"));
            // Both component types map to 'default' because no custom CSSClasses were added.
            Assert.Contains("easyMenu_init('Menu1','target',{showEvent:'MouseOver',align:'Under',menuCorner:'TopLeft',elementCorner:'BottomLeft'," +
                "offsetHorizontal:0,offsetVertical:0,zIndex:0,dropdownIncrement:10,dropInterval:10,keepOpen:false},{'MenuItem':'default','MenuSeparator':'default'});", html);
        }

        [Fact]
        public void LaysOutHorizontalAndRepeatedColumns()
        {
            string html = TestPage.Run(new TestPage((page, form) =>
            {
                EasyMenu vertical = AddMenu(page, form);
                // Three items in two columns give two rows: items 0 and 1, then item 2.
                vertical.RepeatColumns = 2;
                EasyMenu horizontal = new EasyMenu { ID = "Menu2", Position = MenuPosition.Horizontal, ShowEvent = MenuShowEvent.Always, Width = "50%" };
                form.Controls.Add(horizontal);
                foreach (EasyMenu menu in new[] { vertical, horizontal })
                    for (int i = 0; i < 3; i++) menu.AddMenuItem(menu.ID + "_" + i, "Item " + i, "", "", "", "");
            }));

            // menus[0] holds everything before Menu2's div, including Menu1, and menus[1] starts
            // just after Menu2's id attribute.
            string[] menus = html.Split(new[] { "<div id=\"Menu2\"" }, StringSplitOptions.None);
            Assert.Equal(2, Regex.Matches(menus[0], "<tr><td><table id=").Count);
            // The horizontal menu puts all three items in a single row.
            Assert.Single(Regex.Matches(menus[1], "<tr><td><table id="));
            // StartsWith works because the split removed the id attribute.
            Assert.StartsWith(" data-easymenu=\"true\" class=\"easyMenu\" style=\"position:absolute;overflow:hidden;z-index:0;width:50%\">", menus[1]);
        }

        [Fact]
        public void CustomClassesOfMenuItemShowWhileDefaultsStayDefault()
        {
            string html = TestPage.Run(new TestPage((page, form) =>
            {
                EasyMenu menu = AddMenu(page, form);
                // The twelve names fill the keys c, c_o, c_c, c_c_o and so on, in the order that
                // the class map below shows.
                menu.CSSClasses.Add(new CSSClasses(typeof(MenuItem), "myItem", "myItemOver", "myContent", "myContentOver", "myLeft", "myLeftOver",
                    "myRight", "myRightOver", "myIcon", "myIconOver", "mySub", "mySubOver"));
                menu.AddMenuItem("home", "Home", "", "", "", "");
                menu.Components.Add(new MenuSeparator("sep"));
            }));

            // Only MenuItem gets the custom map; MenuSeparator keeps 'default'.
            Assert.Contains("{'MenuItem':{'c':'myItem', 'c_o':'myItemOver', 'c_c':'myContent', 'c_c_o':'myContentOver', 'c_lrc':'myLeft', 'c_lrc_o':'myLeftOver', " +
                "'c_rrc':'myRight', 'c_rrc_o':'myRightOver', 'c_i':'myIcon', 'c_i_o':'myIconOver', 'c_m':'mySub', 'c_m_o':'mySubOver'},'MenuSeparator':'default'}", html);
            Assert.Contains("class=\"myItem\" data-em=\"c\"", html);
            Assert.Contains("<td class=\"myContent\" data-em=\"c_c\">Home</td>", html);
        }

        [Fact]
        public void ClickedItemPostsBackAndRunsItsHandler()
        {
            string clicked = null;
            // Sharing one callback makes both requests build the same control tree, so the posted
            // target 'hello' finds the same item.
            Action<TestPage, System.Web.UI.HtmlControls.HtmlForm> build = (page, form) =>
            {
                EasyMenu menu = AddMenu(page, form);
                menu.AddMenuItem("other", "Other", "", "", "", "").Click += (s, e) => clicked = "other";
                menu.AddMenuItem("hello", "Hello", "", "", "", "").Click += (s, e) => clicked = ((MenuItem)s).ID;
            };

            string html = TestPage.Run(new TestPage(build));
            Assert.Contains("onclick=\"__doPostBack(&#39;hello&#39;,&#39;&#39;);\"", html);
            // A plain first request renders the postback call without raising Click.
            Assert.Null(clicked);

            // __EVENTTARGET in the query string makes the page treat the request as a postback.
            // Because 'other' is also wired, ending with "hello" shows that only the targeted item
            // fired.
            TestPage.Run(new TestPage(build), "__EVENTTARGET=hello&__EVENTARGUMENT=");
            Assert.Equal("hello", clicked);
        }
    }
}

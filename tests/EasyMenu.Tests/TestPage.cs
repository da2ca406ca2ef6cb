/*
 * Runs a Page through its whole ASP.NET life cycle on an in-memory request and response and
 * returns the rendered HTML, with the caller's callback building the controls inside the form.
 */
using System;
using System.IO;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;

namespace DrameTec.EasyMenu_Pro.Tests
{
    /// <summary>A page that runs its whole life cycle on a request made in memory.</summary>
    public class TestPage : Page
    {
        private readonly Action<TestPage, HtmlForm> build;

        static TestPage()
        {
            // Sets the application paths so virtual paths resolve against root "/" without a
            // hosting server.
            AppDomain.CurrentDomain.SetData(".appVPath", "/");
            AppDomain.CurrentDomain.SetData(".appPath", AppDomain.CurrentDomain.BaseDirectory);
        }

        public TestPage(Action<TestPage, HtmlForm> build)
        {
            this.build = build;
            // Turned off so a simulated postback is accepted without validation data from an
            // earlier render.
            EnableEventValidation = false;
            AppRelativeVirtualPath = "~/Default.aspx";
        }

        protected override void OnInit(EventArgs e)
        {
            HtmlForm form = new HtmlForm { ID = "form1" };
            Controls.Add(form);
            // Building before base.OnInit puts the controls in place before postback events are
            // processed.
            build(this, form);
            base.OnInit(e);
        }

        public static string Run(TestPage page, string query = "")
        {
            StringWriter output = new StringWriter();
            HttpContext context = new HttpContext(new HttpRequest("Default.aspx", "http://localhost/Default.aspx", query), new HttpResponse(output));
            // Set before processing, since controls may read HttpContext.Current while rendering.
            HttpContext.Current = context;
            ((IHttpHandler)page).ProcessRequest(context);
            return output.ToString();
        }
    }
}

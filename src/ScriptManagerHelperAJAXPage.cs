/*
 * Uses reflection to detect whether the control's page derives from a class named
 * DrameTec.oboutAJAXPage, and if so forwards script and style registration and the callback check
 * to that page by name lookup. The constructor must run first, because it sets the shared page
 * instance and its Type. On any other page, every method does nothing or returns false.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Reflection;

namespace DrameTec.EasyMenu_Pro
{
    internal class ScriptManagerHelperAJAXPage
    {
        private object AJAXSM = null;
        private bool isAJAXPage = false;
        private Type smType;

        public bool IsAJAXPage
        {
            get { return isAJAXPage; }
        }

        public Boolean IsInAsyncCallback
        {
            get
            {
                // The property value is turned into text and then parsed, so it must render as
                // True or False.
                if (IsAJAXPage)
                    return Boolean.Parse(smType.GetProperty("IsCallback").GetValue(this.AJAXSM, null).ToString());
                else
                    return false;
            }
        }

        /// <summary>
        /// Walks from the page's own type up through BaseType until System.Web.UI.Page, stopping at
        /// the first match. smType is then reset to the page's runtime type, so GetProperty and
        /// GetMethod also see members the derived page declares or inherits.
        /// </summary>
        public ScriptManagerHelperAJAXPage(System.Web.UI.Control control)
        {
            if (control.Page == null) return;           // possible in design-time when a form is empty (no controls in it)

            this.smType = control.Page.GetType();

            while (smType.FullName != "System.Web.UI.Page")
            {
                if (smType.FullName == "DrameTec.oboutAJAXPage")
                {
                    this.isAJAXPage = true;
                    AJAXSM = control.Page;
                    smType = this.AJAXSM.GetType();

                    return;
                }

                smType = smType.BaseType;
            }
        }

        public void RegisterScript(System.Web.UI.Control control, string ScriptKey, string Script)
        {
            if (IsAJAXPage)
                smType.GetMethod("RegisterScript", new Type[] { typeof(string), typeof(string) })
                    .Invoke(AJAXSM, new object[] { ScriptKey, Script });
        }

        public void RegisterScriptFile(System.Web.UI.Control control, string ScriptFileKey, string ScriptFilePath)
        {
            if (IsAJAXPage)
                smType.GetMethod("RegisterScriptFile", new Type[] { typeof(string), typeof(string) })
                    .Invoke(AJAXSM, new object[] { ScriptFileKey, ScriptFilePath });
        }

        public void RegisterStyleFile(System.Web.UI.Control control, string StyleFileKey, string StyleFilePath)
        {
            if (IsAJAXPage)
                smType.GetMethod("RegisterStyleFile", new Type[] { typeof(string), typeof(string) })
                    .Invoke(AJAXSM, new object[] { StyleFileKey, StyleFilePath });
        }
    }
}

/*
 * Code-behind for the master page; its load handler does nothing.
 */
using System;

namespace Tourism
{
    public partial class SiteMaster : System.Web.UI.MasterPage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}

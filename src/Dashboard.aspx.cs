/*
 * Code-behind for a page whose load handler does nothing.
 */
using System;

namespace Tourism
{
    public partial class Dashboard : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}

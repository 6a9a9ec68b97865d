using System;

namespace Tourism
{
    public partial class WorkCreation : System.Web.UI.Page
    {
        /// <summary>
        /// Nothing loads on startup, so the project and work type lists are not filled here.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}

/*
 * Records a work under an existing scheme and shows the code the database assigns to it. On first
 * load it fills the scheme and work-type lists through one shared helper. Saving sends the fields
 * to a stored procedure once the validators pass, shows the returned code in an alert and resets
 * the form. Blank cost and date boxes reach the database as NULL.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Configuration;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Tourism
{
    public partial class WorkCreation : System.Web.UI.Page
    {
        /// <summary>
        /// The scheme and work type lists are bound only on first load; view state carries them
        /// across postbacks.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                BindList(ddlProject, "SELECT ProjectCode, ProjectName FROM ProjectMaster ORDER BY ProjectCode",
                    "ProjectName", "ProjectCode", "-- योजना चुनें --");
                BindList(ddlWorkType, "SELECT WorkTypeId, WorkTypeName FROM WorkTypeMaster ORDER BY WorkTypeId",
                    "WorkTypeName", "WorkTypeId", "-- कार्य प्रकार चुनें --");
            }
        }

        /// <summary>
        /// Binds any drop-down from a query that takes no parameters, using the given columns for
        /// text and value. The placeholder is inserted with value "0" at index 0 after DataBind,
        /// because binding replaces existing items. Fill opens and closes the connection on its
        /// own.
        /// </summary>
        private void BindList(DropDownList ddl, string query, string textField, string valueField, string placeholder)
        {
            string cs = ConfigurationManager.ConnectionStrings["constrTou"].ConnectionString;

            using (SqlConnection con = new SqlConnection(cs))
            {
                using (SqlCommand cmd = new SqlCommand(query, con))
                {
                    using (SqlDataAdapter da = new SqlDataAdapter(cmd))
                    {
                        DataTable dt = new DataTable();
                        da.Fill(dt);

                        ddl.DataSource = dt;
                        ddl.DataTextField = textField;
                        ddl.DataValueField = valueField;
                        ddl.DataBind();
                        ddl.Items.Insert(0, new ListItem(placeholder, "0"));
                    }
                }
            }
        }

        /// <summary>
        /// Saves one work through the stored procedure and shows the code it returns.
        /// </summary>
        protected void btnSave_Click(object sender, EventArgs e)
        {
            // Returns before any database work when a validator fails.
            if (!Page.IsValid)
                return;

            string cs = ConfigurationManager.ConnectionStrings["constrTou"].ConnectionString;

            using (SqlConnection con = new SqlConnection(cs))
            {
                using (SqlCommand cmd = new SqlCommand("USP_WorkMaster_Save", con))
                {
                    cmd.CommandType = CommandType.StoredProcedure;

                    cmd.Parameters.AddWithValue("@ProjectId", ddlProject.SelectedValue);
                    cmd.Parameters.AddWithValue("@WorkTypeId", ddlWorkType.SelectedValue);
                    cmd.Parameters.AddWithValue("@WorkName", txtWork.Text.Trim());

                    // A blank cost or date becomes NULL. Other text is parsed with the current
                    // culture, so text that Convert rejects throws before the procedure runs.
                    cmd.Parameters.AddWithValue("@WorkCost",
                        string.IsNullOrWhiteSpace(txtCost.Text) ? DBNull.Value : (object)Convert.ToDecimal(txtCost.Text));

                    cmd.Parameters.AddWithValue("@StartDate",
                        string.IsNullOrWhiteSpace(txtStartDate.Text) ? DBNull.Value : (object)Convert.ToDateTime(txtStartDate.Text));

                    cmd.Parameters.AddWithValue("@EndDate",
                        string.IsNullOrWhiteSpace(txtEndDate.Text) ? DBNull.Value : (object)Convert.ToDateTime(txtEndDate.Text));

                    // Remarks are trimmed, so blank remarks arrive as an empty string, not NULL.
                    cmd.Parameters.AddWithValue("@Remarks", txtRemarks.Text.Trim());
                    con.Open();
                    // The first column of the first returned row becomes the work code. If no row
                    // comes back, the result is null and Convert yields 0.
                    int workCode = Convert.ToInt32(cmd.ExecuteScalar());
                    con.Close();

                    ScriptManager.RegisterStartupScript(this, GetType(), "msg",
                        "alert('Record Saved Successfully. Work Code : " + workCode.ToString() + "');", true);

                    ClearForm();
                }
            }
        }

        /// <summary>
        /// Both lists return to their placeholder at index 0 and every text box is emptied. The
        /// list items are not reloaded.
        /// </summary>
        private void ClearForm()
        {
            ddlProject.SelectedIndex = 0;
            ddlWorkType.SelectedIndex = 0;

            txtWork.Text = "";
            txtCost.Text = "";
            txtStartDate.Text = "";
            txtEndDate.Text = "";
            txtRemarks.Text = "";
        }

        protected void btnReset_Click(object sender, EventArgs e)
        {
            ClearForm();
        }

        /// <summary>
        /// Redirect ends this response and sends the browser to the dashboard.
        /// </summary>
        protected void btnBack_Click(object sender, EventArgs e)
        {
            Response.Redirect("Dashboard.aspx");
        }
    }
}

/*
 * Records a new scheme (a project with its approval, agreement and contractor details) and shows
 * the code the database assigns to it. On first load it fills the year and district lists. The
 * block list stays empty until a district is chosen, and is then filled for that district's census
 * code. Saving runs only after the page's validators pass, sends every field to a stored procedure
 * in one call, shows the returned code in a browser alert and resets the form. Every database call
 * reads the "constrTou" connection string from configuration.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Configuration;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Tourism
{
    public partial class SchemeCreation : Page
    {
        /// <summary>
        /// Lists are bound only on the first request. On postbacks, view state keeps their items
        /// and selections, so rebinding here would discard what the user picked.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                BindFinYear();
                BindDistrict();
            }
           
        }

        /// <summary>
        /// District names in Hindi are the text and census codes are the values. That code is what
        /// BindBlock filters blocks by and what the save sends as the district id.
        /// </summary>
        private void BindDistrict()
        {
            string cs = ConfigurationManager.ConnectionStrings["constrTou"].ConnectionString;

            using (SqlConnection con = new SqlConnection(cs))
            {
                string query = @"SELECT distarea_name,
                                dist_name_hindi,
                                dist_census_code,
                                division_code
                         FROM TDistrict_master
                         ORDER BY dist_name_hindi";

                using (SqlCommand cmd = new SqlCommand(query, con))
                {
                    using (SqlDataAdapter da = new SqlDataAdapter(cmd))
                    {
                        DataTable dt = new DataTable();
                        // Fill opens and closes the connection itself when it is closed, so no
                        // explicit Open is needed here.
                        da.Fill(dt);

                        ddlDistrict.DataSource = dt;
                        ddlDistrict.DataTextField = "dist_name_hindi";
                        ddlDistrict.DataValueField = "dist_census_code";
                        ddlDistrict.DataBind();
                        // The placeholder is inserted after DataBind because binding replaces the
                        // items. It sits at index 0 with value "0", which ClearForm relies on.
                        ddlDistrict.Items.Insert(0, new ListItem("-- जिला चुनें --", "0"));
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the block list for one district, replacing the previous district's blocks.
        /// </summary>
        private void BindBlock(string DistCode)
        {
            string cs = ConfigurationManager.ConnectionStrings["constrTou"].ConnectionString;

            using (SqlConnection con = new SqlConnection(cs))
            {
                string query = @"SELECT Block_Code,
                                Block_HName,
                                Block_EName
                         FROM BlockMaster where District_Code = @DistCode ORDER BY Block_HName";

                using (SqlCommand cmd = new SqlCommand(query, con))
                {
                    // A null code is sent as database NULL, which the equality test never matches,
                    // so only the placeholder remains. The district placeholder sends "0" and
                    // finds only blocks whose district code is "0".
                    cmd.Parameters.AddWithValue("@DistCode", (object)DistCode ?? DBNull.Value);

                    using (SqlDataAdapter da = new SqlDataAdapter(cmd))
                    {
                        DataTable dt = new DataTable();
                        da.Fill(dt);

                        ddlBlock.DataSource = dt;
                        ddlBlock.DataTextField = "Block_HName";
                        ddlBlock.DataValueField = "Block_Code";
                        ddlBlock.DataBind();
                        ddlBlock.Items.Insert(0, new ListItem("-- प्रखंड चुनें --", "0"));
                    }
                }
            }
        }
        /// <summary>
        /// Years are ordered by ID, which becomes each item's value and is what the save sends as
        /// the approved year.
        /// </summary>
        private void BindFinYear()
        {
            string cs = ConfigurationManager.ConnectionStrings["constrTou"].ConnectionString;

            using (SqlConnection con = new SqlConnection(cs))
            {
                string query = @"SELECT [ID]   ,[FinYear]
                         FROM [TFinYear]
                         ORDER BY [ID]";

                using (SqlCommand cmd = new SqlCommand(query, con))
                {
                    using (SqlDataAdapter da = new SqlDataAdapter(cmd))
                    {
                        DataTable dt = new DataTable();
                        da.Fill(dt);

                        ddlYear.DataSource = dt;
                        ddlYear.DataTextField = "FinYear";
                        ddlYear.DataValueField = "ID";
                        ddlYear.DataBind();
                        ddlYear.Items.Insert(0, new ListItem("-- वर्ष चुनें --", "0"));
                    }
                }
            }
        }
        protected void btnSave_Click(object sender, EventArgs e)
        {
            // Returns before any database work when a validator on the page has failed.
            if (!Page.IsValid)
                return;

            string cs = ConfigurationManager.ConnectionStrings["constrTou"].ConnectionString;

            using (SqlConnection con = new SqlConnection(cs))
            {
                using (SqlCommand cmd = new SqlCommand("USP_ProjectMaster_Save", con))
                {
                    cmd.CommandType = CommandType.StoredProcedure;

                    // Drop-down values are passed as strings, for example "0" if a placeholder is
                    // still selected.
                    cmd.Parameters.AddWithValue("@ApprovedYear", ddlYear.SelectedValue);
                    cmd.Parameters.AddWithValue("@DistrictId", ddlDistrict.SelectedValue);
                    cmd.Parameters.AddWithValue("@BlockId", ddlBlock.SelectedValue);

                    // Text fields are trimmed, so a box holding only spaces is saved as an empty
                    // string rather than NULL.
                    cmd.Parameters.AddWithValue("@ProjectName", txtProjectName.Text.Trim());
                    cmd.Parameters.AddWithValue("@ContractorName", txtContractorName.Text.Trim());
                    cmd.Parameters.AddWithValue("@ContractorMobile", txtContractorMobile.Text.Trim());

                    cmd.Parameters.AddWithValue("@AgencyName", txtAgencyName.Text.Trim());
                    cmd.Parameters.AddWithValue("@AgencyMobile", txtAgencyMobile.Text.Trim());

                    // Blank amount and date boxes become database NULL; other text has passed the
                    // page's type checks, so Convert can parse it.
                    cmd.Parameters.AddWithValue("@ApprovalAmount",
                        string.IsNullOrWhiteSpace(txtApprovalAmount.Text) ? DBNull.Value : (object)Convert.ToDecimal(txtApprovalAmount.Text));

                    cmd.Parameters.AddWithValue("@ApprovalDate",
                        string.IsNullOrWhiteSpace(txtApprovalDate.Text) ? DBNull.Value : (object)Convert.ToDateTime(txtApprovalDate.Text));

                    cmd.Parameters.AddWithValue("@LetterNo", txtLetterNo.Text.Trim());
                    cmd.Parameters.AddWithValue("@AgreementNo", txtAgreementNo.Text.Trim());

                    cmd.Parameters.AddWithValue("@AgreementDate",
                        string.IsNullOrWhiteSpace(txtAgreementDate.Text) ? DBNull.Value : (object)Convert.ToDateTime(txtAgreementDate.Text));

                    cmd.Parameters.AddWithValue("@WorkStartDate",
                        string.IsNullOrWhiteSpace(txtWorkStartDate.Text) ? DBNull.Value : (object)Convert.ToDateTime(txtWorkStartDate.Text));

                    cmd.Parameters.AddWithValue("@WorkEndDate",
                        string.IsNullOrWhiteSpace(txtWorkEndDate.Text) ? DBNull.Value : (object)Convert.ToDateTime(txtWorkEndDate.Text));

                    cmd.Parameters.AddWithValue("@AgreementAmount",
                        string.IsNullOrWhiteSpace(txtAgreementAmount.Text) ? DBNull.Value : (object)Convert.ToDecimal(txtAgreementAmount.Text));
                    con.Open();
                    // ExecuteScalar returns the first column of the first row the procedure
                    // yields. If no row comes back, the result is null, which Convert turns into
                    // 0, so the alert would read "Scheme Code : 0".
                    int projCode = Convert.ToInt32(cmd.ExecuteScalar());
                    con.Close();

                    // The script is registered under the key "msg". Passing true makes the
                    // framework wrap the text in script tags.
                    ScriptManager.RegisterStartupScript(this, GetType(), "msg",
                        "alert('Record Saved Successfully. Scheme Code : " + projCode.ToString() + "');", true);

                    // The form is cleared only after the procedure has returned, so a save that
                    // throws never reaches the reset.
                    ClearForm();
                }
            }
        }

        /// <summary>
        /// Each list returns to its placeholder at index 0, but no list is reloaded, so the block
        /// list keeps whatever blocks it last held.
        /// </summary>
        private void ClearForm()
        {
            ddlYear.SelectedIndex = 0;
            ddlDistrict.SelectedIndex = 0;
            ddlBlock.SelectedIndex = 0;

            txtProjectName.Text = "";
            txtContractorName.Text = "";
            txtContractorMobile.Text = "";

            txtAgencyName.Text = "";
            txtAgencyMobile.Text = "";

            txtApprovalAmount.Text = "";
            txtApprovalDate.Text = "";

            txtLetterNo.Text = "";
            txtAgreementNo.Text = "";
            txtAgreementDate.Text = "";

            txtWorkStartDate.Text = "";
            txtWorkEndDate.Text = "";

            txtAgreementAmount.Text = "";
        }

        protected void btnReset_Click(object sender, EventArgs e)
        {
            ClearForm();
        }

        /// <summary>
        /// Redirect ends this response and sends the browser to the dashboard page.
        /// </summary>
        protected void btnBack_Click(object sender, EventArgs e)
        {
            Response.Redirect("Dashboard.aspx");
        }

        /// <summary>
        /// The new selection's census code drives the block list. Any earlier block choice is lost
        /// because the list is rebuilt.
        /// </summary>
        protected void ddlDistrict_SelectedIndexChanged(object sender, EventArgs e)
        {
            BindBlock(ddlDistrict.SelectedValue);

           
        }
    }
}

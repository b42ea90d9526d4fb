/*
 * Shows one connection request together with its applicant's contact details. The request is
 * looked up by the ono query value through condetails, and columns from the first returned row are
 * copied into labels and text boxes. Without a session user the page returns to Home. The back
 * button returns to the connection list.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;

public partial class City_Employee_Details : System.Web.UI.Page
{
    DAL d = new DAL();
    DataTable dt = new DataTable();



    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["user1"] != null)
        {
            // Expects an ono value in the query string and at least one matching row, since
            // Rows[0] is read directly.
            string con_ono = Request.QueryString["ono"].ToString();
            // The lookup runs on every request, so the back button's postback also queries the
            // record before its redirect.
            dt = d.condetails(con_ono);
            lbldate.Text = dt.Rows[0]["con_date"].ToString();
            lbltype.Text = dt.Rows[0]["con_type"].ToString();
            lblpur.Text = dt.Rows[0]["con_purpose"].ToString();
            // Addresses go into text boxes, while the other fields go into labels.
            txtadd.Text = dt.Rows[0]["con_add"].ToString();
            lblpin.Text = dt.Rows[0]["con_pin"].ToString();
            lblarea.Text = dt.Rows[0]["con_area"].ToString();
            lblhome.Text = dt.Rows[0]["con_home"].ToString();
            lblmob.Text = dt.Rows[0]["con_mobile"].ToString();
            lblflores.Text = dt.Rows[0]["con_flore"].ToString();
            lblsqm.Text = dt.Rows[0]["con_area_sq"].ToString();
            lblstatus.Text = dt.Rows[0]["con_status"].ToString();
            lblono.Text = dt.Rows[0]["con_ono"].ToString();
            lblpoi.Text = dt.Rows[0]["con_poi"].ToString();
            lblpor.Text = dt.Rows[0]["con_por"].ToString();
            lblappunm.Text = dt.Rows[0]["con_regunm"].ToString();
            txtappadd.Text = dt.Rows[0]["app_add"].ToString();
            lblappct.Text = dt.Rows[0]["cityname"].ToString();
            lblappeml.Text = dt.Rows[0]["app_email"].ToString();
            lblapphome.Text = dt.Rows[0]["app_home"].ToString();
            lblappmob.Text = dt.Rows[0]["app_mobile"].ToString();
        }
        else
        {
            Response.Redirect("~/City Employee/Home.aspx");
        }
       


    }
    protected void btnback_Click(object sender, EventArgs e)
    {
        // Returns to the list that links to this page with its ono.
        Response.Redirect("~/City Employee/Connection.aspx");
    }
}

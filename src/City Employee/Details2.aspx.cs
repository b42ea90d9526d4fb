/*
 * Shows one complaint and its applicant's contact details. The complaint is looked up by the ono
 * query value through cmpdetails, and the first returned row's columns fill labels and text boxes.
 * A request without a session user is sent to Home, and the back button returns to the complaint
 * list.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class City_Employee_Details2 : System.Web.UI.Page
{
    DAL d = new DAL();
    DataTable dt = new DataTable();
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["user1"] != null)
        {
            // Expects an ono in the query string and at least one matching row, because Rows[0] is
            // read without a count check.
            string cmp_ono = Request.QueryString["ono"].ToString();
            // The lookup repeats on postback, so clicking back also runs the query first.
            dt = d.cmpdetails(cmp_ono);
            lblcat.Text = dt.Rows[0]["cmp_cat"].ToString();
            lbldes.Text = dt.Rows[0]["cmp_des"].ToString();
            txtadd.Text = dt.Rows[0]["cmp_add"].ToString();
            lblpin.Text = dt.Rows[0]["cmp_pin"].ToString();
            lblarea.Text = dt.Rows[0]["cmp_area"].ToString();
            lblhome.Text = dt.Rows[0]["cmp_home"].ToString();
            lblmob.Text = dt.Rows[0]["cmp_mobile"].ToString();
            lbldate.Text = dt.Rows[0]["cmp_date"].ToString();
            lblstatus.Text = dt.Rows[0]["cmp_status"].ToString();
            lblono.Text = dt.Rows[0]["cmp_ono"].ToString();
            lblappunm.Text = dt.Rows[0]["cmp_regunm"].ToString();
            txtappadd.Text = dt.Rows[0]["app_add"].ToString();
            lblappct.Text = dt.Rows[0]["cityname"].ToString();
            lblappeml.Text = dt.Rows[0]["app_email"].ToString();
            lblapphm.Text = dt.Rows[0]["app_home"].ToString();
            lblappmob.Text = dt.Rows[0]["app_mobile"].ToString();
        }
        else
        {
            Response.Redirect("~/City Employee/Home.aspx");
        }


    }
    protected void btnback_Click(object sender, EventArgs e)
    {
        // Goes back to the complaint grid that opened this page.
        Response.Redirect("~/City Employee/Complaint.aspx");
    }
}

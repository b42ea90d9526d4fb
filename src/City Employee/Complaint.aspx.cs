/*
 * Lists the complaint jobs for the pin of the signed-in employee and moves each one through its
 * status stages. Page_Load looks up the employee's reg_pin through Ceprofile and keeps it in
 * ViewState. On the first load it binds fillcegdcmp results, or shows a message when there are
 * none. gdcecmp_RowDataBound labels each row's action button from its status and disables it when
 * returndoc already holds that stage's message. Button1_Click branches on the button text, calls
 * verify or updtverify, and rebinds so the labels are recomputed. Other handlers open
 * Details2.aspx for a row or log out.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;

public partial class City_Employee_Complaint : System.Web.UI.Page
{
    DAL d = new DAL();
    DataTable dt = new DataTable();

    protected void Page_Load(object sender, EventArgs e)
    {

        if (Session["user1"] != null)
        {
            string Unm = Session["user1"].ToString();
            // The pin lookup runs on every request, postbacks included, so ViewState["pin"] is
            // current before any click handler reads it; at least one profile row is expected.
            dt = d.Ceprofile(Unm);
            long Pin = Convert.ToInt64(dt.Rows[0]["reg_pin"].ToString());
            ViewState["pin"] = Pin;
            if (!IsPostBack)
            {
                //----------------------GDVIEW-START-------------------------//
                dt = d.fillcegdcmp(Pin);
                if (dt.Rows.Count == 0)
                {
                    lblcmpnodata.Text = "THERE HAS NO WORK BEEN ASSIGNED YET.!!";
                }
                else
                {

                    gdcecmp.DataSource = dt;
                    gdcecmp.DataBind();
                //----------------------GDVIEW END-------------------------//
                }

            }
        }
        else
        {
            // Session["page"] records where the user was headed before they are sent to the
            // login-required page.
            Session["page"] = "Complaint.aspx";
            Response.Redirect("~/City Employee/LoginReq.aspx");

        }

    }
    /// <summary>
    /// Records a verification for the row entering edit mode, with the same values as the Verify
    /// branch of Button1_Click. EditIndex is never set, so the grid does not switch into edit mode.
    /// </summary>
    protected void gdcecmp_RowEditing(object sender, GridViewEditEventArgs e)
    {
        string emp_unm = Session["user1"].ToString();
        Label lblunm = (Label)gdcecmp.Rows[e.NewEditIndex].FindControl("lblunm");
        string reg_unm = lblunm.Text;
        string emp_work = "Complaint";
        Label lbltype = (Label)gdcecmp.Rows[e.NewEditIndex].FindControl("lblcat");
        string emp_worktype = lbltype.Text;
        string ono = gdcecmp.DataKeys[e.NewEditIndex].Value.ToString();
        Label lblstatus = (Label)gdcecmp.Rows[e.NewEditIndex].FindControl("lblstatus");
        // emp_price is filled from the row's status label, not from a price column.
        string emp_price = lblstatus.Text;
        string Msg = "Documents Verified Succesfully.!! ";

        d.verify(emp_unm, reg_unm, emp_work, emp_worktype, ono, emp_price, Msg);
    }
    protected void Button1_Click(object sender, EventArgs e)
    {

        Button btn = (Button)sender;
        // For a button inside a grid template, NamingContainer is its GridViewRow, which gives the
        // row index used to look up the labels and DataKeys.
        GridViewRow row = (GridViewRow)btn.NamingContainer;
        string emp_unm = Session["user1"].ToString();

        int r = row.RowIndex;
        Label lblunm = (Label)gdcecmp.Rows[r].FindControl("lblunm");
        string reg_unm = lblunm.Text;
        string emp_work = "Complaint";
        Label lbltype = (Label)gdcecmp.Rows[r].FindControl("lblcat");
        string emp_worktype = lbltype.Text;
        string ono = gdcecmp.DataKeys[r].Value.ToString();
        Label lblstatus = (Label)gdcecmp.Rows[r].FindControl("lblstatus");
        string emp_price = lblstatus.Text;

        // The button text was set by gdcecmp_RowDataBound, so each text selects the action for the
        // row's current stage.
        if (btn.Text == "Verify")
        {
            string Msg = "Documents Verified Succesfully.!! ";
            d.verify(emp_unm, reg_unm, emp_work, emp_worktype, ono, emp_price, Msg);
            // Disabling only lasts until the rebind below; gdcecmp_RowDataBound then decides the
            // button state again from the new stored message.
            btn.Enabled = false;
        }
        else if (btn.Text == "Approved")
        {
            string Msg = "Documents Approved Succesfully.!! ";
            d.updtverify(ono, emp_price, Msg);
            btn.Enabled = false;
        }

        else if (btn.Text == "Under-Progress")
        {
            string Msg = "Work Started!! ";
            d.updtverify(ono, emp_price, Msg);
            btn.Enabled = false;

        }


        else if (btn.Text == "Complete")
        {
            string Msg = "Finished!!!! ";
            d.updtverify(ono, emp_price, Msg);
            btn.Enabled = false;
        }

        // The pin comes from ViewState, which Page_Load has already refreshed on this postback.
        long Pin = Convert.ToInt64(ViewState["pin"].ToString());
        gdcecmp.DataSource = d.fillcegdcmp(Pin);
        gdcecmp.DataBind();
    }
    protected void gdcecmp_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        // These strings must match, character for character including trailing spaces, the
        // messages Button1_Click passes to the DAL, because gdcecmp_RowDataBound compares them
        // with ==.
        string V = "Documents Verified Succesfully.!! ";
        string A = "Work Started!! ";
        string C = "Finished!!!! ";
        if (e.Row.RowType == DataControlRowType.DataRow)
        {

            Label lblstatus = (Label)e.Row.FindControl("lblstatus");
            string status = lblstatus.Text;
            Button btnver = (Button)e.Row.FindControl("Button1");
            Label lblono = (Label)e.Row.FindControl("lblono");
            string ono = lblono.Text;
            // returndoc is called once per bound row, giving the last message stored for that ono.
            string msg = d.returndoc(ono);

            // Status to button: Waiting shows Verify, Approved shows Under-Progress,
            // Under-Progress shows Complete, and any other status shows a Finished label. For
            // example, a Waiting row whose message is already the verification text shows Verify
            // disabled until its status changes.
            if (status == "Waiting")
            {
                if (msg == V)
                {
                    btnver.Text = "Verify";
                    btnver.Enabled = false;
            }
                else
                {
                    btnver.Text = "Verify";
                }
               
            }
            else if (status == "Approved")
            {
                if (msg == A)
                {
                    btnver.Text = "Under-Progress";
                    btnver.Enabled = false;
                }
                else
                {
                    btnver.Text = "Under-Progress";
                }

            }
            else if (status == "Under-Progress")
            {
                if (msg == C)
                {
                    btnver.Text = "Complete";
                    btnver.Enabled = false;
                }
                else
                {
                    btnver.Text = "Complete";
                }


            }


            else
            {
                // Cell index 8 is fixed, so moving the grid's columns would change which cell
                // loses the button.
                e.Row.Cells[8].Controls.Remove(btnver);
                Label lblt = new Label();
                e.Row.Cells[8].Controls.Add(lblt);
                lblt.Text = "Finished";  

            }

        }

    }
    protected void btndetails_Click(object sender, EventArgs e)
    {


        Button btn = (Button)sender;
        GridViewRow row = (GridViewRow)btn.NamingContainer;
        
        int r = row.RowIndex;
        Label lblono = (Label)gdcecmp.Rows[r].FindControl("lblono");
        string cmpono = lblono.Text;
        // The row's ono is passed to Details2.aspx in the query string, where it selects the
        // complaint to show.
        Response.Redirect("~/City Employee/Details2.aspx?ono=" + cmpono);
    }
    protected void btnlgout_Click(object sender, EventArgs e)
    {
        Session.Abandon();
        Response.Redirect("~/City Employee/CeLogin.aspx");
    }
    
}

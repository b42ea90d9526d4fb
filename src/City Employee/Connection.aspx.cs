/*
 * Lists the connection requests for the pin of the signed-in employee and moves each one through
 * its status stages, in the same way as the complaint page. Page_Load looks up the employee's
 * reg_pin through Ceprofile, keeps it in ViewState, and on the first load binds fillcegdcon
 * results or shows a message when there are none. gdcecon_RowDataBound turns each row's status
 * into the action button's text and disables it when returndoc already holds that stage's message.
 * btnver_Click branches on that text, calls verify or updtverify, then rebinds the grid. Other
 * handlers open Details.aspx for a row or log out.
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
using System.Data.SqlClient;

public partial class City_Employee_Connection : System.Web.UI.Page
{
    DAL d = new DAL();
    DataTable dt = new DataTable();
    
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["user1"] != null)
        {
            string Unm = Session["user1"].ToString();
            // The pin lookup runs on every request, so ViewState["pin"] is current for click
            // handlers; at least one profile row is expected.
            dt = d.Ceprofile(Unm);
            long Pin = Convert.ToInt64(dt.Rows[0]["reg_pin"].ToString());
            ViewState["pin"] = Pin;
            if (!IsPostBack)
            {
                dt = d.fillcegdcon(Pin);
                if(dt.Rows.Count == 0)
                {
                    lblconnodata.Text = "THERE HAS NO WORK BEEN ASSIGNED YET.!!";
                }
                else
                {

                gdcecon.DataSource = dt;
                gdcecon.DataBind();
                }

            }
        }
        else
        {
            // The target page is kept in Session["page"] before sending the user to the
            // login-required page.
            Session["page"] = "Connection.aspx";
            Response.Redirect("~/City Employee/LoginReq.aspx");

        }
        
    }


    /// <summary>
    /// Records a verification for the row entering edit mode, with the same values as the Verify
    /// branch of btnver_Click; the grid's EditIndex is left unchanged.
    /// </summary>
    protected void gdcecon_RowEditing(object sender, GridViewEditEventArgs e)
    {
        string emp_unm = Session["user1"].ToString();
        Label lblunm = (Label)gdcecon.Rows[e.NewEditIndex].FindControl("lblunm");
        string reg_unm = lblunm.Text;
        string emp_work = "Connection";
        Label lbltype = (Label)gdcecon.Rows[e.NewEditIndex].FindControl("lbltype");
        string emp_worktype = lbltype.Text;
        string ono = gdcecon.DataKeys[e.NewEditIndex].Value.ToString();
        Label lblstatus = (Label)gdcecon.Rows[e.NewEditIndex].FindControl("lblstatus");
        // emp_price is filled from the row's status label text.
        string emp_price = lblstatus.Text;
        string Msg = "Documents Verified Succesfully.!! ";

        d.verify(emp_unm, reg_unm, emp_work, emp_worktype, ono, emp_price, Msg);
    }
    protected void btnver_Click(object sender, EventArgs e)
    {
        Button btn = (Button)sender;
        // NamingContainer of a button in a grid template is its GridViewRow, which gives the index
        // for the label and DataKeys lookups.
        GridViewRow row = (GridViewRow)btn.NamingContainer;
        int r = row.RowIndex;


        string emp_unm = Session["user1"].ToString();
        Label lblunm = (Label)gdcecon.Rows[r].FindControl("lblunm");
        string reg_unm = lblunm.Text;
        string emp_work = "Connection";
        Label lbltype = (Label)gdcecon.Rows[r].FindControl("lbltype");
        string emp_worktype = lbltype.Text;
        string ono = gdcecon.DataKeys[r].Value.ToString();
        Label lblstatus = (Label)gdcecon.Rows[r].FindControl("lblstatus");
        string emp_price = lblstatus.Text;

        // The button text comes from gdcecon_RowDataBound, so it identifies the row's current
        // stage.
        if (btn.Text == "Verify")
        {
            string Msg = "Documents Verified Succesfully.!! ";
            d.verify(emp_unm, reg_unm, emp_work, emp_worktype, ono, emp_price, Msg);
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
            // Here the button is swapped for an "Under-progress" label in cell 10, but the rebind
            // below rebuilds the row, and gdcecon_RowDataBound then sets the final display.
            gdcecon.Rows[r].Cells[10].Controls.Remove(btn);
            Label lbllt = new Label();
            gdcecon.Rows[r].Cells[10].Controls.Add(lbllt);
            lbllt.Text = "Under-progress";

        }
       

        else if (btn.Text == "Complete")
        {
            string Msg = "Finished!!!! ";
            d.updtverify(ono, emp_price, Msg);
            btn.Enabled = false;
        }

        // The grid is rebound from the pin that Page_Load stored on this postback, so each row
        // reflects the status the DAL now returns.
        long Pin = Convert.ToInt64(ViewState["pin"].ToString());
        gdcecon.DataSource = d.fillcegdcon(Pin);
        gdcecon.DataBind();




    }
    protected void gdcecon_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        // These must match exactly, trailing spaces included, the messages btnver_Click passes to
        // the DAL, because the comparisons below use ==.
        string v = "Documents Verified Succesfully.!! ";
        string a = "Work Started!! ";
        string c = "Finished!!!! ";
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
  
                Label lblstatus = (Label)e.Row.FindControl("lblstatus");
                string status = lblstatus.Text;
                Button btnver = (Button)e.Row.FindControl("btnver");
                Label lblono = (Label)e.Row.FindControl("lblono");
                string ono = lblono.Text;
                // One returndoc call per bound row fetches the last stored message for that ono.
                string msg = d.returndoc(ono);
                // Status to button: Waiting shows Verify, Approved shows Under-Progress,
                // Under-Progress shows Complete, and any other status shows Finished. The button
                // is disabled when the stored message equals the text this stage writes. For
                // example, an Approved row whose message is "Work Started!! " shows Under-Progress
                // disabled.
                if (status == "Waiting")
                {
                    if (msg == v)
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
                    if (msg == a)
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
                    if (msg == c)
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
                    // Cell index 10 is fixed, so the grid's column layout must keep the action
                    // button in that cell.
                    e.Row.Cells[10].Controls.Remove(btnver);
                    Label lblt = new Label();
                    e.Row.Cells[10].Controls.Add(lblt);
                    lblt.Text = "Finished";

                }

        }

    }
    protected void btndetails_Click(object sender, EventArgs e)
    {




        Button btn = (Button)sender;
        GridViewRow row = (GridViewRow)btn.NamingContainer;

        int r = row.RowIndex;
        Label lblono = (Label)gdcecon.Rows[r].FindControl("lblono");
        string cono = lblono.Text;

        // The row's ono is passed to Details.aspx in the query string, where it selects the
        // connection to show.
        Response.Redirect("~/City Employee/Details.aspx?ono=" + cono);
    }

    protected void gdcecon_SelectedIndexChanged(object sender, EventArgs e)
    {

    }
    protected void btnlgout_Click(object sender, EventArgs e)
    {
        Session.Abandon();
        Response.Redirect("~/City Employee/CeLogin.aspx");
    }
}

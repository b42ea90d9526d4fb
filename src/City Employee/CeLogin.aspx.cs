/*
 * Runs a countdown for the signed-in city employee's current service job. Page_Load reads the
 * timer table from DAL. While Session["timeout"] is still empty, it finds the row for the session
 * user, shows that row's service number, and turns the stored timestamp and remaining seconds into
 * an absolute deadline in Session["timeout"]. Timer1_Tick1 repaints the minutes and seconds left
 * into lbltime until that deadline passes, then ends the session and moves to Action.aspx with the
 * service number. Button1_Click parses lbltime back into seconds and saves them with the current
 * time before logging out.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class City_Employee_CeLogin : System.Web.UI.Page
{

    DAL d = new DAL();
    DataTable dt = new DataTable();
    
    
    protected void Page_Load(object sender, EventArgs e)
    {

        // The timer table is reloaded on every request, including the timer's async postbacks,
        // because both branches below read it.
        dt = d.gettimerdata();

        // A deadline is computed only while none is stored in the session; after that, later loads
        // only restore the labels and ViewState.
        if (Session["user1"] != null && Session["timeout"]==null)
        {
            DateTime pt= DateTime.Now;
            Label1.Text = Session["user1"].ToString();
            string Unm = Label1.Text;
            for (int i = 0; i < dt.Rows.Count; i++)
            {

                if (Unm == dt.Rows[i]["emp_unm"].ToString())
                {
                    lblshowserno.ForeColor = System.Drawing.Color.Black;
                    lblshowserno.Text = "for the serivce no. :  "+dt.Rows[i]["sev_ono"].ToString();
                    // ViewState["ono"] is set on every load so Timer1_Tick1 can still read the
                    // service number after the session is abandoned.
                    ViewState["ono"] = dt.Rows[i]["sev_ono"].ToString();
                    DateTime spt = Convert.ToDateTime(dt.Rows[i]["Tim_info"]);
                    int cdf = DateTime.Compare(pt, spt);
                    // If the stored timestamp is not earlier than now, no deadline is set, and the
                    // next load tries again.
                    if (cdf > 0)
                    {
                        TimeSpan ts = pt.Subtract(spt);
                        double difference = ts.TotalSeconds;
                        double lasttimer = Convert.ToInt64(dt.Rows[i]["Last_timer"]);
                        // Example: Tim_info 10:00:00, now 10:02:00 gives difference 120; with
                        // Last_timer 600, secondsleft is 480 and the deadline is now plus 480 s. A
                        // negative result gives a deadline that is already past, so the next tick
                        // ends the session.
                        double secondsleft = lasttimer - difference;
                        // Setting the deadline only on a full postback keeps timer ticks from
                        // moving it.
                        if (!ScriptManager1.IsInAsyncPostBack)
                        {
                            Session["timeout"] = DateTime.Now.AddSeconds(secondsleft).ToString();
                        }
                    }
                    
                }
        }
        }
        else if (Session["user1"] != null && Session["timeout"] != null)
        {
            Label1.Text = Session["user1"].ToString();
            // Expects at least one timer row whose emp_unm equals the session user, since it reads
            // element [0] of the Select result.
            ViewState["ono"] = dt.Select("emp_unm = '" + Label1.Text + "'")[0]["sev_ono"].ToString();
            lblshowserno.ForeColor = System.Drawing.Color.Black;
            lblshowserno.Text = "for the serivce no. :  " + ViewState["ono"];
        }
        else
        {
            Response.Redirect("~/City Employee/Home.aspx");
        }

    }
    protected void Button1_Click(object sender, EventArgs e)
    {

        // Without a deadline there is no countdown text to save, so the click only logs out.
        if (Session["timeout"] != null)
        {
            string emp_unm = Session["user1"].ToString();
            string lastlogicode =  DateTime.Now.ToString();
            string emp_timer = lbltime.Text;

            string[] timer = emp_timer.Split(' ');
            // lbltime holds "Time Left (in mins) : 00:M:S". Splitting on spaces puts "00:M:S" at
            // index 5, and splitting that on ':' gives hours, minutes and seconds at indexes 0, 1
            // and 2.
            string[] final = timer[5].Split(':');
            string minute = final[1];
            string second = final[2];

            long first = Convert.ToInt64(minute) * 60;
            long last = Convert.ToInt64(second);
            // Example: "00:7:5" gives 7*60 + 5 = 425 seconds, which updttimer stores as the time
            // still left.
            long timetolg = first + last;
            d.updttimer(emp_unm, lastlogicode, timetolg);
        }
        Session.Abandon();
        Response.Redirect("~/City Employee/Home.aspx");
    }
    protected void Timer1_Tick1(object sender, EventArgs e)
    {
        if (Session["timeout"] != null)
        {
            if (DateTime.Compare(DateTime.Now, DateTime.Parse(Session["timeout"].ToString())) < 0)
            {
                // Minutes are TotalMinutes truncated to int and seconds are the Seconds component,
                // with no zero padding. For example, 425 s left shows "00:7:5", the form
                // Button1_Click parses.
                lbltime.Text = string.Format("Time Left (in mins) : 00:{0}:{1}", ((int)DateTime.Parse(Session["timeout"].ToString()).Subtract(DateTime.Now).TotalMinutes).ToString(), DateTime.Parse(Session["timeout"].ToString()).Subtract(DateTime.Now).Seconds.ToString());
            }
            else
            {
                Session.Abandon();
                string serno = ViewState["ono"].ToString();
                // The path is relative, so it resolves inside the City Employee folder.
                Response.Redirect("Action.aspx?ono="+serno);
            }
        }
    }
}

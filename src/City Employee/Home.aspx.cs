/*
 * Handles employee sign-in on the home page. btnlogin_Click shows whatever message emp_login
 * returns. It counts the login as successful only when that message equals "welcome  " (two
 * spaces) followed by the typed user name. It then stores the name in Session["user1"], which the
 * other employee pages check, and moves to the countdown page.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using EMP_Login;

public partial class City_Employee_Home : System.Web.UI.Page
{
    DAL d = new DAL();
    //------------Login-Sessions---------------//
    protected void Page_Load(object sender, EventArgs e)
    {
        // Both session branches are empty, so postbacks need no login state here.
        if (IsPostBack)
        {
            if (Session["user1"] != null)
            {
                
            }
            else
            {
            }
        }
    }
    protected void btnlogin_Click(object sender, EventArgs e)
    {
        string emp_unm = txtunm.Text;
        string emp_pass = txtpass.Text;

        string Msg = d.emp_login(emp_unm, emp_pass);
        lbllogin.Visible = true;
        lbllogin.Text = Msg;
        string Msg2 = "welcome  " + txtunm.Text;
        // Example: for user name emp1 the DAL must return exactly "welcome  emp1". Any other text
        // is only displayed, and no session is set.
        if (Msg == Msg2)
        {
            Session["user1"] = txtunm.Text;
            // Success leads to CeLogin.aspx, whose Page_Load needs Session["user1"] to be set.
            Response.Redirect("~/City Employee/CeLogin.aspx");
        }

    }
   
       

}

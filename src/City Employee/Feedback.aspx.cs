/*
 * Collects a name, email and comment into an EMP_Fed_BAL object and passes it to empfeedback. It
 * then clears the form and shows a confirmation; cancel only clears the fields. No session user is
 * required.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using EMP_Login;

public partial class City_Employee_Feedback : System.Web.UI.Page
{
    DAL d = new DAL();
    EMP_Fed_BAL f = new EMP_Fed_BAL();
    protected void Page_Load(object sender, EventArgs e)
    {

    }
    protected void btnsubmit_Click(object sender, EventArgs e)
    {
        f.fnm = txtnm.Text;
        f.femail = txtemail.Text;
        f.fcmt = txtcmt.Text;
        // The field values are copied into f just before the call, so a new submission always
        // sends the current text boxes.
        d.empfeedback(f);
        txtnm.Text = "";
        txtemail.Text = "";
        txtcmt.Text = "";
        // The success text is set after the call, so it appears only when empfeedback returns
        // without throwing.
        lblsuccess.Text = "Feedback Successfully Submited";
    }
    protected void btncncl_Click(object sender, EventArgs e)
    {
        txtnm.Text = "";
        txtemail.Text = "";
        txtcmt.Text = "";
    }
}

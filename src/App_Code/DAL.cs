/*
 * Serves the employee site's MySQL data. Each public method sends one query through run, which
 * opens a new connection for that call and returns the rows as a DataTable. Login checks a
 * password by recomputing its PBKDF2 hash with the stored salt and iteration count. The other
 * methods read employee, timer, connection and complaint rows, or write timer, empwork and
 * feedback rows. Calls share no state except the connection string, which each instance reads
 * once.
 */
using System;
using System.Configuration;
using System.Data;
using System.Security.Cryptography;
using MySqlConnector;
using EMP_Login;

public class DAL
{
    string cs = ConfigurationManager.ConnectionStrings["con"].ConnectionString;

    DataTable run(string q, params object[] v)
    {
        DataTable dt = new DataTable();
        using (MySqlConnection con = new MySqlConnection(cs))
        {
            MySqlCommand cmd = new MySqlCommand(q, con);
            for (int i = 0; i < v.Length; i++)
            {
                cmd.Parameters.AddWithValue("@p" + i, v[i]);
            }
            new MySqlDataAdapter(cmd).Fill(dt);
        }
        return dt;
    }

    public string emp_login(string emp_unm, string emp_pass)
    {
        // Only the first matching row is checked. An unknown username returns no rows and ends at
        // the same message as a wrong password, so the two cases look alike to the caller.
        DataTable dt = run("select emp_pass from employee where emp_unm=@p0", emp_unm);
        if (dt.Rows.Count > 0)
        {
            // emp_pass holds "iterations:salt:hash", a PBKDF2 (SHA-256) hash of the password in base64.
            string[] p = dt.Rows[0]["emp_pass"].ToString().Split(':');
            // Recomputes 32 bytes from the typed password, the stored salt and the stored
            // iteration count; the same password gives the same bytes.
            byte[] h = new Rfc2898DeriveBytes(emp_pass, Convert.FromBase64String(p[1]), Convert.ToInt32(p[0]), HashAlgorithmName.SHA256).GetBytes(32);
            if (Convert.ToBase64String(h) == p[2])
            {
                return "welcome  " + emp_unm;
            }
        }
        return "Wrong Username or Password.!!";
    }

    public DataTable Ceprofile(string Unm)
    {
        return run("select * from employee where emp_unm=@p0", Unm);
    }

    public DataTable gettimerdata()
    {
        return run("select emp_unm, sev_ono, Tim_info, Last_timer from timer");
    }

    public void updttimer(string emp_unm, string lastlogicode, long timetolg)
    {
        // emp_unm is passed first because it binds @p0 in the WHERE clause, even though the SET
        // clause lists @p1 and @p2 first.
        run("update timer set Tim_info=@p1, Last_timer=@p2 where emp_unm=@p0", emp_unm, lastlogicode, timetolg);
    }

    public DataTable fillcegdcon(long Pin)
    {
        return run("select * from connection where con_pin=@p0", Pin);
    }

    public DataTable fillcegdcmp(long Pin)
    {
        return run("select * from complaint where cmp_pin=@p0", Pin);
    }

    public DataTable condetails(string con_ono)
    {
        return run("select * from connection join applicant on app_unm=con_regunm where con_ono=@p0", con_ono);
    }

    public DataTable cmpdetails(string cmp_ono)
    {
        return run("select * from complaint join applicant on app_unm=cmp_regunm where cmp_ono=@p0", cmp_ono);
    }

    public void verify(string emp_unm, string reg_unm, string emp_work, string emp_worktype, string ono, string emp_price, string Msg)
    {
        // The insert names no columns, so it depends on the empwork table having exactly these
        // seven columns in this order.
        run("insert into empwork values(@p0, @p1, @p2, @p3, @p4, @p5, @p6)", emp_unm, reg_unm, emp_work, emp_worktype, ono, emp_price, Msg);
    }

    public void updtverify(string ono, string emp_price, string Msg)
    {
        run("update empwork set emp_price=@p1, Msg=@p2 where ono=@p0", ono, emp_price, Msg);
    }

    public string returndoc(string ono)
    {
        DataTable dt = run("select Msg from empwork where ono=@p0", ono);
        if (dt.Rows.Count > 0)
        {
            return dt.Rows[0]["Msg"].ToString();
        }
        // An empty string means that no empwork row exists for this ono.
        return "";
    }

    public void empfeedback(EMP_Fed_BAL f)
    {
        run("insert into feedback values(@p0, @p1, @p2)", f.fnm, f.femail, f.fcmt);
    }
}

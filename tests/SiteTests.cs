/*
 * Tests the running site over HTTP with one cookie-keeping client per test class instance, so a
 * login lasts across the Get and Post calls within a test. Load keeps the final URL after
 * redirects in url and the body in html. Post resends the hidden fields scraped from html, so it
 * must follow a request for the same page. Db and SetTimer go straight to the database to seed
 * timer rows and to check what the pages wrote.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using MySqlConnector;
using Xunit;

// Drives the running site over HTTP as a browser does (test.sh starts it on a fresh load of db/).
public class SiteTests
{
    const string Base = "http://127.0.0.1:8080/City%20Employee/";
    /// <summary>
    /// The handler follows redirects by default, so Load sees the page the request finally lands
    /// on.
    /// </summary>
    HttpClient http = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer() });
    string html = "";
    string url = "";

    void Get(string page)
    {
        Load(http.GetAsync(Base + page).Result);
    }

    // Posts the form of the page last loaded (or the hidden fields of the last partial update) with the fields given.
    void Post(string page, params string[] f)
    {
        var d = new Dictionary<string, string>();
        // The pattern matches both hidden inputs in full page markup and the
        // "hiddenField|name|value" segments of a partial-update reply. That lets view state and
        // event validation carry over after a Tick. A value is cut off at its first quote or bar.
        foreach (Match m in Regex.Matches(html, "(?:type=\"hidden\" name=\"|hiddenField\\|)(\\w+)(?:\" id=\"\\w+\" value=\"|\\|)([^\"|]*)"))
            d[m.Groups[1].Value] = m.Groups[2].Value;
        // Extra fields come as name, value pairs and override the scraped ones. An odd count
        // throws when the last name has no value.
        for (int i = 0; i < f.Length; i += 2)
            d[f[i]] = f[i + 1];
        var req = new HttpRequestMessage(HttpMethod.Post, Base + page) { Content = new FormUrlEncodedContent(d) };
        if (d.ContainsKey("__ASYNCPOST"))
            req.Headers.Add("X-MicrosoftAjax", "Delta=true");
        Load(http.SendAsync(req).Result);
    }

    void Load(HttpResponseMessage r)
    {
        Assert.Equal(HttpStatusCode.OK, r.StatusCode);
        // The app path contains an escaped space, so the URL is unescaped here to let asserts
        // match text such as "/City Employee/".
        url = Uri.UnescapeDataString(r.RequestMessage.RequestUri.ToString());
        html = r.Content.ReadAsStringAsync().Result;
    }

    void Login(string unm, string pass)
    {
        Get("Home.aspx");
        Post("Home.aspx", "txtunm", unm, "txtpass", pass, "btnlogin", "Login");
    }

    void Tick()
    {
        // Acts as the UpdatePanel timer's async postback. The reply is in delta format, which the
        // next Post can parse through the hiddenField branch.
        Post("CeLogin.aspx", "ScriptManager1", "UpdatePanel1|Timer1", "__EVENTTARGET", "Timer1", "__ASYNCPOST", "true");
    }

    static object Db(string sql)
    {
        using (var c = new MySqlConnection("Server=127.0.0.1;Port=3307;Database=cityemp;User ID=cityemp;Password=cityemp"))
        {
            c.Open();
            return new MySqlCommand(sql, c).ExecuteScalar();
        }
    }

    // The timer as the administration sets it: `left` seconds left as of a minute ago.
    static void SetTimer(string emp, int left)
    {
        // The en-US format writes the date as month/day/year, which is the form that the logout
        // test checks for in Tim_info.
        string at = DateTime.Now.AddMinutes(-1).ToString(new CultureInfo("en-US"));
        Db("update timer set Tim_info='" + at + "', Last_timer=" + left + " where emp_unm='" + emp + "'");
    }

    [Fact]
    public void HomeLogsInOnlyTheRightPair()
    {
        Login("ramesh", "Ramesh123");
        Assert.EndsWith("/Home.aspx", url);
        Assert.Contains("Wrong Username or Password", html);
        // Posting the stored hash as the password must fail, because login rehashes whatever it
        // receives.
        Post("Home.aspx", "txtunm", "ramesh", "txtpass", (string)Db("select emp_pass from employee where emp_unm='ramesh'"), "btnlogin", "Login");
        Assert.Contains("Wrong Username or Password", html);
        // The earlier attempt differs only in letter case and fails, so the password comparison is
        // case-sensitive.
        Post("Home.aspx", "txtunm", "ramesh", "txtpass", "ramesh123", "btnlogin", "Login");
        Assert.EndsWith("/CeLogin.aspx", url);
        Assert.Contains(">ramesh<", html);
    }

    [Fact]
    public void ListsAskForLoginThenLoginReqGoesHome()
    {
        Get("Complaint.aspx");
        Assert.EndsWith("/LoginReq.aspx", url);
        Get("Connection.aspx");
        Assert.EndsWith("/LoginReq.aspx", url);
        Post("LoginReq.aspx", "txtunm", "ramesh", "txtpass", "wrong", "btnlogin", "Login");
        Assert.Contains("Wrong Username or Password", html);
        Post("LoginReq.aspx", "txtunm", "ramesh", "txtpass", "ramesh123", "btnlogin", "Login");
        Assert.EndsWith("/Home.aspx", url);
        Get("Connection.aspx");
        Assert.Contains("CON1", html);
    }

    [Fact]
    public void DashboardShowsOwnServiceNumberAndTheTickCountsDown()
    {
        SetTimer("suresh", 1800);
        Login("suresh", "suresh123");
        Get("CeLogin.aspx");
        // The expected text is matched as the page serves it, misspelling included.
        Assert.Contains("for the serivce no. :  SO102", html);
        Tick();
        // 1800 seconds as of a minute ago leaves about 1740, which is 29 minutes. The pattern also
        // accepts 28 in case a minute boundary passes during the run.
        Assert.Matches(@"Time Left \(in mins\) : 00:2[89]:\d+", html);
    }

    [Fact]
    public void CountdownRunOutEndsSessionAndGoesToAction()
    {
        SetTimer("suresh", 30);
        Login("suresh", "suresh123");
        Get("CeLogin.aspx");
        Tick();
        // 30 seconds as of a minute ago is already used up, so the first tick answers with a
        // pageRedirect delta instead of an update.
        Assert.Contains("pageRedirect||/City Employee/Action.aspx?ono=SO102|", html);
        Get("Action.aspx?ono=SO102");
        Assert.Contains("SO102 has run out", html);
        Get("CeLogin.aspx");
        Assert.EndsWith("/Home.aspx", url);
    }

    [Fact]
    public void DashboardLogoutStoresTimeLeft()
    {
        SetTimer("ramesh", 3600);
        Login("ramesh", "ramesh123");
        Tick();
        Post("CeLogin.aspx", "Button1", "Logout");
        Assert.EndsWith("/Home.aspx", url);
        // 3600 seconds less the minute that SetTimer backdates gives about 3540. The lower bound
        // allows up to 100 seconds for the test itself.
        Assert.InRange(Convert.ToInt64(Db("select Last_timer from timer where emp_unm='ramesh'")), 3500, 3540);
        Assert.Contains(DateTime.Now.ToString("M/d/yyyy"), (string)Db("select Tim_info from timer where emp_unm='ramesh'"));
    }

    [Fact]
    public void FeedbackIsStoredAndCancelClears()
    {
        Get("Feedback.aspx");
        Post("Feedback.aspx", "txtnm", "Asha", "txtemail", "asha@example.com", "txtcmt", "Quick work", "btnsubmit", "Submit");
        Assert.Contains("Feedback Successfully Submited", html);
        Assert.Equal(1L, Convert.ToInt64(Db("select count(*) from feedback where fnm='Asha' and femail='asha@example.com' and fcmt='Quick work'")));
        Post("Feedback.aspx", "txtnm", "Ravi", "txtemail", "ravi@example.com", "txtcmt", "Late", "btncncl", "Cancel");
        // Cancel must clear the form and store nothing.
        Assert.DoesNotContain("value=\"Ravi\"", html);
        Assert.Equal(0L, Convert.ToInt64(Db("select count(*) from feedback where fnm='Ravi'")));
    }

    [Fact]
    public void RowButtonsFollowTheStatus()
    {
        Login("ramesh", "ramesh123");
        foreach (string page in new[] { "Connection.aspx", "Complaint.aspx" })
        {
            Get(page);
            Assert.Matches("(?s)value=\"Verify\".*value=\"Under-Progress\".*value=\"Complete\".*<span>Finished</span>", html);
            // Only the first three rows have a submit button; the Finished row shows a span
            // instead.
            Assert.Equal(3, Regex.Matches(html, "type=\"submit\" name=\"\\w+\\$ctl0\\d\\$(btnver|Button1)\"").Count);
        }
    }

    [Fact]
    public void PressingRowButtonRecordsStepAndDisablesIt()
    {
        Login("ramesh", "ramesh123");
        Get("Connection.aspx");
        // ctl02 names the first data row of the grid, ctl03 the second, and so on, which is how
        // the detail test reaches CON2 and CMP3.
        Post("Connection.aspx", "gdcecon$ctl02$btnver", "Verify");
        Assert.Equal("Documents Verified Succesfully.!! ", Db("select Msg from empwork where ono='CON1' and emp_work='Connection' and emp_price='Waiting'"));
        Get("Connection.aspx");
        Assert.Contains("value=\"Verify\" disabled=\"disabled\"", html);
        Get("Complaint.aspx");
        Post("Complaint.aspx", "gdcecmp$ctl03$Button1", "Under-Progress");
        Assert.Equal("Work Started!! ", Db("select Msg from empwork where ono='CMP2' and emp_price='Approved'"));
        Get("Complaint.aspx");
        Assert.Contains("value=\"Under-Progress\" disabled=\"disabled\"", html);
    }

    [Fact]
    public void EmployeeWithoutWorkSeesTheMessage()
    {
        Login("suresh", "suresh123");
        Get("Connection.aspx");
        // This employee has no rows in either list, so both pages show the empty-grid message.
        Assert.Contains("THERE HAS NO WORK BEEN ASSIGNED YET.!!", html);
        Get("Complaint.aspx");
        Assert.Contains("THERE HAS NO WORK BEEN ASSIGNED YET.!!", html);
    }

    [Fact]
    public void DetailsShowTheRowOpenedAndGoBack()
    {
        Login("ramesh", "ramesh123");
        Get("Connection.aspx");
        Post("Connection.aspx", "gdcecon$ctl03$btndetails", "Details");
        Assert.EndsWith("/Details.aspx?ono=CON2", url);
        Assert.Matches("(?s)CON2.*Drainage.*Rent Agreement.*neha.*neha@example.com", html);
        Post("Details.aspx?ono=CON2", "btnback", "Back");
        Assert.EndsWith("/Connection.aspx", url);
        Get("Complaint.aspx");
        Post("Complaint.aspx", "gdcecmp$ctl04$btndetails", "Details");
        Assert.EndsWith("/Details2.aspx?ono=CMP3", url);
        Assert.Matches("(?s)CMP3.*Garbage.*Bins not emptied.*amit.*amit@example.com", html);
        Post("Details2.aspx?ono=CMP3", "btnback", "Back");
        Assert.EndsWith("/Complaint.aspx", url);
    }

    [Fact]
    public void ListLogoutEndsTheSession()
    {
        foreach (string page in new[] { "Connection.aspx", "Complaint.aspx" })
        {
            Login("ramesh", "ramesh123");
            Get(page);
            Post(page, "btnlgout", "Logout");
            Assert.EndsWith("/Home.aspx", url);
            // After logout, a page behind the login must send the visitor back to Home.
            Get("Details.aspx?ono=CON1");
            Assert.EndsWith("/Home.aspx", url);
        }
    }
}

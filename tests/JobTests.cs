/*
 * Drives the running site end to end through Browser and the shared Site fixture, then checks the
 * landing URL and the returned HTML. Helpers sign users up, log them in and fill the Review form,
 * and the tests read the ranking and result pages built from the saved ratings. All tests share
 * one site and one database, so most make a fresh account with a random email, and the rest reuse
 * fixed emails on the rule that a repeat sign-up makes no second account.
 */
using System.Text.RegularExpressions;
using Xunit;

[Collection("site")]
public class JobTests(Site site)
{
    /// <summary>
    /// Rate posts Faces[f] with the row number appended, so index 3 on row 1 posts "happy1".
    /// </summary>
    static readonly string[] Faces = { "sad", "confused", "smiling", "happy", "inlove" };   // 20, 40, 60, 80, 100

    /// <summary>
    /// The returned Browser is unused by every caller; each sign-up files the user under department
    /// 2.
    /// </summary>
    static Browser SignUp(string email, string password) =>
        new Browser().Get("aspx_pages/SignUp.aspx").Post(
            ("employeefirstname", "Mai"), ("employeelastname", "Said"), ("employeeemail", email), ("employeepassword", password),
            ("employeemobile", "0100"), ("employeegender", "Female"), ("employeebirthDate", "1991-03-04"),
            ("employeejop", "Clerk"), ("Department", "2"), ("btnSingUp", "Sign up"));

    static Browser LogIn(string email, string password) =>
        new Browser().Get("Login.aspx").Post(("username", email), ("password", password), ("btnLogin", "Login"));

    // Signs a new user up and logs them in: Home.
    static Browser NewUser(out string email)
    {
        // Eight hex characters of a new Guid give an address no earlier test has used, so the
        // sign-up is not refused as a repeat.
        email = "u" + Guid.NewGuid().ToString("N")[..8] + "@example.com";
        SignUp(email, "secret 1");
        return LogIn(email, "secret 1");
    }

    // From Home: picks the department and the employee, opens Review.aspx, and saves these ratings
    // (an index into Faces for each of the fourteen rows).
    static Browser Rate(Browser home, int department, int employee, int[] faces, string positive = "kind", string negative = "late")
    {
        // These are postbacks in order: choosing the department reloads the employee list, so the
        // employee can only be chosen after it.
        var page = home.Post(("__EVENTTARGET", "DDLDepartment"), ("DDLDepartment", department.ToString()));
        page = page.Post(("__EVENTTARGET", "DDLEmployee"), ("DDLEmployee", employee.ToString()));
        page = page.Post(("btnAddComment", "Add comment"));
        Assert.EndsWith("/Review.aspx", page.Url.AbsolutePath);
        // Row i from zero becomes field "rate" plus (i + 1), holding a face name and the same
        // number; faces[0] = 0 gives ("rate1", "sad1").
        var fields = faces.Select((f, i) => ("rate" + (i + 1), Faces[f] + (i + 1))).ToList();
        fields.AddRange(new[] { ("txtPcoment", positive), ("txtNComent", negative), ("btnSave", "Save") });
        return page.Post(fields.ToArray());
    }

    /// <summary>
    /// Only options inside the DDLEmployee list are read; with no such list or no options the
    /// result is empty.
    /// </summary>
    static string[] Employees(Browser home) =>
        Regex.Matches(Regex.Match(home.Html, "<select name=\"DDLEmployee\".*?</select>", RegexOptions.Singleline).Value, "<option[^>]*>([^<]*)</option>")
            .Select(m => m.Groups[1].Value).ToArray();

    static int[] All(int face) => Enumerable.Repeat(face, 14).ToArray();

    [Fact]
    public void SignUpThenLogInLandsOnHome()
    {
        SignUp("new.user@example.com", "open sesame");
        var home = LogIn("new.user@example.com", "open sesame");
        Assert.EndsWith("/Home.aspx", home.Url.AbsolutePath);
        Assert.Contains(">Accounting</option>", home.Html);
    }

    [Theory]
    [InlineData("refused@example.com", "wrong pass")]
    [InlineData("refused.example.com", "right pass")]
    [InlineData("refused2@example.com", "right;pass")]
    public void LogInRefusedStaysOnLogin(string email, string password)
    {
        // Both accounts are signed up in every case, and later cases just repeat the sign-up
        // without changing them.
        SignUp("refused@example.com", "right pass");
        SignUp("refused2@example.com", "right;pass");
        var page = LogIn(email, password);
        Assert.EndsWith("/Login.aspx", page.Url.AbsolutePath);
        Assert.Contains("id=\"btnLogin\"", page.Html);
    }

    [Fact]
    public void SecondSignUpWithTheSameEmailMakesNoSecondAccount()
    {
        SignUp("twice@example.com", "first pass");
        SignUp("twice@example.com", "second pass");
        // The repeat sign-up's password is refused and the first one still works, so the first
        // account stands.
        Assert.EndsWith("/Login.aspx", LogIn("twice@example.com", "second pass").Url.AbsolutePath);
        Assert.EndsWith("/Home.aspx", LogIn("twice@example.com", "first pass").Url.AbsolutePath);
    }

    [Theory]
    [InlineData("Home.aspx")]
    [InlineData("Review.aspx")]
    [InlineData("Reviews.aspx")]
    public void PagesWithoutLoginGoToLogin(string page) =>
        Assert.EndsWith("/Login.aspx", new Browser().Get(page).Url.AbsolutePath);

    [Fact]
    public void HomeListsTheDepartmentsEmployeesAndOpensReview()
    {
        // Department 3 is expected to list exactly two employees, in this order.
        var home = NewUser(out _).Post(("__EVENTTARGET", "DDLDepartment"), ("DDLDepartment", "3"));
        Assert.Equal(new[] { "Hassan Ali", "Laila Adel" }, Employees(home));
        var review = home.Post(("btnAddComment", "Add comment"));
        Assert.EndsWith("/Review.aspx", review.Url.AbsolutePath);
        Assert.Contains(">Performance</span>", review.Html);
    }

    [Fact]
    public void ADepartmentWithoutEmployeesLeavesNoneToReview()
    {
        // No page adds departments, so the row is written to the database directly.
        site.Sql("INSERT INTO Department (DepartmentName) VALUES ('Garden')");
        var home = NewUser(out _).Post(("__EVENTTARGET", "DDLDepartment"), ("DDLDepartment", "3"));
        // Post loads into the same Browser and returns it, so home now holds the Garden page
        // without reassignment.
        home.Post(("__EVENTTARGET", "DDLDepartment"), ("DDLDepartment", Regex.Match(home.Html, "value=\"(\\d+)\">Garden<").Groups[1].Value));
        Assert.Empty(Employees(home));
        // With no employee chosen, Add comment leaves the user on Home.
        Assert.EndsWith("/Home.aspx", home.Post(("btnAddComment", "Add comment")).Url.AbsolutePath);
    }

    [Fact]
    public void SavingARatingAlertsAndMovesToLogin()
    {
        var saved = Rate(NewUser(out _), 1, 2, All(3));
        Assert.EndsWith("/Review.aspx", saved.Url.AbsolutePath);
        Assert.Contains("alert('Saved Sucessfully');window.location ='Login.aspx';", saved.Html);
    }

    [Fact]
    public void RankingOrdersEmployeesByTotalWithCounts()
    {
        Rate(NewUser(out string email), 4, 7, All(4));
        Rate(LogIn(email, "secret 1"), 4, 8, All(0));
        Rate(NewUser(out _), 4, 8, All(0));
        Rate(LogIn(email, "secret 1"), 4, 7, All(0));     // saving a rating again adds no second review
        var ranking = LogIn(email, "secret 1").Get("Reviews.aspx");
        var rows = ranking.Rows();
        Assert.Equal(rows.Count.ToString(), ranking.Span("TotalCount"));
        // Invariant culture reads a decimal point the same way on any machine.
        var totals = rows.Select(r => double.Parse(r[1], System.Globalization.CultureInfo.InvariantCulture)).ToList();
        Assert.Equal(totals.OrderByDescending(t => t), totals);
        // The one all-100 review scores 100 / 10 = 10 with count 1; the later all-20 save by the
        // same user leaves it unchanged.
        Assert.Equal(new[] { "10", "1" }, rows.Single(r => r[0] == "Youssef Samir")[1..3]);
        // Two all-20 reviews score 20 / 10 = 2 each, summed to 4, so the ranking total adds up
        // reviews rather than averaging them.
        Assert.Equal(new[] { "4", "2" }, rows.Single(r => r[0] == "Nour Hany")[1..3]);
        var results = ranking.Post(("__EVENTTARGET", ranking.LinkInRow("Youssef Samir")));
        Assert.Equal("/aspx_pages/TotalVoting.aspx", results.Url.AbsolutePath);
        Assert.Equal("10", results.Span("DtotalReview"));
    }

    [Fact]
    public void ResultsShowTheAveragesAndReviewsAndEditOpensTheRating()
    {
        int[] first = All(3);
        first[0] = 0;                      // Performance 20, the rest 80: total 1060 / 14
        int[] second = All(2);             // all 60: total 60
        Rate(NewUser(out _), 5, 10, first, "steady", "slow");
        Rate(NewUser(out string email), 5, 10, second, "helpful", "noisy");
        // The query names employee 10, who got both ratings above.
        var results = LogIn(email, "secret 1").Get("aspx_pages/TotalVoting.aspx?10");
        Assert.Equal("6.78", results.Span("DtotalReview"));            // (75.714 + 60) / 2 / 10, cut to two places
        Assert.Equal("4", results.Span("DPerformanceReview"));         // (20 + 60) / 2 / 10
        Assert.Equal("7", results.Span("DGeneralReview"));             // (80 + 60) / 2 / 10
        // Only rows with six cells are kept as reviews, which drops other tables' rows.
        var rows = results.Rows().Where(r => r.Length == 6).ToList();
        // Reviews appear in the order they were saved.
        Assert.Equal(new[] { "steady", "helpful" }, rows.Select(r => r[3]));
        Assert.All(rows, r => Assert.Equal("Dina Magdy", r[0]));
        // The "noisy" row is the logged-in user's own all-60 review, so Edit is expected to reopen
        // it with every row on "smiling".
        var edit = results.Post(("__EVENTTARGET", results.LinkInRow("noisy")));
        Assert.EndsWith("/Review.aspx", edit.Url.AbsolutePath);
        for (int i = 1; i <= 14; i++)
            Assert.Matches("<input value=\"smiling" + i + "\"[^>]*checked=\"checked\"", edit.Html);
        Assert.Contains(">helpful</textarea>", edit.Html);
    }
}

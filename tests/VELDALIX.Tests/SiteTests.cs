using Xunit;

namespace VELDALIX.Tests;

public class Z9SiteTests
{
    static readonly string SiteDir = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(Here()), "../../VELDALIX"));
    static string Here([System.Runtime.CompilerServices.CallerFilePath] string path = "") => path;

    [Fact]
    public async Task WelcomeIsServedThroughNginx()
    {
        var p = await new Browser().Get("Welcome.aspx");
        Assert.False(Browser.IsError(p), p.Html);
        Assert.Equal(System.Net.HttpStatusCode.OK, p.Status);
    }

    [Fact]
    public async Task EveryPageCompilesAndRuns()
    {
        var query = new Dictionary<string, string> { ["Forms/Mesage.aspx"] = "?MessageId=" + C1HomeTests.MessageId("NoRights"),
            ["Forms/DirectorMasterDetail.aspx"] = "?Action=" + C1HomeTests.MessageId("Insert"),
            ["NLPCongratulation.aspx"] = "?EmailID=asha@example.com", ["Forms/frmDALSANEX.aspx"] = "?Id=BZA",
            ["Forms/frmSYExportDocx1415.aspx"] = "?Id=WBS", ["Forms/frmSYExportDocx.aspx"] = "?Id=WBS", ["Forms/FrmExportDocx.aspx"] = "?Id=WBS",
            ["Forms/frmCAExportDocx.aspx"] = "?Id=WCOST", ["Forms/frmCAExportDocx1415.aspx"] = "?Id=WCOST",
            ["EmailConfirmation.aspx"] = "?UID=1&EmailID=asha@example.com", ["EmailConfirmation1415.aspx"] = "?UID=1&EmailID=asha@example.com",
            // the tuple forms are opened from their main form, which names itself (PfrmId) for the way back
            ["Forms/frmSY300700_RemunerationToDirectors.aspx"] = "?frmId=300701&PfrmId=300700",
            ["Forms/frmSY400200_DetailsRegardingAuditors.aspx"] = "?frmId=400202&PfrmId=400200",
            ["Forms/frmSY400300_DirectorSigningBalanceSheet.aspx"] = "?frmId=400301&PfrmId=400300",
            ["Forms/frmSY400400_DirectorsSigningBoardReport.aspx"] = "?frmId=400403&PfrmId=400400",
            ["Forms/frmSYnew300700_RemunerationToDirectors.aspx"] = "?frmId=300701&PfrmId=300700",
            ["Forms/frmSYnew400300_DirectorSigningBalanceSheet.aspx"] = "?frmId=400301&PfrmId=400300",
            ["Forms/frmSYNew400400_DirectorsSigningBoardReport.aspx"] = "?frmId=400417&PfrmId=400400",
            ["Forms/frmexbace.aspx"] = "?frmId=0" }; // the menu names the form; 0 has none to draw, whatever the session's year
        // reached only with the id of a record: one the registration service (a licence stand-in) never gives, or a
        // subscriber's, from the subscriber list (N1 goes that way); or only from the SD workflow step that names the
        // flow it verifies (SDVerifyOTP: S1 goes that way); or only from a Tally import of a chosen company's year, which
        // TallyImportSetting reads from the session (R4 goes that way)
        var unreachable = new HashSet<string> { "NLPUpdateCustomerInformation.aspx", "SignupAdditionalInfo.aspx", "UserInformation.aspx",
            "SignupEditInformation.aspx", "SignUpPlanChange.aspx", "SignupChangePassword.aspx", "SDVerifyOTP.aspx", "Forms/TallyImportSetting.aspx" };
        // a developer page that lists a fixed file on its developer's desktop: it runs up to opening that file
        var devFile = new Dictionary<string, string> { ["Forms/frmTagErrorList.aspx"] = "Desktop/BS_2011_STD_U12345UU1234UUU123455.xml" };
        var failed = new List<string>();
        foreach (var f in Directory.GetFiles(SiteDir, "*.aspx", SearchOption.AllDirectories).OrderBy(x => x))
        {
            string rel = Path.GetRelativePath(SiteDir, f).Replace('\\', '/');
            if (rel.StartsWith("bin/") || rel.StartsWith("obj/") || unreachable.Contains(rel)) continue;
            var b = await Flow.LoggedIn(); // a fresh session each: sign-out and admin pages end theirs
            var p = await b.Get(rel + query.GetValueOrDefault(rel, ""));
            if (Browser.IsError(p) && !(devFile.TryGetValue(rel, out var file) && p.Html.Contains("Could not find a part of the path") && p.Html.Contains(file)))
                failed.Add(rel + ": " + System.Text.RegularExpressions.Regex.Match(p.Html, "<title>(.*?)</title>", System.Text.RegularExpressions.RegexOptions.Singleline).Groups[1].Value.Trim());
        }
        Assert.True(failed.Count == 0, string.Join("\n", failed));
    }
}

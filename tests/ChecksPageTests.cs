using System.Text.RegularExpressions;

namespace sbm.Tests;

public class ChecksPageTests : IClassFixture<SiteFixture>
{
    private static readonly string[] YesNoLists =
        ["ddlair_qlty_chkd", "ddlgrnd_wtr_chkd", "ddlwst_plastic_chkd", "ddlgood_hlth_chkd", "ddlleachate_chkd"];

    private readonly SiteFixture site;

    public ChecksPageTests(SiteFixture site) => this.site = site;

    [Fact]
    public async Task PageRendersTheChecksSectionInItsListedOrder()
    {
        string html = await site.Client.GetStringAsync(SiteFixture.PagePath);
        string form = Regex.Match(html, "<form[^>]*>(.*)</form>", RegexOptions.Singleline).Groups[1].Value;

        string[] ids = Regex.Matches(form, "<(?:select|input type=\"text\"|span)[^>]* id=\"([^\"]+)\"")
            .Select(m => m.Groups[1].Value).ToArray();
        Assert.Equal(
            ["ddlair_qlty_chkd", "ddlgrnd_wtr_chkd", "txtgrnd_wtr_chkd_dtl", "ddlwst_plastic_chkd", "ddlgood_hlth_chkd",
             "ddlleachate_chkd", "txtfund_allotd", "CompareValidator58", "txtpaymnt_made", "CompareValidator59",
             "ddlnodal_auth", "txtcon_nodal_engg", "txtcon_nodal_engg_cntno"],
            ids);
        foreach (string list in YesNoLists)
        {
            Assert.Equal(["Yes", "No"], Options(form, list));
        }
        Assert.Equal(["KMDA", "SUDA", "ULB"], Options(form, "ddlnodal_auth"));
    }

    private static string[] Options(string html, string id)
    {
        string select = Regex.Match(html, $"<select[^>]* id=\"{id}\".*?</select>", RegexOptions.Singleline).Value;
        return Regex.Matches(select, "<option[^>]*>([^<]*)</option>").Select(m => m.Groups[1].Value).ToArray();
    }
}

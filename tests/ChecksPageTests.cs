/*
 * Tests the legacy waste checks page end to end over HTTP, against the site that the shared
 * fixture starts. One test reads the freshly rendered form, and two post the form back and read
 * the page that comes back. The HTML is parsed with regular expressions, so the helpers depend on
 * the attribute order the controls render: value before id on text inputs, and selected before
 * value on options. PostBack has to GET the page first, because it sends that page's hidden inputs
 * along with its own fields.
 */
using System.Text.RegularExpressions;

namespace sbm.Tests;

public class ChecksPageTests : IClassFixture<SiteFixture>
{
    /// <summary>
    /// These are the five checks that must each offer exactly Yes, then No.
    /// </summary>
    private static readonly string[] YesNoLists =
        ["ddlair_qlty_chkd", "ddlgrnd_wtr_chkd", "ddlwst_plastic_chkd", "ddlgood_hlth_chkd", "ddlleachate_chkd"];

    private readonly SiteFixture site;

    public ChecksPageTests(SiteFixture site) => this.site = site;

    [Fact]
    public async Task PageRendersTheChecksSectionInItsListedOrderBeforeTheSubmitButton()
    {
        string html = await site.Client.GetStringAsync(SiteFixture.PagePath);
        // Singleline lets the dot cross line breaks, and the greedy match runs to the last closing
        // form tag.
        string form = Regex.Match(html, "<form[^>]*>(.*)</form>", RegexOptions.Singleline).Groups[1].Value;

        // Collects the ids of selects, text and submit inputs, and spans in document order, so
        // hidden inputs drop out and the two validator spans sit among the controls.
        string[] ids = Regex.Matches(form, "<(?:select|input type=\"(?:text|submit)\"|span)[^>]* id=\"([^\"]+)\"")
            .Select(m => m.Groups[1].Value).ToArray();
        Assert.Equal(
            ["ddlair_qlty_chkd", "ddlgrnd_wtr_chkd", "txtgrnd_wtr_chkd_dtl", "ddlwst_plastic_chkd", "ddlgood_hlth_chkd",
             "ddlleachate_chkd", "txtfund_allotd", "CompareValidator58", "txtpaymnt_made", "CompareValidator59",
             "ddlnodal_auth", "txtcon_nodal_engg", "txtcon_nodal_engg_cntno", "btnSubmit"],
            ids);
        foreach (string list in YesNoLists)
        {
            Assert.Equal(["Yes", "No"], Options(form, list));
        }
        Assert.Equal(["KMDA", "SUDA", "ULB"], Options(form, "ddlnodal_auth"));
    }

    [Fact]
    public async Task PostbackWithTextInAnAmountShowsItsNumberCheckAndKeepsEveryEntry()
    {
        // "abc" fails the fund amount's number check, while "4.75" passes the payment check.
        string html = await PostBack("abc", "4.75");

        Assert.Matches("<span id=\"CompareValidator58\" style=\"color:Red;\">\\*Not a valid number\\.</span>", html);
        // The passing validator is still rendered, but hidden by display:none.
        Assert.Matches("<span id=\"CompareValidator59\" style=\"display:none;", html);
        Assert.Equal("Ground water sampled", TextValue(html, "txtgrnd_wtr_chkd_dtl"));
        Assert.Equal("abc", TextValue(html, "txtfund_allotd"));
        Assert.Equal("4.75", TextValue(html, "txtpaymnt_made"));
        Assert.Equal("Ravi Kumar", TextValue(html, "txtcon_nodal_engg"));
        Assert.Equal("9830012345", TextValue(html, "txtcon_nodal_engg_cntno"));
    }

    [Fact]
    public async Task PostbackWithValidAmountsKeepsEveryChoice()
    {
        string html = await PostBack("12.5", "");

        // "5." covers both validators. An empty payment amount raises no error, so neither may
        // show in red.
        Assert.DoesNotMatch("<span id=\"CompareValidator5.\" style=\"color:Red;\"", html);
        Assert.Equal("No", Selected(html, "ddlgrnd_wtr_chkd"));
        Assert.Equal("No", Selected(html, "ddlleachate_chkd"));
        Assert.Equal("Yes", Selected(html, "ddlair_qlty_chkd"));
        Assert.Equal("SUDA", Selected(html, "ddlnodal_auth"));
        Assert.Equal("12.5", TextValue(html, "txtfund_allotd"));
    }

    /// <summary>
    /// GETs the page, then submits it with "No" in two checks, the air quality check left as it
    /// came, SUDA as nodal authority and text in every box.
    /// </summary>
    private async Task<string> PostBack(string fundAllotted, string paymentMade)
    {
        string page = await site.Client.GetStringAsync(SiteFixture.PagePath);
        var fields = new Dictionary<string, string>
        {
            ["ddlair_qlty_chkd"] = "Yes",
            ["ddlgrnd_wtr_chkd"] = "No",
            ["txtgrnd_wtr_chkd_dtl"] = "Ground water sampled",
            ["ddlwst_plastic_chkd"] = "Yes",
            ["ddlgood_hlth_chkd"] = "Yes",
            ["ddlleachate_chkd"] = "No",
            ["txtfund_allotd"] = fundAllotted,
            ["txtpaymnt_made"] = paymentMade,
            ["ddlnodal_auth"] = "SUDA",
            ["txtcon_nodal_engg"] = "Ravi Kumar",
            ["txtcon_nodal_engg_cntno"] = "9830012345",
            ["btnSubmit"] = "Submit",
        };
        // Copies each hidden input from the GET into the post. The pattern needs name, id and
        // value in that order, and any other input is not sent.
        foreach (Match hidden in Regex.Matches(page, "<input type=\"hidden\" name=\"([^\"]+)\" id=\"[^\"]+\" value=\"([^\"]*)\""))
        {
            fields[hidden.Groups[1].Value] = hidden.Groups[2].Value;
        }
        var response = await site.Client.PostAsync(SiteFixture.PagePath, new FormUrlEncodedContent(fields));
        response.EnsureSuccessStatusCode();
        return await response.Content.ReadAsStringAsync();
    }

    /// <summary>
    /// A failed match yields an empty string rather than an exception, so a missing control shows
    /// up as a failed equality check.
    /// </summary>
    private static string TextValue(string html, string id) =>
        Regex.Match(html, $"<input type=\"text\" value=\"([^\"]*)\"[^>]* id=\"{id}\"").Groups[1].Value;

    private static string Selected(string html, string id) =>
        Regex.Match(Select(html, id), "<option selected=\"selected\" value=\"([^\"]*)\"").Groups[1].Value;

    private static string[] Options(string html, string id) =>
        Regex.Matches(Select(html, id), "<option[^>]*>([^<]*)</option>").Select(m => m.Groups[1].Value).ToArray();

    /// <summary>
    /// The lazy match stops at the first closing select after the id, which keeps each dropdown's
    /// options separate.
    /// </summary>
    private static string Select(string html, string id) =>
        Regex.Match(html, $"<select[^>]* id=\"{id}\".*?</select>", RegexOptions.Singleline).Value;
}

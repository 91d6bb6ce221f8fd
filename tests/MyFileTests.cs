/*
 * Runs the application once per test class as a shared fixture, waits until its start page
 * answers, then posts form-encoded requests and checks the HTML lists and the JSON grid pages it
 * returns. Grid reads the JSON shape {"data":[...],"total":N} and keeps each row's InvoiceNo.
 */
using System.Diagnostics;
using System.Text.Json;
using System.Text.RegularExpressions;
using Xunit;

// Starts the app as ./run.sh does, on a port of its own, and drives it over HTTP.
public class App : IDisposable
{
    public readonly HttpClient Http = new() { BaseAddress = new Uri("http://127.0.0.1:8180/"), Timeout = TimeSpan.FromMinutes(2) };
    readonly Process run;

    public App()
    {
        // The script path is relative to the test build output directory, four levels up.
        var start = new ProcessStartInfo("bash", Path.Combine(AppContext.BaseDirectory, "../../../../run.sh"));
        start.Environment["PORT"] = "8180";
        run = Process.Start(start)!;
        // Polls once a second for up to three minutes and stops early if the script exits; failed
        // connections surface as AggregateException and are ignored, so a late start only shows as
        // failing tests.
        for (var until = DateTime.Now.AddMinutes(3); DateTime.Now < until && !run.HasExited; Thread.Sleep(1000))
            try { if (Http.GetAsync("").Result.IsSuccessStatusCode) return; }
            catch (AggregateException) { }
    }

    public void Dispose() => Process.Start("kill", $"{run.Id}")!.WaitForExit();
}

public class MyFileTests(App app) : IClassFixture<App>
{
    /// <summary>
    /// Blocks on each task and returns the body whatever the status code.
    /// </summary>
    string Post(string path, string form) => app.Http.PostAsync(path,
        new StringContent(form, null, "application/x-www-form-urlencoded")).Result.Content.ReadAsStringAsync().Result;

    string[] Grid(string path, string form, out int total)
    {
        var json = JsonDocument.Parse(Post(path, form)).RootElement;
        total = json.GetProperty("total").GetInt32();
        return json.GetProperty("data").EnumerateArray().Select(f => f.GetProperty("InvoiceNo").GetString()!).ToArray();
    }

    [Fact]
    public void StartPageListsEveryFileWithItsCheckbox()
    {
        var page = app.Http.GetStringAsync("").Result;
        Assert.Equal(14, Regex.Matches(page, "name=\"checkedFiles\"").Count);
        Assert.Contains("value=\"073ffacd-d8b8-48e1-8698-a85c427d4078\"", page);
    }

    [Fact]
    public void DisplaysOnlyTheCheckedFiles()
    {
        var page = Post("MyFile/_DisplayCheckedFiles",
            "checkedFiles=14244230-35d8-4e71-9a6b-23a232d53f1e&checkedFiles=073ffacd-d8b8-48e1-8698-a85c427d4078");
        Assert.Equal(["10001", "10014"], Regex.Matches(page, @"\((\d+)\)").Select(m => m.Groups[1].Value));
        // With no checkedFiles posted, the list is empty.
        Assert.Matches(@"^<ul>\s*</ul>\s*$", Post("MyFile/_DisplayCheckedFiles", "x="));
    }

    [Fact]
    public void CheckBoxesAjaxAnswersTheShortLastPage()
    {
        // Page 3 of size 5 skips (3-1)*5 = 10 rows, leaving the last 4 of 14.
        Assert.Equal(["10011", "10012", "10013", "10014"], Grid("MyFile/_CheckBoxesAjax", "page=3&size=5", out var total));
        Assert.Equal(14, total);
    }

    [Fact]
    public void PagingAnswersTheRequestedPage()
    {
        Assert.Equal(Enumerable.Range(10001, 10).Select(n => n.ToString()), Grid("MyFile/_Paging", "page=1&size=10", out var total));
        Assert.Equal(14, total);
        // Page 4 skips 15 rows, past all 14, yet total still counts every row.
        Assert.Empty(Grid("MyFile/_Paging", "page=4&size=5", out total));
        Assert.Equal(14, total);
    }
}

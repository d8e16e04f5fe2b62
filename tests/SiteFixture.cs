using System.Diagnostics;
using System.Net;
using System.Net.Sockets;

namespace sbm.Tests;

/// <summary>
/// Starts the site with the README's start command on free loopback ports, waits until the page
/// answers, and stops it with the same signal as Ctrl+C.
/// </summary>
public sealed class SiteFixture : IAsyncLifetime
{
    public const string PagePath = "/dataentrysclplanlegacywaste_masteredit.aspx";

    private Process? site;

    public HttpClient Client { get; } = new HttpClient { Timeout = TimeSpan.FromSeconds(60) };

    public async Task InitializeAsync()
    {
        string root = AppContext.BaseDirectory;
        while (!File.Exists(Path.Combine(root, "start.sh")))
        {
            root = Path.GetDirectoryName(root) ?? throw new InvalidOperationException("start.sh not found");
        }
        int port = FreePort();
        var start = new ProcessStartInfo("bash", Path.Combine(root, "start.sh"));
        start.Environment["PORT"] = port.ToString();
        start.Environment["FASTCGI_PORT"] = FreePort().ToString();
        site = Process.Start(start)!;
        // A browser's agent string, so the page renders the validators and their client script as
        // a browser sees them.
        Client.DefaultRequestHeaders.UserAgent.ParseAdd("Mozilla/5.0 (X11; Linux x86_64) AppleWebKit/537.36 (KHTML, like Gecko) Chrome/120.0 Safari/537.36");
        Client.BaseAddress = new Uri($"http://127.0.0.1:{port}");

        var deadline = DateTime.UtcNow.AddSeconds(120);
        while (true)
        {
            if (site.HasExited) throw new InvalidOperationException($"start.sh exited with {site.ExitCode}");
            try
            {
                if ((await Client.GetAsync(PagePath)).IsSuccessStatusCode) return;
            }
            catch (HttpRequestException) { }
            if (DateTime.UtcNow > deadline) throw new TimeoutException("the site did not answer");
            await Task.Delay(500);
        }
    }

    public async Task DisposeAsync()
    {
        if (site == null) return;
        Process.Start("kill", ["-TERM", site.Id.ToString()]).WaitForExit();
        await site.WaitForExitAsync(new CancellationTokenSource(TimeSpan.FromSeconds(30)).Token);
    }

    private static int FreePort()
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }
}

// Stand-in for the app's web service (the api/mobil calls of Models/Methods), which can't be reached
// from here. Arguments: PORT SITE-ADDRESS true|false. Serves on 127.0.0.1 at PORT the site's address as
// a JSON string and whether to show it in the app as JSON true/false; anything else answers 404.
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Hosting;

public static class QuanolorApi
{
    public static void Main(string[] args)
    {
        Baslat(int.Parse(args[0]), args[1], bool.Parse(args[2])).WaitForShutdown();
    }

    /// <summary>
    /// Starts the service; port 0 takes a free one, which the returned app's Urls then name.
    /// </summary>
    public static WebApplication Baslat(int port, string site, bool webviewGoster)
    {
        var app = WebApplication.Create();
        app.Urls.Add("http://127.0.0.1:" + port);
        app.MapGet("/api/mobil/quanolor", () => Results.Json(site));
        app.MapGet("/api/mobil/QuanolorWebviewGoster", () => Results.Json(webviewGoster));
        app.Start();
        return app;
    }
}

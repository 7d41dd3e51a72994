using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Drives the site started by `run.sh test` as a browser would, and writes test data straight
// into the SQLite file behind the SQL Server stand-in (TALRODEX_DB).
class Site
{
    readonly HttpClient http = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer() })
    {
        BaseAddress = new Uri("http://127.0.0.1:8080/"),
        Timeout = TimeSpan.FromMinutes(2)
    };
    public string Url, Html;

    public static object Sql(string sql, params object[] values)
    {
        using var db = new SqliteConnection("Data Source=" + Environment.GetEnvironmentVariable("TALRODEX_DB"));
        db.Open();
        using var command = db.CreateCommand();
        command.CommandText = sql;
        for (int i = 0; i < values.Length; i++)
            command.Parameters.AddWithValue("$" + i, values[i]);
        return command.ExecuteScalar();
    }

    public static void Empty() => Sql("DELETE FROM BinhLuan; DELETE FROM TaiKhoan; DELETE FROM SanPham;");

    public string Get(string url) => Read(http.GetAsync(url));

    // Posts the page's form back: its hidden fields, its text fields, then the given ones.
    public string Post(Dictionary<string, string> fields, string fileField = null, string fileName = null)
    {
        var form = new MultipartFormDataContent();
        var names = new HashSet<string>(fields.Keys);
        foreach (Match m in Regex.Matches(Html, "<input[^>]*type=\"(?:hidden|text)\"[^>]*name=\"([^\"]+)\"(?:[^>]*value=\"([^\"]*)\")?"))
            if (names.Add(m.Groups[1].Value))
                form.Add(new StringContent(WebUtility.HtmlDecode(m.Groups[2].Value)), m.Groups[1].Value);
        foreach (var f in fields)
            form.Add(new StringContent(f.Value), f.Key);
        if (fileField != null) // an empty file name posts an empty file part, as a browser does when no file is chosen
        {
            var file = new ByteArrayContent(fileName == "" ? new byte[0] : new byte[] { 0x89, 0x50, 0x4E, 0x47 });
            file.Headers.ContentDisposition = new ContentDispositionHeaderValue("form-data") { Name = '"' + fileField + '"', FileName = '"' + fileName + '"' };
            form.Add(file);
        }
        return Read(http.PostAsync(Url, form));
    }

    string Read(System.Threading.Tasks.Task<HttpResponseMessage> request)
    {
        HttpResponseMessage response = request.Result;
        Url = response.RequestMessage.RequestUri.ToString();
        Html = response.Content.ReadAsStringAsync().Result;
        Assert.True(response.IsSuccessStatusCode, Html);
        return WebUtility.HtmlDecode(Html);
    }
}

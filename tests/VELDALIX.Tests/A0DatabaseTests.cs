using System.Text.RegularExpressions;
using Npgsql;
using Xunit;

namespace VELDALIX.Tests;

/// <summary>On the empty server, the first load of Login.aspx creates database dalsanex through the
/// program's own CreateDataBase (SQLCMD.exe + dalsanex.sql) and records its version; a later load leaves it be.</summary>
public class A0DatabaseTests
{
    static async Task<object> Scalar(string db, string sql)
    {
        string port = Environment.GetEnvironmentVariable("PGPORT") ?? "5433";
        await using var c = new NpgsqlConnection($"Host=127.0.0.1;Port={port};Username=postgres;Database={db}");
        await c.OpenAsync();
        return await new NpgsqlCommand(sql, c).ExecuteScalarAsync();
    }

    const string DbOid = "SELECT oid::text FROM pg_database WHERE datname = 'dalsanex'", Versions = "SELECT string_agg(nId || ':' || Version, ',') FROM dbo.tblVersion";

    [Fact]
    public async Task FirstLoginLoadCreatesTheDatabase()
    {
        Assert.Null(await Scalar("postgres", DbOid));
        var b = new Browser();
        await b.Get("Welcome.aspx");
        var p = await b.Get("Login.aspx");
        Assert.False(Browser.IsError(p), p.Html);
        Assert.EndsWith("/UserInfo.aspx", p.Url.AbsolutePath); // the new database holds no firm yet
        string shown = Regex.Match(p.Html, @"dalsaNex ([0-9.]+) ::").Groups[1].Value;
        Assert.Matches("^1:" + Regex.Escape(shown) + "$", (string)await Scalar("dalsanex", Versions));
    }

    [Fact]
    public async Task SecondLoadDoesNotCreateItAgain()
    {
        object oid = await Scalar("postgres", DbOid), versions = await Scalar("dalsanex", Versions);
        var b = new Browser();
        await b.Get("Welcome.aspx");
        Assert.False(Browser.IsError(await b.Get("Login.aspx")));
        Assert.Equal(oid, await Scalar("postgres", DbOid));
        Assert.Equal(versions, await Scalar("dalsanex", Versions));
    }
}

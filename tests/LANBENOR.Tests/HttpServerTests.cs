/*
 * Runs the client's HTTP services against StandInServer. The fixture starts the server over the
 * Data/Http folder and writes its addresses into three app settings before any test runs, so every
 * test reaches the server only through those settings. The tests check three things: that the
 * loaded server list names the server for each role; that password login, account refresh and
 * token refresh go through; and that the update check finds a release newer than the installed
 * program. Each test restores the DataCenterContext values or files it changes, because the
 * DataCenter collection shares them with other classes.
 */
using System;
using System.Configuration;
using System.IO;
using HttpServer;
using LANBENOR.Core;
using LANBENOR.DataCenter;
using LANBENOR.DataCenter.Service;
using Xunit;

namespace LANBENOR.Tests
{
    /// <summary>
    /// Starts the HTTP stand-in on a free loopback port over Data/Http and points the client's
    /// settings (RealmNameUrl, ReleaseServerUrl, UpdateServerHost) at it.
    /// </summary>
    public sealed class HttpStandInFixture : IDisposable
    {
        public HttpStandInFixture()
        {
            // Resolved beside the test assembly, so the Data/Http files must be present in the
            // output folder; the update test also writes a program file into it.
            DataFolder = Path.Combine(AppContext.BaseDirectory, "Data", "Http");
            // The server list names the market-data stand-in for the socket roles.
            Server = new StandInServer(DataFolder) { SocketPort = LANBENOR.Core.CoreConfig.SocketPort(0) };
            // Started before the settings are written, because the URLs it reports carry the port
            // it bound.
            Server.Start();
            MarketServerFixture.SetAppSetting("RealmNameUrl", Server.RealmNameUrl);
            MarketServerFixture.SetAppSetting("ReleaseServerUrl", Server.ReleaseUrl);
            MarketServerFixture.SetAppSetting("UpdateServerHost", Server.UpdateServerHost);
        }

        public string DataFolder { get; }

        public StandInServer Server { get; }

        public void Dispose()
        {
            // The server is disposed first, and then each of the three settings is reset by
            // passing null.
            Server.Dispose();
            MarketServerFixture.SetAppSetting("RealmNameUrl", null);
            MarketServerFixture.SetAppSetting("ReleaseServerUrl", null);
            MarketServerFixture.SetAppSetting("UpdateServerHost", null);
        }
    }

    [Collection("DataCenter")]
    public partial class HttpServerTests
    {
        private readonly HttpStandInFixture _http;

        public HttpServerTests(DataCenterFixture dataCenter, HttpStandInFixture http)
        {
            _http = http;
        }

        [Fact]
        public void ServerList_LoadedFromStandIn_NamesItForEveryRole()
        {
            // The handler is a shared instance, so the values checked are the ones this call to
            // LoadServiceAddresses leaves on it.
            var handler = ServerConfigHandler.Instance;
            handler.LoadServiceAddresses();

            Assert.True(handler.IsServiceLoaded);
            Assert.Equal(_http.Server.BaseUrl, handler.TokenServerUrl);
            Assert.Equal(_http.Server.BaseUrl, handler.ScanTokenServerUrl);
            Assert.Equal(_http.Server.BaseUrl, handler.DefautHttpQryUserOrder);
            Assert.Equal(_http.Server.BaseUrl, handler.DefaultHttpNewUserGift);
            // The quote role holds a socket address rather than a URL: the loopback address and
            // the fixture's SocketPort, compared as a string.
            var quote = handler.ServerConfigInfoDic["quote"];
            Assert.Equal("127.0.0.1", quote.Address);
            Assert.Equal(_http.Server.SocketPort.ToString(), quote.Port);
        }

        [Fact]
        public void PasswordLogin_KnownAccountSignsInUnpaid_WrongPasswordRefused()
        {
            ServerConfigHandler.Instance.LoadServiceAddresses();
            var author = DataCenterContext.Get<IHttpAuthorService>();

            var refused = author.LoginByUserName("13800000001", ClientPassword("not-the-password"));
            Assert.False(refused.success);
            Assert.Equal(StandInServer.LoginRefusedCode, refused.code);
            Assert.Null(refused.data);

            // The plain password is refused as well; only the form ClientPassword makes from it
            // signs in.
            Assert.False(author.LoginByUserName("13800000001", "stand-in-pass-1").success);
            var signedIn = author.LoginByUserName("13800000001", ClientPassword("stand-in-pass-1"));
            Assert.True(signedIn.success, signedIn.msg);
            Assert.False(string.IsNullOrEmpty(signedIn.data.access_token));
            try
            {
                // LoginedHandle's account step (its base-data load runs on in the background over sockets).
                DataCenterContext.CurrentToken = signedIn.data;
                // RefreshAccountInfo is called only after CurrentToken is set to the new token.
                // Account 10001 with an empty permission list is the unpaid account that the test
                // name refers to.
                Assert.True(DataCenterContext.RefreshAccountInfo());
                Assert.Equal(10001, DataCenterContext.AccountInfo.iAccountId);
                Assert.Empty(DataCenterContext.ProductPermissions);

                // The refresh token must yield a new access token, different from the one issued
                // at login.
                var refreshed = author.LoginByRefresh(signedIn.data.refresh_token);
                Assert.True(refreshed.success, refreshed.msg);
                Assert.NotEqual(signedIn.data.access_token, refreshed.data.access_token);
            }
            finally
            {
                // Reset in finally so that a failed assertion does not leave a signed-in context
                // for the other classes in the DataCenter collection. ProductPermissions gets an
                // empty list, not null.
                DataCenterContext.CurrentToken = null;
                DataCenterContext.LoginInfo = null;
                DataCenterContext.ProductPermissions = new System.Collections.Generic.List<LANBENOR.Model.HttpModel.ProductPermission>();
            }
        }

        [Fact]
        public void UpdateCheck_ReleaseNewerThanInstalled_NeedsUpdate()
        {
            // The program reads ../Updater.xml beside its folder; the test environment there sends
            // the release request to the ReleaseServerUrl setting.
            var updaterXml = Path.GetFullPath(UpdateHandler.UPDATER_XML);
            // placed records whether the file was absent, so the delete below removes only a file
            // this test put there.
            bool placed = !File.Exists(updaterXml);
            File.Copy(Path.Combine(_http.DataFolder, "Updater.xml"), updaterXml, overwrite: true);
            UpdateHandler update;
            try
            {
                // The file is deleted right after the constructor returns, and the handler's
                // Updater is still used below, so the constructor must read everything it needs
                // from Updater.xml.
                update = new UpdateHandler();
            }
            finally
            {
                if (placed) File.Delete(updaterXml);
            }

            Assert.Equal(_http.Server.ReleaseUrl, update.Updater.ServerAddress.ReleaseServer);
            // Offered only with the program in its package.
            var program = Path.Combine(_http.DataFolder, "packages", "latest", "LANBENOR.exe");
            // File.Copy without overwrite throws if LANBENOR.exe is already in packages/latest, so
            // the finally block must always delete it.
            File.Copy(Path.Combine(StartTests.ProgramFolder(), "LANBENOR.exe"), program);
            try
            {
                Assert.True(update.CheckUpdate());
            }
            finally
            {
                File.Delete(program);
            }
            Assert.Equal(new Version(9, 1, 0, 0), update.ReleaseInfo.NewVersion);
        }
    }
}

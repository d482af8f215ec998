using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using LANBENOR.Core;
using LANBENOR.DataCenter;
using LANBENOR.DataCenter.Service;
using LANBENOR.Model;
using LANBENOR.Model.HttpModel.UpdateUserInfo;
using Xunit;

namespace LANBENOR.Tests
{
    /// <summary>
    /// The shell's menus and the account dialogs' steps, over the HTTP stand-in.
    /// </summary>
    [Collection("DataCenter")]
    public class ShellAccountTests
    {
        private readonly HttpStandInFixture _http;

        public ShellAccountTests(DataCenterFixture dataCenter, HttpStandInFixture http)
        {
            _http = http;
        }

        /// <summary>
        /// The selection entrances ModuleIdEnum names stand in the menu under 选股 (StartTests checks each
        /// entry's class and constructor in the built module).
        /// </summary>
        [Fact]
        public void SelectionEntrances_HaveTheirMenuUnderStockSelection()
        {
            var classes = new Dictionary<ModuleIdEnum, string>
            {
                [ModuleIdEnum.StockSelection_Strategy_ZTXF] = "ZTXF_Panel",
                [ModuleIdEnum.StockSelection_ZJWJ] = "FundsDigPanel",
            };
#pragma warning disable CS0612 // the id is marked obsolete, its panel is not
            classes[ModuleIdEnum.StockSelection_BullBearSignalPanel] = "BullBearSignalPanel";
#pragma warning restore CS0612
            foreach (var entry in classes)
            {
                var menu = MenuManager.GetMenu(entry.Key);
                Assert.Equal("LANBENOR.Modules.StockSelection." + entry.Value, menu?.EntranceClass);
                Assert.Equal((int)ModuleIdEnum.StockSelection, menu.ParentId);
            }
        }

        /// <summary>
        /// VerifyPwdWindow's check after PersonalCenter's nickname change (modifyType 1): the account as
        /// the next sign-in reads it carries the nickname, and its login name with the password signs in.
        /// </summary>
        [Fact]
        public void VerifyPassword_AfterNicknameChange_SignsInWithTheLoginName()
        {
            ServerConfigHandler.Instance.LoadServiceAddresses();
            var author = DataCenterContext.Get<IHttpAuthorService>();
            var password = HttpServerTests.ClientPassword("stand-in-pass-1");
            DataCenterContext.CurrentToken = author.LoginByUserName("13800000001", password).data;
            UpdateUserInfoReqModel Rename(string name) => new UpdateUserInfoReqModel { modifyType = 1, accountInfo = new LANBENOR.Model.HttpModel.UpdateUserInfo.AccountInfo { userName = name } };
            try
            {
                Assert.True(author.UpdateUserInfo(Rename("阿甲")).success);
                Assert.True(DataCenterContext.RefreshAccountInfo());
                Assert.Equal("阿甲", DataCenterContext.AccountInfo.sUserName);
                Assert.False(author.LoginByUserName(DataCenterContext.AccountInfo.sUserName, password).success);
                Assert.True(author.LoginByUserName(DataCenterContext.AccountInfo.sPhoneNum, password).success);
            }
            finally
            {
                author.UpdateUserInfo(Rename("13800000001"));
                DataCenterContext.CurrentToken = null;
                DataCenterContext.LoginInfo = null;
            }
        }

        /// <summary>
        /// The staff identity (remote assistance's get_info) from an HTTP server that does not answer:
        /// a failure code, so get_info shows its error and does not take the customer for staff; a post too.
        /// </summary>
        [Fact]
        public void StaffIdentity_ServerNotAnswering_FailsAndIsNoStaff()
        {
            var handler = ServerConfigHandler.Instance;
            handler.LoadServiceAddresses();
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int closedPort = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            Dictionary<string, PCRealmNameData> HttpRole(string address) => new Dictionary<string, PCRealmNameData>
            {
                ["HttpServer"] = new PCRealmNameData { sServerName = "HttpServer", sType = "24", sAddrName = address, sPort = string.Empty },
            };
            handler.OnPushedDomainUpdated(HttpRole("http://127.0.0.1:" + closedPort));
            try
            {
                HttpResponseSingleData<UserIdentity> answer = null;
                DataCenterContext.Get<IHttpRDPService>().GetUserIdentity("10001", r => answer = r);
                // get_info takes Type != 0 for staff on code 0 only.
                Assert.NotEqual(0, answer.code);
                Assert.NotEqual(0, DataCenterContext.Get<IHttpHomeCareService>().PostFollowAdvisor(new LANBENOR.Model.HttpModel.FollowAdvisorModelReq()).code);
            }
            finally
            {
                handler.OnPushedDomainUpdated(HttpRole(_http.Server.BaseUrl));
            }
        }
    }
}

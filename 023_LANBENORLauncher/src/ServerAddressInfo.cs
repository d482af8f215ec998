using LANBENOR.Launcher.Model;

namespace LANBENOR.Launcher
{
    public abstract class ServerAddressInfo
    {
        private string baseUrl;
        public abstract void InitBaseUrl();
        public string ReleaseServer { get; private set; }
        public string DownloadUrl => baseUrl + "latest.zip";

        public string LauncherUrl => baseUrl + "latest_launcher.zip";

        public string CefUrl => baseUrl + "latest_cef.zip";

        public LauncherEnvironment Environment { get; private set; }
        public string SetupUrl => baseUrl + SetupName;

        protected string ReleaseDevUrl = "http://dev.portal.example/app-configs/appUpgradeConfig/getUpgradePopMsg";

        protected string ReleaseTestUrl = "http://testinvest.portal.example/app-configs/appUpgradeConfig/getUpgradePopMsg";

        protected string ReleaseProdUrl = "http://invest.portal.example/app-configs/appUpgradeConfig/getUpgradePopMsg";

        protected string DownloadDevUrl = "http://203.0.113.10/";

        protected string DownloadTestUrl = "http://testdownload.portal.example/app/download/upload/pc/";

        protected string DownloadProdUrl = "http://203.0.113.20/app/download/upload/pc/";

        protected string SetupName = "lorreren_setup.exe";

        public ServerAddressInfo(LauncherEnvironment environment)
        {
            Environment = environment;
            InitBaseUrl();
            switch (Environment)
            {
                case LauncherEnvironment.Dev:
                    ReleaseServer = ReleaseTestUrl;
                    baseUrl = DownloadDevUrl;
                    break;
                case LauncherEnvironment.UAT:
                case LauncherEnvironment.Test:
                    ReleaseServer = ReleaseTestUrl;
                    baseUrl = DownloadTestUrl;
                    break;

                case LauncherEnvironment.Product:
                    ReleaseServer = ReleaseProdUrl;
                    baseUrl = DownloadProdUrl;
                    break;

                default:
                    ReleaseServer = ReleaseProdUrl;
                    baseUrl = DownloadProdUrl;
                    break;
            }
        }

    }
    public class ServerAddressInfoLORREREN:ServerAddressInfo
    {
        public ServerAddressInfoLORREREN(LauncherEnvironment environment) : base(environment)
        {
        }

        public override void InitBaseUrl()
        {
            DownloadDevUrl = "http://203.0.113.10/lorreren/";
            DownloadTestUrl = "http://testdownload.portal.example/app/download/upload/pc/lorreren/";
            DownloadProdUrl = "http://203.0.113.20/app/download/upload/pc/lorreren/";
            SetupName = "lorreren_setup.exe";
        }
    }
    public class ServerAddressInfoGARTAVIA:ServerAddressInfo
    {
        public ServerAddressInfoGARTAVIA(LauncherEnvironment environment) : base(environment)
        {
        }

        public override void InitBaseUrl()
        {
            DownloadDevUrl = "http://203.0.113.10/gartavia/";
            DownloadTestUrl = "http://testdownload.portal.example/app/download/upload/pc/gartavia/";
            DownloadProdUrl = "http://203.0.113.20/app/download/upload/pc/gartavia/";
            SetupName = "gartavia_setup.exe";
        }
    }
}

/*
 * Builds the release-server address and download URLs for one launcher environment. Subclasses
 * supply the per-product download folders and setup file name through InitBaseUrl. The base
 * constructor calls it before choosing among the Dev, Test and Prod folders, so every URL property
 * is derived from the folder picked there.
 */
using LANBENOR.Core;

namespace LANBENOR.Launcher
{
    public abstract class ServerAddressInfo
    {
        private string baseUrl;
        public abstract void InitBaseUrl();
        public string ReleaseServer { get; private set; }
        /// <summary>
        /// All package URLs append a fixed file name to the chosen folder; with a Prod folder
        /// ending in pc/gartavia/ this gives .../pc/gartavia/latest.zip.
        /// </summary>
        public string DownloadUrl => baseUrl + "latest.zip";

        public string LauncherUrl => baseUrl + "latest_launcher.zip";

        public string CefUrl => baseUrl + "latest_cef.zip";

        public LauncherEnvironment Environment { get; private set; }
        public string SetupUrl => baseUrl + SetupName;

        // Every environment takes its addresses from the settings: ReleaseServerUrl, and
        // UpdateServerHost with its port.
        protected string ReleaseDevUrl = CoreConfig.ReleaseServerUrl;

        protected string ReleaseTestUrl = CoreConfig.ReleaseServerUrl;

        protected string ReleaseProdUrl = CoreConfig.ReleaseServerUrl;

        protected string DownloadDevUrl = $"http://{CoreConfig.UpdateServerHost}/";

        protected string DownloadTestUrl = $"http://{CoreConfig.UpdateServerHost}/app/download/upload/pc/";

        protected string DownloadProdUrl = $"http://{CoreConfig.UpdateServerHost}/app/download/upload/pc/";

        /// <summary>
        /// Default name; each subclass sets its own in InitBaseUrl.
        /// </summary>
        protected string SetupName = "lorreren_setup.exe";

        public ServerAddressInfo(LauncherEnvironment environment)
        {
            Environment = environment;
            // Must run before the switch: the override overwrites the Download* fields that the
            // field initializers have already filled, so the switch reads the subclass's folders.
            InitBaseUrl();
            switch (Environment)
            {
                case LauncherEnvironment.Dev:
                    ReleaseServer = ReleaseTestUrl;
                    baseUrl = DownloadDevUrl;
                    break;
                case LauncherEnvironment.UAT:
                // UAT shares Test's addresses, and any unlisted environment value falls back to
                // Prod.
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

        /// <summary>
        /// Runs from the base constructor, before this class's constructor body, so it may rely
        /// only on fields already set by the base initializers.
        /// </summary>
        public override void InitBaseUrl()
        {
            DownloadDevUrl = $"http://{CoreConfig.UpdateServerHost}/lorreren/";
            DownloadTestUrl = $"http://{CoreConfig.UpdateServerHost}/app/download/upload/pc/lorreren/";
            DownloadProdUrl = $"http://{CoreConfig.UpdateServerHost}/app/download/upload/pc/lorreren/";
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
            DownloadDevUrl = $"http://{CoreConfig.UpdateServerHost}/gartavia/";
            DownloadTestUrl = $"http://{CoreConfig.UpdateServerHost}/app/download/upload/pc/gartavia/";
            DownloadProdUrl = $"http://{CoreConfig.UpdateServerHost}/app/download/upload/pc/gartavia/";
            SetupName = "gartavia_setup.exe";
        }
    }
}

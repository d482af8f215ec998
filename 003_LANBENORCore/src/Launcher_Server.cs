/*
 * Picks, per launcher environment, a release server address and a download base URL, then builds
 * the launcher, CEF and download URLs by appending fixed paths to that base. The base constructor
 * first calls the overridable InitBaseUrl so a subclass can replace the download URLs. A switch
 * then copies the chosen pair into ReleaseServer and the private base. Both subclasses shown
 * replace all three download URLs with the host root, dropping the extra path segment that the
 * defaults carry.
 */
using System;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Core
{
	public abstract class ServerAddressInfo
	{
		/// <summary>
		/// Set only by the constructor; every URL property appends a path to it, so it must end
		/// with a slash.
		/// </summary>
		private string _downloadBaseUrl;
		// Every environment takes its addresses from the settings: ReleaseServerUrl, and
		// UpdateServerHost with its port.
		protected string ReleaseDevUrl = CoreConfig.ReleaseServerUrl;
		protected string ReleaseTestUrl = CoreConfig.ReleaseServerUrl;
		protected string ReleaseProdUrl = CoreConfig.ReleaseServerUrl;
		protected string DownloadDevUrl = $"http://{CoreConfig.UpdateServerHost}/aipskns/";
		protected string DownloadTestUrl = $"http://{CoreConfig.UpdateServerHost}/aipskns/";
		protected string DownloadProdUrl = $"http://{CoreConfig.UpdateServerHost}/aipskns/";
		public abstract void InitBaseUrl();
		public ServerAddressInfo(LauncherEnvironment environment)
		{
			Environment = environment;
			// InitBaseUrl has to run before the switch below, or a subclass's download URLs would
			// be ignored; field initializers have already run by this point.
			InitBaseUrl();
			switch (Environment)
			{
				case LauncherEnvironment.Dev:
					{
						ReleaseServer = ReleaseTestUrl; //开发就用测试环境释放
						_downloadBaseUrl = DownloadDevUrl;
					}
					break;
				case LauncherEnvironment.Test:
				case LauncherEnvironment.UAT:
					{
						ReleaseServer = ReleaseTestUrl;
						_downloadBaseUrl = DownloadTestUrl;
					}
					break;
				case LauncherEnvironment.Product:
					{
						ReleaseServer = ReleaseProdUrl;
						_downloadBaseUrl = DownloadProdUrl;
					}
					break;
				// Any environment value not listed above falls back to the production addresses.
				default:
					{
						ReleaseServer = ReleaseProdUrl;
						_downloadBaseUrl = DownloadProdUrl;
					}
					break;
			}
		}

		public string ReleaseServer { get; private set; }
		public string DownloadUrl { get { return _downloadBaseUrl + "<download path>"; } }

		public string LauncherUrl { get { return _downloadBaseUrl + "Launcher/Version.xml"; } }

		public string CefUrl { get { return _downloadBaseUrl + "CefBin/version.xml"; } }
		public LauncherEnvironment Environment { get; private set; }
	}
	public class ServerAddressInfoLORREREN : ServerAddressInfo
	{
		public ServerAddressInfoLORREREN(LauncherEnvironment environment)
			: base(environment)
		{
		}
		public override void InitBaseUrl()
		{
			DownloadDevUrl = $"http://{CoreConfig.UpdateServerHost}/";
			DownloadTestUrl = $"http://{CoreConfig.UpdateServerHost}/";
			DownloadProdUrl = $"http://{CoreConfig.UpdateServerHost}/";
		}
	}
	public class ServerAddressInfoGARTAVIA : ServerAddressInfo
	{
		public ServerAddressInfoGARTAVIA(LauncherEnvironment environment)
			: base(environment)
		{
		}
		public override void InitBaseUrl()
		{
			DownloadDevUrl = $"http://{CoreConfig.UpdateServerHost}/";
			DownloadTestUrl = $"http://{CoreConfig.UpdateServerHost}/";
			DownloadProdUrl = $"http://{CoreConfig.UpdateServerHost}/";
		}
	}
}

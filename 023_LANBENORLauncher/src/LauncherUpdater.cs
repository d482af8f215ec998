/*
 * Reads the same Updater.xml as the main program through MUpdater, but hides the base
 * ServerAddress and LoadServerAddress with its own versions. The Base brand gets
 * ServerAddressInfoLORREREN and any other brand gets ServerAddressInfoGARTAVIA, both built from
 * the inherited Environment. Code that holds an MUpdater reference still reaches the base members.
 */
using LANBENOR.Core;
using System.Xml.Serialization;

namespace LANBENOR.Launcher
{
    /// <summary>
    /// 本地配置 Updater.xml（与主程序同一格式），下载地址取更新程序自己的 ServerAddressInfo
    /// </summary>
    [XmlRoot("updater")]
    public class LauncherUpdater : MUpdater
    {
        [XmlIgnore]
        public new ServerAddressInfo ServerAddress { get; private set; }

        /// <summary>
        /// 与 MUpdater.LoadServerAddress 同样按品牌与环境选地址
        /// </summary>
        public new void LoadServerAddress()
        {
            ServerAddress = CoreConfig.CurrentAppVersion == AppNameEnum.Base
                ? new ServerAddressInfoLORREREN(Environment)
                : new ServerAddressInfoGARTAVIA(Environment);
        }
    }
}

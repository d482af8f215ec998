using System;
using System.IO;
using LANBENOR.Core;
using LANBENOR.Launcher;
using LANBENOR.Utility;
using Xunit;

namespace LANBENOR.Tests
{
    /// <summary>The updater (Launcher.exe) finishing an update, through its own handlers (no WPF type is touched).</summary>
    // Reads appSettings (CoreConfig), which the stand-in fixtures of this collection rewrite: never in parallel with them.
    [Collection("DataCenter")]
    public class LauncherTests
    {
        [Fact]
        public void UpdateCompleted_RecordsDownloadedVersionInTheAppsUpdaterXml()
        {
            // Updater.xml as the program writes it beside the launcher.
            XmlSerializer<MUpdater>.Serializer(new MUpdater { currentVersion = "1.0.0", AutoUpdate = false }, ConfigHandler.UpdaterXmlPath);
            var config = Singleton<ConfigHandler>.Instance;
            config.ReleaseInfo = new MReleaseInfo { status = 1, newVersion = "1.2.0" };

            Assert.Equal("http://127.0.0.1/app/download/upload/pc/lorreren/latest.zip", config.CurrentReleaseInfo.ServerAddress.DownloadUrl);
            Assert.True(LANBENOR.Launcher.UpdateHandler.UpdateCompleted());

            // The program reads it back and starts the new version.
            var written = XmlSerializer<MUpdater>.Read(ConfigHandler.UpdaterXmlPath);
            Assert.Equal(new Version(1, 2, 0), written.CurrentVersion);
            Assert.False(written.AutoUpdate);
        }
    }
}

using System;
using System.IO;
using System.Threading.Tasks;
using LANBENOR.Core;
using LANBENOR.Launcher;
using LANBENOR.Utility;
using Xunit;

namespace LANBENOR.Tests
{
    /// <summary>The updater (Launcher.exe) against the HTTP stand-in, through its own handlers (no WPF type is touched).</summary>
    // Reads appSettings (CoreConfig), which the stand-in fixtures of this collection rewrite: never in parallel with them.
    [Collection("DataCenter")]
    public class LauncherTests
    {
        private readonly HttpStandInFixture _http;

        public LauncherTests(HttpStandInFixture http)
        {
            _http = http;
        }

        [Fact]
        public void Update_FromLowerVersion_ChecksDownloadsUnzipsAndRecordsTheStandInRelease()
        {
            // Updater.xml as the build lays it beside the launcher, below the stand-in's release.json.
            XmlSerializer<MUpdater>.Serializer(new MUpdater { currentVersion = "1.0.0.0", AutoUpdate = false }, ConfigHandler.UpdaterXmlPath);
            var config = Singleton<ConfigHandler>.Instance;
            var done = new TaskCompletionSource<bool>();
            LANBENOR.Launcher.UpdateHandler.Navgation = page => done.TrySetException(new Exception(page + " " + LANBENOR.Launcher.UpdateHandler.ExceptionInfo));
            // The example package holds no program: no version is offered, and README's start starts 1.0.0.0.
            Assert.False(config.CheckUpdate());
            var program = Path.Combine(_http.DataFolder, "packages", "latest", "LANBENOR.exe");
            File.Copy(Path.Combine(StartTests.ProgramFolder(), "LANBENOR.exe"), program);
            try
            {
                Assert.True(config.CheckUpdate());
                Assert.Equal(new Version(9, 1, 0, 0), config.LatestVersion);

                var download = new DownloadHandler();
                download.Completed += () => done.TrySetResult(true);
                download.DownLoad();
                Assert.True(done.Task.Wait(TimeSpan.FromSeconds(30)), "the update did not complete");

                // Unzipped into the version folder (the launcher's working directory is its own folder).
                Assert.True(File.Exists(Path.Combine("9.1.0.0", "LANBENOR.exe")));
                Assert.True(File.Exists(Path.Combine("9.1.0.0", "Resource", "version.txt")));
                // The program reads it back: the new version, and the update tips to show once.
                var written = XmlSerializer<MUpdater>.Read(ConfigHandler.UpdaterXmlPath);
                Assert.Equal(new Version(9, 1, 0, 0), written.CurrentVersion);
                Assert.False(written.HasDisplayedTips);
                Assert.Equal("stand-in release", written.Tips);
                Assert.False(written.AutoUpdate);
            }
            finally
            {
                LANBENOR.Launcher.UpdateHandler.Navgation = null;
                File.Delete(program);
                foreach (var folder in Directory.GetDirectories(".", "9.1.0.0*")) Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void NoUpdaterXml_DefaultsToOwnVersionAndWritesIt()
        {
            File.Delete(ConfigHandler.UpdaterXmlPath);

            var config = new ConfigHandler();

            var version = typeof(ConfigHandler).Assembly.GetName().Version;
            Assert.Equal(version, config.CurrentReleaseInfo.CurrentVersion);
            Assert.Equal(version, XmlSerializer<MUpdater>.Read(ConfigHandler.UpdaterXmlPath).CurrentVersion);
        }
    }
}

// Stand-in, not the real service: the update server. The release path answers release.json of the
// data folder, with status 1 (update) when its version is newer than the client's version header and
// its package holds the program (packages/latest/LANBENOR.exe, which the launcher starts after unzipping).
// The packages the launcher downloads (latest.zip, latest_cef.zip, latest_launcher.zip, under any
// brand or environment path) are zipped on request from the folders packages/latest,
// packages/latest_cef and packages/latest_launcher of the data folder; a missing folder is a 404.
using System;
using System.IO;
using System.IO.Compression;
using LANBENOR.Core;
using Newtonsoft.Json;

namespace HttpServer
{
    public sealed partial class StandInServer
    {
        public const string ReleasePath = "aipskrs/";

        private static readonly string[] Packages = { "latest.zip", "latest_cef.zip", "latest_launcher.zip" };

        /// <summary>The value for the client's UpdateServerHost setting (host with port).</summary>
        public string UpdateServerHost => "127.0.0.1:" + Port;

        private Reply RouteRelease(Request request)
        {
            if (request.Method != "GET") return null;
            if (request.Path == ReleasePath) return Json(Release(request.Headers.TryGetValue("version", out var version) ? version : null));
            var name = Path.GetFileName(request.Path);
            if (Array.IndexOf(Packages, name) < 0) return null;
            var folder = Path.Combine(DataFolder, "packages", Path.GetFileNameWithoutExtension(name));
            return Directory.Exists(folder) ? new Reply(200, "application/zip", Zip(folder)) : null;
        }

        private HttpResponseSingleData<MReleaseInfo> Release(string clientVersion)
        {
            var release = JsonConvert.DeserializeObject<MReleaseInfo>(File.ReadAllText(Path.Combine(DataFolder, "release.json")));
            Version.TryParse(clientVersion, out var client);
            bool holdsProgram = File.Exists(Path.Combine(DataFolder, "packages", "latest", "LANBENOR.exe"));
            release.status = holdsProgram && (client == null || new Version(release.newVersion) > client) ? 1 : 0;
            return Ok(release);
        }

        /// <summary>Every file under folder, by its path relative to it.</summary>
        private static byte[] Zip(string folder)
        {
            var bytes = new MemoryStream();
            using (var zip = new ZipArchive(bytes, ZipArchiveMode.Create, leaveOpen: true))
            {
                foreach (var file in Directory.GetFiles(folder, "*", SearchOption.AllDirectories))
                {
                    zip.CreateEntryFromFile(file, Path.GetRelativePath(folder, file).Replace('\\', '/'));
                }
            }
            return bytes.ToArray();
        }
    }
}

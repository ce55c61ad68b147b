/*
 * Finds installed Steam app builds and asks steamcmd whether newer ones exist. LoadApps must run
 * first: it fills the appid-to-buildid map that CheckForUpdates walks, one steamcmd process per
 * app.
 */
using ModuleShared;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
namespace steamcmdplugin {
    public class Steamcmdhelper {
        /// <summary>
        /// Captures the digits of a quoted buildid pair, e.g. "buildid"  "1234" yields 1234.
        /// </summary>
        private static readonly Regex buildid = new Regex ("\"buildid\"\\s+\"(\\d+)\"");
        private readonly Dictionary<string, string> apps = new Dictionary<string, string> ();
        public Steamcmdhelper (IPlatformInfo platform, IAMPInstanceInfo info, IRunningTasksManager tasks, ILogger log, IPluginMessagePusher messages, SteamCMDSettings settings) {
        }

        public void LoadApps (bool shared) {
            var folder = shared ? "../steamapps" : "steamapps";
            if (!Directory.Exists (folder)) return;
            foreach (var file in Directory.GetFiles (folder, "appmanifest_*.acf")) {
                var appid = Path.GetFileNameWithoutExtension (file).Substring ("appmanifest_".Length);
                // With no match this stores an empty string, so any build steamcmd later reports
                // counts as an update.
                apps[appid] = buildid.Match (File.ReadAllText (file)).Groups[1].Value;
            }
        }

        public async Task<bool> CheckForUpdates () {
            foreach (var app in apps) {
                using var steamcmd = Process.Start (new ProcessStartInfo ("steamcmd", $"+login anonymous +app_info_update 1 +app_info_print {app.Key} +quit") { RedirectStandardOutput = true });
                var build = buildid.Match (await steamcmd.StandardOutput.ReadToEndAsync ());
                // Returns at the first differing app; output without a buildid is not counted as
                // an update.
                if (build.Success && build.Groups[1].Value != app.Value) return true;
            }
            return false;
        }
    }
}

/*
 * Acts as the plugin entry point for the AMP host. The constructor only stores the host services
 * and loads the settings. Init then builds the single helper that the web methods, the feature
 * registration and the scheduled update check all share, so Init has to run before the check. The
 * scheduled check awaits the helper and raises exactly one of two events. Any exception is logged
 * and not rethrown.
 */
using ModuleShared;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
namespace steamcmdplugin {

    public class PluginMain : AMPPlugin {
        private readonly IRunningTasksManager tasks;
        private readonly ILogger logger;
        private readonly IPlatformInfo platform;
        private readonly IFeatureManager features;
        private readonly IPluginMessagePusher messages;
        private readonly IAMPInstanceInfo info; 
        private readonly SteamCMDSettings settings;
        private Steamcmdhelper helper;
        private readonly IApplicationWrapper app;
        public PluginMain (ILogger log, IConfigSerializer config, IPlatformInfo currentPlatform, IRunningTasksManager taskManager, IApplicationWrapper Application, IFeatureManager features, IPluginMessagePusher messages, IAMPInstanceInfo info) {
            this.tasks = taskManager;
            this.logger = log;
            this.platform = currentPlatform;
            this.features = features;
            this.messages = messages;
            this.info = info;
            this.app = Application;
            // Settings are loaded once here, and the same instance is later passed to the helper
            // and exposed through SettingStores.
            this.settings = config.Load<SteamCMDSettings> ("", true);
        }
        #region implemented abstract members of AMPPlugin
        public override void Init (out WebMethodsBase APIMethods) {
            // The helper is created here, not in the constructor, so it stays null until the host
            // calls Init.
            helper = new Steamcmdhelper (platform, info, tasks, logger, messages, settings);
            helper.LoadApps (info.IsShared);

            // The web methods get this same helper instance, so any state it keeps is shared with
            // the scheduled update check.
            APIMethods = new WebMethods (tasks, logger, helper);
            features.RegisterFeature<Steamcmdhelper> (helper);
        }

        [ScheduleableTask ("Check for available updates via SteamCMD")]
        public async Task CheckForUpdates() {
            try { 
                // With no subscribers, the null-conditional Invoke calls nothing.
                if (await helper.CheckForUpdates()) { 
                    UpdateAvailable?.Invoke(this, new UpdateAvailableEventArgs());
                } else { 
                    UpdateNotAvailable?.Invoke(this, new UpdateNotAvailableEventArgs());
                }
            } catch (Exception ex) { 
                // If the helper throws, neither event fires and the error only reaches the log.
                logger.WriteException(ex);
            }
        }

        [ScheduleableEvent("An update is available via SteamCMD")]
        public event EventHandler<UpdateAvailableEventArgs> UpdateAvailable;
        public class UpdateAvailableEventArgs : EventArgs { }
        [ScheduleableEvent("An update is NOT available via SteamCMD")]
        public event EventHandler<UpdateNotAvailableEventArgs> UpdateNotAvailable;
        public class UpdateNotAvailableEventArgs : EventArgs { }

        public override void PostInit () {
        }
        public override IEnumerable<SettingStore> SettingStores { get {
                return Utilities.EnumerableFrom (this.settings);
            } }

        #endregion

        public override bool HasFrontendContent => true;
    }
}

/*
 * An empty SettingStore subclass that declares no settings of its own.
 */
using ModuleShared;
namespace steamcmdplugin {
    public class SteamCMDSettings : SettingStore {
    }
}

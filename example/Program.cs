/*
 * Runs the plugin outside its host program. One Amp object stands in for every host interface the
 * constructor takes. The plugin is initialised, console handlers are attached, and one update
 * check is awaited. Passing "shared" as the first argument makes IsShared true.
 */
#:project ../src/steamcmdplugin.csproj
using ModuleShared;
using steamcmdplugin;

var amp = new Amp (args.Length > 0 && args[0] == "shared");
var plugin = new PluginMain (amp, amp, amp, amp, amp, amp, amp, amp);
plugin.Init (out _);
plugin.PostInit ();
plugin.UpdateAvailable += (sender, e) => Console.WriteLine ("An update is available");
plugin.UpdateNotAvailable += (sender, e) => Console.WriteLine ("No update is available");
await plugin.CheckForUpdates ();

class Amp (bool shared) : ILogger, IConfigSerializer, IPlatformInfo, IRunningTasksManager, IApplicationWrapper, IFeatureManager, IPluginMessagePusher, IAMPInstanceInfo {
    public bool IsShared => shared;
    public void WriteException (Exception ex) => Console.WriteLine (ex.Message);
    /// <summary>
    /// Ignores both arguments and returns a new default object, so no saved settings are ever
    /// loaded.
    /// </summary>
    public T Load<T> (string name, bool create) where T : new () => new T ();
    public void RegisterFeature<T> (T feature) => Console.WriteLine ($"Registered feature {typeof (T).Name}");
}

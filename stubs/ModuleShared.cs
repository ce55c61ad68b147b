// Stand-in for AMP's ModuleShared library: AMP, the host program that loads this plugin, is not rebuilt here.
using System;
using System.Collections.Generic;
namespace ModuleShared {
    public abstract class AMPPlugin {
        public abstract void Init (out WebMethodsBase APIMethods);
        public abstract void PostInit ();
        public abstract IEnumerable<SettingStore> SettingStores { get; }
        public virtual bool HasFrontendContent => false;
    }
    public class WebMethodsBase { }
    public class SettingStore { }
    public class ScheduleableTaskAttribute (string description) : Attribute { }
    public class ScheduleableEventAttribute (string description) : Attribute { }
    public static class Utilities {
        public static IEnumerable<T> EnumerableFrom<T> (params T[] items) => items;
    }
    public interface ILogger { void WriteException (Exception ex); }
    public interface IConfigSerializer { T Load<T> (string name, bool create) where T : new (); }
    public interface IFeatureManager { void RegisterFeature<T> (T feature); }
    public interface IAMPInstanceInfo { bool IsShared { get; } }
    public interface IPlatformInfo { }
    public interface IRunningTasksManager { }
    public interface IApplicationWrapper { }
    public interface IPluginMessagePusher { }
}

/*
 * An empty WebMethodsBase subclass that defines no methods of its own.
 */
using ModuleShared;
namespace steamcmdplugin {
    public class WebMethods : WebMethodsBase {
        public WebMethods (IRunningTasksManager tasks, ILogger log, Steamcmdhelper helper) {
        }
    }
}

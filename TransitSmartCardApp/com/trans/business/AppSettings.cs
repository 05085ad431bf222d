/*
 * Typed user-settings store built on ApplicationSettingsBase that holds a single long value,
 * mobMsgBanTime.
 */
namespace TransitSmartCardApp.com.trans.business {


    internal sealed class AppSettings : global::System.Configuration.ApplicationSettingsBase {
        
        /// <summary>
        /// Because the setting is user-scoped, Save writes a per-user value; until the first save
        /// it reads as 0.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public long mobMsgBanTime {
            get {
                return ((long)(this["mobMsgBanTime"]));
            }
            set {
                this["mobMsgBanTime"] = value;
            }
        }
    }
}

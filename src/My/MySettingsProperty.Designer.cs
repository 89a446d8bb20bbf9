namespace sGeoIP2Com.My {
    
    
    [global::Microsoft.VisualBasic.HideModuleNameAttribute()]
    [global::Microsoft.VisualBasic.CompilerServices.StandardModuleAttribute()]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal sealed class MySettingsProperty {
        [global::System.ComponentModel.Design.HelpKeywordAttribute("My.Settings")]
        internal static global::sGeoIP2Com.My.MySettings Settings {
            get {
                return global::sGeoIP2Com.My.MySettings.Default;
            }
        }
    }
}

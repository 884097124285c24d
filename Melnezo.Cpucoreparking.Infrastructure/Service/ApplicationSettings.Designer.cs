namespace Melnezo.Cpucoreparking.Infrastructure.Service {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "14.0.0.0")]
    internal sealed partial class ApplicationSettings : global::System.Configuration.ApplicationSettingsBase {
        
        private static ApplicationSettings defaultInstance = ((ApplicationSettings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new ApplicationSettings())));
        
        public static ApplicationSettings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("5")]
        public int CoreParkingIndexMin {
            get {
                return ((int)(this["CoreParkingIndexMin"]));
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("5")]
        public int FrequencyScalingIndexMin {
            get {
                return ((int)(this["FrequencyScalingIndexMin"]));
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("60")]
        public int TurboBoostIndexMin {
            get {
                return ((int)(this["TurboBoostIndexMin"]));
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        public int CoreParkingIndexMax {
            get {
                return ((int)(this["CoreParkingIndexMax"]));
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        public int FrequencyScalingIndexMax {
            get {
                return ((int)(this["FrequencyScalingIndexMax"]));
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        public int TurboBoostIndexMax {
            get {
                return ((int)(this["TurboBoostIndexMax"]));
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool CheckForUpdateOnStartup {
            get {
                return ((bool)(this["CheckForUpdateOnStartup"]));
            }
            set {
                this["CheckForUpdateOnStartup"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("134")]
        public int CpuGraphWidth {
            get {
                return ((int)(this["CpuGraphWidth"]));
            }
            set {
                this["CpuGraphWidth"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        public int CpuGraphHeight {
            get {
                return ((int)(this["CpuGraphHeight"]));
            }
            set {
                this["CpuGraphHeight"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool CpuGraphUseDefault {
            get {
                return ((bool)(this["CpuGraphUseDefault"]));
            }
            set {
                this["CpuGraphUseDefault"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool AlwaysOnTop {
            get {
                return ((bool)(this["AlwaysOnTop"]));
            }
            set {
                this["AlwaysOnTop"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool StartAppOnSystemStartup {
            get {
                return ((bool)(this["StartAppOnSystemStartup"]));
            }
            set {
                this["StartAppOnSystemStartup"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool StartupInSystemTray {
            get {
                return ((bool)(this["StartupInSystemTray"]));
            }
            set {
                this["StartupInSystemTray"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool MinimizeToSystemTray {
            get {
                return ((bool)(this["MinimizeToSystemTray"]));
            }
            set {
                this["MinimizeToSystemTray"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool AppSettingsUpgradeComplete {
            get {
                return ((bool)(this["AppSettingsUpgradeComplete"]));
            }
            set {
                this["AppSettingsUpgradeComplete"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool UseCustomColorForEnabledCoreGraph {
            get {
                return ((bool)(this["UseCustomColorForEnabledCoreGraph"]));
            }
            set {
                this["UseCustomColorForEnabledCoreGraph"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool UseCustomColorForParkedCoreGraph {
            get {
                return ((bool)(this["UseCustomColorForParkedCoreGraph"]));
            }
            set {
                this["UseCustomColorForParkedCoreGraph"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-16777216")]
        public int ChartBackgroundColorBottom {
            get {
                return ((int)(this["ChartBackgroundColorBottom"]));
            }
            set {
                this["ChartBackgroundColorBottom"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-16777216")]
        public int ChartBackgroundColorTop {
            get {
                return ((int)(this["ChartBackgroundColorTop"]));
            }
            set {
                this["ChartBackgroundColorTop"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-7278960")]
        public int ChartAvgLinePenColor {
            get {
                return ((int)(this["ChartAvgLinePenColor"]));
            }
            set {
                this["ChartAvgLinePenColor"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-16711936")]
        public int ChartLinePenColor {
            get {
                return ((int)(this["ChartLinePenColor"]));
            }
            set {
                this["ChartLinePenColor"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-14513374")]
        public int ChartHorizontalGridPenColor {
            get {
                return ((int)(this["ChartHorizontalGridPenColor"]));
            }
            set {
                this["ChartHorizontalGridPenColor"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-14513374")]
        public int ChartVerticalGridPenColor {
            get {
                return ((int)(this["ChartVerticalGridPenColor"]));
            }
            set {
                this["ChartVerticalGridPenColor"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-16777216")]
        public int ChartParkedBackgroundColorBottom {
            get {
                return ((int)(this["ChartParkedBackgroundColorBottom"]));
            }
            set {
                this["ChartParkedBackgroundColorBottom"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-16777216")]
        public int ChartParkedBackgroundColorTop {
            get {
                return ((int)(this["ChartParkedBackgroundColorTop"]));
            }
            set {
                this["ChartParkedBackgroundColorTop"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-7278960")]
        public int ChartParkedAvgLinePenColor {
            get {
                return ((int)(this["ChartParkedAvgLinePenColor"]));
            }
            set {
                this["ChartParkedAvgLinePenColor"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-16711936")]
        public int ChartParkedLinePenColor {
            get {
                return ((int)(this["ChartParkedLinePenColor"]));
            }
            set {
                this["ChartParkedLinePenColor"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-14513374")]
        public int ChartParkedHorizontalGridPenColor {
            get {
                return ((int)(this["ChartParkedHorizontalGridPenColor"]));
            }
            set {
                this["ChartParkedHorizontalGridPenColor"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-14513374")]
        public int ChartParkedVerticalGridPenColor {
            get {
                return ((int)(this["ChartParkedVerticalGridPenColor"]));
            }
            set {
                this["ChartParkedVerticalGridPenColor"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-16777216")]
        public int ChartEnabledBackgroundColorBottom {
            get {
                return ((int)(this["ChartEnabledBackgroundColorBottom"]));
            }
            set {
                this["ChartEnabledBackgroundColorBottom"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-16777216")]
        public int ChartEnabledBackgroundColorTop {
            get {
                return ((int)(this["ChartEnabledBackgroundColorTop"]));
            }
            set {
                this["ChartEnabledBackgroundColorTop"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-7278960")]
        public int ChartEnabledAvgLinePenColor {
            get {
                return ((int)(this["ChartEnabledAvgLinePenColor"]));
            }
            set {
                this["ChartEnabledAvgLinePenColor"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-16711936")]
        public int ChartEnabledLinePenColor {
            get {
                return ((int)(this["ChartEnabledLinePenColor"]));
            }
            set {
                this["ChartEnabledLinePenColor"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-14513374")]
        public int ChartEnabledHorizontalGridPenColor {
            get {
                return ((int)(this["ChartEnabledHorizontalGridPenColor"]));
            }
            set {
                this["ChartEnabledHorizontalGridPenColor"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-14513374")]
        public int ChartEnabledVerticalGridPenColor {
            get {
                return ((int)(this["ChartEnabledVerticalGridPenColor"]));
            }
            set {
                this["ChartEnabledVerticalGridPenColor"] = value;
            }
        }
    }
}

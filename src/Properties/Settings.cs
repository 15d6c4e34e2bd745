/*
 * Holds per-user settings with defaults through the .NET application settings system:
 * search-screen choices, six group colours and a colour for 中継. Every property reads and writes
 * one entry of the base class's keyed store under a name equal to the property name, and casts the
 * stored object to the declared type. When no saved user value exists, the DefaultSettingValue
 * text is converted to that type, so the colours start from RGB triples and one named colour.
 */
namespace AnalysisMD.Properties {
    
    
    /// <summary>
    /// ユーザー設定（検索画面の選択状態、グループ色、中継器の色）
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        /// <summary>
        /// Synchronized wraps the single instance so that access to its values is locked. Every
        /// caller shares this one object, so a change made anywhere is seen everywhere.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        /// <summary>
        /// Default is the only instance this class hands out. Changes stay in memory until Save is
        /// called on it.
        /// </summary>
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        /// <summary>
        /// UserScopedSetting makes the value writable and kept separately for each user. This flag
        /// defaults to True.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool IsOpPeriod {
            get {
                // The key string must match the property name exactly, or the indexer throws
                // SettingsPropertyNotFoundException. The cast assumes the stored value keeps the
                // declared type.
                return ((bool)(this["IsOpPeriod"]));
            }
            set {
                this["IsOpPeriod"] = value;
            }
        }
        
        /// <summary>
        /// Defaults to False, while IsOpPeriod defaults to True.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool IsOpUserId {
            get {
                return ((bool)(this["IsOpUserId"]));
            }
            set {
                this["IsOpUserId"] = value;
            }
        }
        
        /// <summary>
        /// An int defaulting to 0. The boxed value is unboxed, so the stored type must stay int.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int OpUserId {
            get {
                return ((int)(this["OpUserId"]));
            }
            set {
                this["OpUserId"] = value;
            }
        }
        
        /// <summary>
        /// Same layout as the IsOp settings: this flag defaults to True, IsWarningTName to False
        /// and WarningTName to 0.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool IsWarningPeriod {
            get {
                return ((bool)(this["IsWarningPeriod"]));
            }
            set {
                this["IsWarningPeriod"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool IsWarningTName {
            get {
                return ((bool)(this["IsWarningTName"]));
            }
            set {
                this["IsWarningTName"] = value;
            }
        }
        
        /// <summary>
        /// An int defaulting to 0, unboxed like OpUserId.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int WarningTName {
            get {
                return ((int)(this["WarningTName"]));
            }
            set {
                this["WarningTName"] = value;
            }
        }
        
        /// <summary>
        /// The default text "255, 224, 192" is converted into red, green and blue components. Each
        /// of グループ1Color to グループ6Color starts from a different triple.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("255, 224, 192")]
        public global::System.Drawing.Color グループ1Color {
            get {
                return ((global::System.Drawing.Color)(this["グループ1Color"]));
            }
            set {
                // Assigning only changes the in-memory copy until Save.
                this["グループ1Color"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("192, 255, 255")]
        public global::System.Drawing.Color グループ2Color {
            get {
                return ((global::System.Drawing.Color)(this["グループ2Color"]));
            }
            set {
                this["グループ2Color"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("192, 192, 255")]
        public global::System.Drawing.Color グループ3Color {
            get {
                return ((global::System.Drawing.Color)(this["グループ3Color"]));
            }
            set {
                this["グループ3Color"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("255, 192, 192")]
        public global::System.Drawing.Color グループ4Color {
            get {
                return ((global::System.Drawing.Color)(this["グループ4Color"]));
            }
            set {
                this["グループ4Color"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("255, 192, 255")]
        public global::System.Drawing.Color グループ5Color {
            get {
                return ((global::System.Drawing.Color)(this["グループ5Color"]));
            }
            set {
                this["グループ5Color"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("255, 255, 192")]
        public global::System.Drawing.Color グループ6Color {
            get {
                return ((global::System.Drawing.Color)(this["グループ6Color"]));
            }
            set {
                this["グループ6Color"] = value;
            }
        }
        
        /// <summary>
        /// "Silver" is a named colour rather than a triple, and the colour conversion accepts both
        /// forms.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Silver")]
        public global::System.Drawing.Color 中継Color {
            get {
                return ((global::System.Drawing.Color)(this["中継Color"]));
            }
            set {
                this["中継Color"] = value;
            }
        }
    }
}

namespace SetupUI.Properties {
    using System;
    
    
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("SetupUI.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての検索リソースの現在のスレッドの CurrentUICulture
        ///   プロパティをオーバーライドします。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   X::120::プロパティ Y::120 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string AppInstallerTitle {
            get {
                return ResourceManager.GetString("AppInstallerTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   X::117::プロパティ Y::120 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string AppTitle {
            get {
                return ResourceManager.GetString("AppTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   X::121::プロパティ Y::120 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string AppTitleA {
            get {
                return ResourceManager.GetString("AppTitleA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   X::120::プロパティ Y::120 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string AppTitleB {
            get {
                return ResourceManager.GetString("AppTitleB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   X::112::プロパティ Y::120 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string ButtonCancel {
            get {
                return ResourceManager.GetString("ButtonCancel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   X::112::プロパティ Y::120 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string ButtonComplete {
            get {
                return ResourceManager.GetString("ButtonComplete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   X::112::プロパティ Y::120 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string ButtonInstall {
            get {
                return ResourceManager.GetString("ButtonInstall", resourceCulture);
            }
        }
        
        /// <summary>
        ///   X::112::プロパティ Y::120 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string ButtonNext {
            get {
                return ResourceManager.GetString("ButtonNext", resourceCulture);
            }
        }
        
        /// <summary>
        ///   X::112::プロパティ Y::120 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string ButtonPrev {
            get {
                return ResourceManager.GetString("ButtonPrev", resourceCulture);
            }
        }
        
        /// <summary>
        ///   X::112::プロパティ Y::120 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string ButtonUninstall {
            get {
                return ResourceManager.GetString("ButtonUninstall", resourceCulture);
            }
        }
        
        /// <summary>
        ///   X::112::プロパティ Y::120 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string Cancel {
            get {
                return ResourceManager.GetString("Cancel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   X::108::プロパティ Y::120 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string Eula {
            get {
                return ResourceManager.GetString("Eula", resourceCulture);
            }
        }
        
        /// <summary>
        ///   X::112::プロパティ Y::120 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string EulaComment {
            get {
                return ResourceManager.GetString("EulaComment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   X::115::プロパティ Y::120 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string EulaLabelAgree {
            get {
                return ResourceManager.GetString("EulaLabelAgree", resourceCulture);
            }
        }
        
        /// <summary>
        ///   X::118::プロパティ Y::120 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string EulaLabelDisagree {
            get {
                return ResourceManager.GetString("EulaLabelDisagree", resourceCulture);
            }
        }
        
        /// <summary>
        ///   X::125::プロパティ Y::120 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string InstallComplete {
            get {
                return ResourceManager.GetString("InstallComplete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   X::151::プロパティ Y::120 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string InstallCompleteComment {
            get {
                return ResourceManager.GetString("InstallCompleteComment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   X::108::プロパティ Y::120 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string LableLanguage {
            get {
                return ResourceManager.GetString("LableLanguage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   X::111::プロパティ Y::120 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string LangEnglish {
            get {
                return ResourceManager.GetString("LangEnglish", resourceCulture);
            }
        }
        
        /// <summary>
        ///   X::111::プロパティ Y::120 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string LangJapanese {
            get {
                return ResourceManager.GetString("LangJapanese", resourceCulture);
            }
        }
        
        /// <summary>
        ///   X::190::プロパティ Y::120 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string MessageApplicationExit {
            get {
                return ResourceManager.GetString("MessageApplicationExit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   X::156::プロパティ Y::120 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string MessageInstallationAborted {
            get {
                return ResourceManager.GetString("MessageInstallationAborted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   X::159::プロパティ Y::120 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string MessageSetupAlreadyStarted {
            get {
                return ResourceManager.GetString("MessageSetupAlreadyStarted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   X::151::プロパティ Y::120 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string NewerVersionAlreadyInstalled {
            get {
                return ResourceManager.GetString("NewerVersionAlreadyInstalled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   X::104::プロパティ Y::120 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string No {
            get {
                return ResourceManager.GetString("No", resourceCulture);
            }
        }
        
        /// <summary>
        ///   X::104::プロパティ Y::120 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string OK {
            get {
                return ResourceManager.GetString("OK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   X::113::プロパティ Y::120 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string SoftwareInstall {
            get {
                return ResourceManager.GetString("SoftwareInstall", resourceCulture);
            }
        }
        
        /// <summary>
        ///   X::130::プロパティ Y::120 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string SoftwareInstallComment {
            get {
                return ResourceManager.GetString("SoftwareInstallComment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   X::118::プロパティ Y::120 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string SoftwareUninstall {
            get {
                return ResourceManager.GetString("SoftwareUninstall", resourceCulture);
            }
        }
        
        /// <summary>
        ///   X::133::プロパティ Y::120 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string SoftwareUninstallComment {
            get {
                return ResourceManager.GetString("SoftwareUninstallComment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   X::107::プロパティ Y::120 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string Welcome {
            get {
                return ResourceManager.GetString("Welcome", resourceCulture);
            }
        }
        
        /// <summary>
        ///   X::130::プロパティ Y::120 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string WelcomeComment {
            get {
                return ResourceManager.GetString("WelcomeComment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   X::101::プロパティ Y::120 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string Yes {
            get {
                return ResourceManager.GetString("Yes", resourceCulture);
            }
        }
    }
}

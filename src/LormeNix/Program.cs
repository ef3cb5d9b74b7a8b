/*
 * Starts the application: it reads a per-user settings XML file from a folder under roaming
 * application data, switches the thread culture to the language stored there, runs the main form
 * and writes the settings back after that form closes. The settings sit in the shared static
 * ApplicationVariable, so the form works on the same object that is saved at exit.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using System.IO;
using General;
using System.Threading;
using System.Globalization;

namespace LormeNix
{
    /// <summary>
    /// 　メインプログラム
    /// </summary>
    static class Program
    {
        /// <summary>
        ///本設定値の格納先を示すパス名を格納するプロパティ
        /// </summary>
        public static string ApplicationSettingPathname { get; set; } = "";

        /// <summary>
        /// 全体で共有する操作設定、測定データ、測定器接続情報を保持するプロパティ
        /// </summary>
        public static ApplicationVariable ApplicationVariable { get; set; } = new ApplicationVariable();

        /// <summary>
        /// アプリケーションのメイン エントリ ポイント
        /// </summary>
        [STAThread]
        static void Main()
        {
            //共通設定ファイルを読み込みます。
            ApplicationVariable.DefaultCulture = Thread.CurrentThread.CurrentCulture.ToString();
            ApplicationSetting settings = null;
            // Stays empty if building the path throws, so the settings file name is then resolved
            // against the working directory.
            string folder = "";
            string assemblyTitle = ((AssemblyTitleAttribute)Attribute.GetCustomAttribute(Assembly.GetExecutingAssembly(),
                typeof(AssemblyTitleAttribute))).Title;
            try
            {
                folder = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                    "BRILAVEL", assemblyTitle);
                //フォルダがなければ作成
                if (!Directory.Exists(folder))
                    Directory.CreateDirectory(folder);
            }
            catch (Exception) { /*失敗時は無視*/ }
            //拡張子が.settingのファイル名を作る。
            ApplicationSettingPathname = System.IO.Path.Combine(folder,
                Path.GetFileNameWithoutExtension(Application.ExecutablePath) + ".setting");

            // On first run no file exists, so the settings already held by ApplicationVariable are
            // kept.
            if (System.IO.File.Exists(ApplicationSettingPathname))
            {
                Functions.XmlRead(Properties.Resources.AppName, ApplicationSettingPathname, out settings);
                ApplicationVariable.ApplicationSetting = settings;
            }
            //ここで設定ファイル上の言語指定に基づいて、
            //表示する用の言語に変更する
            string culture;
            switch(ApplicationVariable.ApplicationSetting.Language)
            {
                case ApplicationSetting.LANGUAGE_TYPE.JAPANESE:
                    culture = @"ja-JP";
                    break;
                case ApplicationSetting.LANGUAGE_TYPE.ENGLISH:
                    culture = @"en-US";
                    break;
                default:
                    // Any other language value falls back to the culture captured at startup.
                    culture = ApplicationVariable.DefaultCulture;
                    break;
            }
            Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture(culture);
            // Setting the UI culture too makes localized resources follow the chosen language.
            Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;
            //メイン画面を表示する。
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Blocks until the main form closes.
            Application.Run(new MainForm());
            //終了時はPC終了直前の設定値をXMLファイルに保存
            settings = ApplicationVariable.ApplicationSetting;
            // Also runs when nothing was read, so the first exit creates the file.
            Functions.XmlWrite(Properties.Resources.AppName, ApplicationSettingPathname, ref settings);
        }
    }
}

/*
 * Holds the application's settings as process-wide static state: other code fills these properties
 * after reading the configuration, then reads them from anywhere without passing an object around.
 * Nested structs supply fixed lookup names, grouped by history, theme, language and ringtone. Each
 * property is a plain get/set over a private static field. Nothing is validated on assignment, and
 * the last writer wins. Language text is fetched through GetLanguageString, which turns any lookup
 * failure into a fixed placeholder.
 */
using System.Collections.Generic;
using System.IO;
using System.Drawing;
using System.Windows.Forms;

namespace alnolio
{
    /// <summary>
    /// A class that holds all the variables needed from config.xml file after parsing it in ConfigParser class
    /// </summary>
public static class Configuration 
    {

        #region Private Instances

        /// <summary>
        /// The device and line collections and their selections start as new, empty instances. Code
        /// that reads them before configuration is loaded therefore gets an empty list or a default
        /// object rather than null.
        /// </summary>
        private static List<DeviceIO.devicesIO> _devicesInfo = new List<DeviceIO.devicesIO>();
        private static DeviceIO _deviceSelected = new DeviceIO();
        private static List<Lines.Line> _linesInfo = new List<Lines.Line>();
        private static Lines _lineSelected = new Lines();

        #endregion

        #region possible Struct

        //historyCall related
        public struct historyCallParams
        {
            /// <summary>
            /// These are lookup names, not setting values. As static readonly members of a struct
            /// they are read through the type name, and no instance of the struct is ever needed.
            /// </summary>
            public static readonly string Path = "PathFile";
            public static readonly string Save = "Save";
            public static readonly string AutoDelete = "DeleteOnExit";

        }

        //theme param
        public struct themeParams
        {
            /// <summary>
            /// The three name entries, NameT here and NameL and NameR in the structs below, are
            /// distinct strings, as are the path entries. Changing any of these strings changes
            /// which entry is looked up, so it must still match the configuration source.
            /// </summary>
            public static readonly string Path = "Path";
            public static readonly string Extension = "Extension";
            public static readonly string Name = "NameT";

            public static readonly string BackgroundColor = "AppBackGroundColor";
            /// <summary>
            /// This name feeds FormBackgroundColor, the colour of the settings tabs and the other
            /// forms.
            /// </summary>
            public static readonly string TabBackgroundColor = "ConfigBackGroundColor";
            public static readonly string ButtonBackgroundColor = "ButtonBackGroundColor";
            public static readonly string ButtonTextColor = "ButtonTextColor";
            public static readonly string LabelTextColor = "LabelTextColor";
        }


        //language param
        public struct langParams
        {
            /// <summary>
            /// Lookup names for the language file and the language name.
            /// </summary>
            public static readonly string File = "File";
            public static readonly string Name = "NameL";
        }

        //Ringtone
        public struct ringtoneParams
        {
            /// <summary>
            /// Lookup names for the ringtone name and its path.
            /// </summary>
            public static readonly string Name = "NameR";
            public static readonly string Path = "PathRing";
        }
        #endregion
        //Images paths
        #region General
        private static string _rootPathImages;
        /// <summary>
        /// Null until assigned, like every string property here, so callers that combine it into a
        /// path before configuration is loaded get null.
        /// </summary>
        public static string RootPathImages
        {
            get { return _rootPathImages; }
            set { _rootPathImages = value; }
        }

        private static string _extension;
        public static string Extension
        {
            get { return _extension; }
            set { _extension = value; }
        }

        private static string _themeSelected;
        public static string ThemeSelected
        {
            get { return _themeSelected; }
            set { _themeSelected = value; }
        }

        #endregion

        #region History

        private static string _historyCallFile;
        public static string HistoryCallFile
        {
            get { return _historyCallFile; }
            set { _historyCallFile = value; }
        }

        #endregion

        #region Config File Related
        private static string _configFile;
        public static string ConfigFile
        {
            get { return _configFile; }
            set { _configFile = value; }
        }
        #endregion

        /// <summary>
        /// Unassigned booleans are false, so history clearing, history saving, mute, auto answer
        /// and auto start all stay off until configuration sets them.
        /// </summary>
        private static bool _clearHistoryOnExit;
        public static bool ClearHistoryOnExit
        {
            get { return _clearHistoryOnExit; }
            set { _clearHistoryOnExit = value; }
        }

        private static bool _saveHistory;
        public static bool SaveHistory
        {
            get { return _saveHistory; }
            set { _saveHistory = value; }
        }

        private static bool _mute;
        public static bool Mute
        {
            get { return _mute; }
            set { _mute = value; }
        }

        private static string _langSelected;
        public static string LangSelected
        {
            get { return _langSelected; }
            set { _langSelected = value; }
        }

        private static bool _autoAns;
        public static bool AutoAns
        {
            get { return _autoAns; }
            set { _autoAns = value; }
        }


        private static bool _autoStart;
        public static bool AutoStart
        {
            get { return _autoStart; }
            set { _autoStart = value; }
        }

        /// <summary>
        /// Unlike the device and line lists, this stays null until assigned, so indexing it before
        /// configuration is loaded throws a NullReferenceException.
        /// </summary>
        private static Dictionary<string, string> _ringWaveSelected;
        public static Dictionary<string, string> RingWaveSelected
        {
            get { return _ringWaveSelected; }
            set { _ringWaveSelected = value; }
        }

        // Theme related
        private static System.Drawing.Color _appBackgroundColor;
        /// <summary>
        /// An unassigned colour holds default(Color), which is Color.Empty, so anything painted
        /// before the theme is applied gets an empty colour rather than a real one.
        /// </summary>
        public static System.Drawing.Color AppBackgroundColor
        {
            get { return _appBackgroundColor; }
            set { _appBackgroundColor = value; }
        }

        private static System.Drawing.Color _buttonBackgroundColor;
        public static System.Drawing.Color ButtonBackgroundColor
        {
            get { return _buttonBackgroundColor; }
            set { _buttonBackgroundColor = value; }
        }

        private static System.Drawing.Color _buttonTextColor;
        public static System.Drawing.Color ButtonTextColor
        {
            get { return _buttonTextColor; }
            set { _buttonTextColor = value; }
        }

        private static System.Drawing.Color _labelTextColor;
        public static System.Drawing.Color LabelTextColor
        {
            get { return _labelTextColor; }
            set { _labelTextColor = value; }
        }


        private static System.Drawing.Color _tabTextColor;
        public static System.Drawing.Color TabTextColor
        {
            get { return _tabTextColor; }
            set { _tabTextColor = value; }
        }

        private static System.Drawing.Color _formBackgroundColor;
        public static System.Drawing.Color FormBackgroundColor
        {
            get { return _formBackgroundColor; }
            set { _formBackgroundColor = value; }
        }


        private static string _abPath;
        public static string AbPath
        {
            get { return _abPath; }
            set { _abPath = value; }
        }

        /// <summary>
        /// Defaults to 0 until configuration assigns a count.
        /// </summary>
        private static int _numberOfThemeImagesRequired;
        public static int NumberOfThemeImagesRequired
        {
            get { return _numberOfThemeImagesRequired; }
            set { _numberOfThemeImagesRequired = value; }
        }


        private static string _autoStartFolder;
        public static string AutoStartFolder
        {
            get { return _autoStartFolder; }
            set { _autoStartFolder = value; }
        }

        private static string _appName;
        public static string AppName
        {
            get { return _appName; }
            set { _appName = value; }
        }

        //lastCalls config file
        private static string _lastCallsFile;
        public static string LastCallsFile
        {
            get { return _lastCallsFile; }
            set { _lastCallsFile = value; }
        }

        //Language Strings
        public static Dictionary<string,string> langStrings ;

        //Devices Info
        public static List<DeviceIO.devicesIO> DevicesInfo
        {
            // The getter hands out the stored list itself, so adding to or clearing the result
            // changes what every other caller sees. The setter stores the caller's list reference
            // in place of the current one.
            get { return _devicesInfo; }
            set { _devicesInfo = value; }
        }

        public static DeviceIO DeviceSelected
        {
            // Replacing this swaps the shared selection for every reader at once.
            get { return _deviceSelected; }
            set { _deviceSelected = value; }
        }

        //Lines Info
        public static List<Lines.Line> LinesInfo
        {
            // Shares the same live list in the same way as DevicesInfo.
            get { return _linesInfo; }
            set { _linesInfo = value; }
        }


        public static Lines LineSelected
        {
            get { return _lineSelected; }
            set { _lineSelected = value; }
        }

        /// <summary>
        /// Any failure of the lookup returns the placeholder: a missing key raises
        /// KeyNotFoundException, a null key raises ArgumentNullException, and langStrings still
        /// being unassigned raises NullReferenceException. For example, if langStrings has not been
        /// assigned yet, every call returns "STRING NOT FOUND".
        /// </summary>
        public static string GetLanguageString(string nameStringInXMLFile)
        {
            try
            {
                return langStrings[nameStringInXMLFile];
            }
            catch { return "STRING NOT FOUND"; }
        }

        private static string _splashFolder;
        /// <summary>
        /// Null until assigned, like the other folder paths.
        /// </summary>
        public static string SplashFolder
        {
            get { return _splashFolder; }
            set { _splashFolder = value; }
        }
    }
}

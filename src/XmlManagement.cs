/*
 * Reads and writes the program's XML files: the settings file with its single values and its lists
 * of ringtones, themes and languages, the language files, and the call history. Every operation
 * loads the file from disk and, when it changes something, saves the whole document back, so
 * nothing is cached between calls. A list is a node whose child entries each hold a name element
 * plus setting elements. GetNames, FindEntry and GetParams find entries by that name, and the Add
 * and Remove methods copy or delete the related file before editing the list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Xml;

namespace alnolio
{
    /// <summary>
    /// Gestione dei file XML del programma: impostazioni, liste di suonerie, temi e lingue,
    /// cronologia delle chiamate
    /// </summary>
    public class XmlManagement
    {
        #region Queries
        /// <summary>
        /// XPath queries of the settings file (Configuration.ConfigFile)
        /// </summary>
        public struct queryStruct
        {
            /// <summary>
            /// Each XPath points at a single element of the settings file and is read with
            /// ReadElement.
            /// </summary>
            public static readonly string querySoundWaveSelected = "/Config/Sounds/Selected";
            public static readonly string queryAudioMute = "/Config/Sounds/Mute";
            public static readonly string queryAppAutoAns = "/Config/App/AutoAnswer";
            public static readonly string queryAppAutoStart = "/Config/App/AutoStart";
            public static readonly string queryAppAutoStartFolder = "/Config/App/AutoStartFolder";
            public static readonly string queryAppName = "/Config/App/AppName";
            /// <summary>
            /// The history element names come from Configuration.historyCallParams, so these
            /// queries follow those constants.
            /// </summary>
            public static readonly string queryHistoryFile = "/Config/History/" + Configuration.historyCallParams.Path;
            public static readonly string queryHistorySave = "/Config/History/" + Configuration.historyCallParams.Save;
            public static readonly string queryHistoryAutoClear = "/Config/History/" + Configuration.historyCallParams.AutoDelete;
            public static readonly string queryThemeSelected = "/Config/Themes/Selected";
            public static readonly string queryLanguageSelected = "/Config/Languages/Selected";
        }

        //Liste nel file delle impostazioni
        private const string _ringtoneList = "/Config/Sounds";
        /// <summary>
        /// Parent nodes of the lists; each child entry is one ringtone, theme or language.
        /// </summary>
        private const string _themeList = "/Config/Themes";
        private const string _langList = "/Config/Languages";

        //Immagini richieste per ogni tema
        private static readonly string[] _themeImages = { "call", "hangup", "padlockopen", "padlockclose" };
        #endregion

        /// <summary>
        /// Una chiamata della cronologia
        /// </summary>
        public struct CallHistoryInformation
        {
            /// <summary>
            /// May be empty: outgoing calls are recorded without a name.
            /// </summary>
            public string Name;
            public string Number;
            /// <summary>
            /// "InCall" or "OutCall"
            /// </summary>
            public string Type;
        }

        private XmlManagement()
        {
        }

        #region Elements
        private static XmlDocument Load(string file)
        {
            XmlDocument doc = new XmlDocument();
            // The stream is closed before returning, so no file stays open between calls.
            using (FileStream fs = File.OpenRead(file))
            {
                doc.Load(fs);
            }
            return doc;
        }

        private static void Save(XmlDocument doc, string file)
        {
            // File.Create creates or truncates the file, so the saved document replaces all the
            // old content.
            using (FileStream fs = File.Create(file))
            {
                doc.Save(fs);
            }
        }

        public static string ReadElement(string query, string file)
        {
            // The query must match a node or this throws; the first match is used.
            return Load(file).SelectSingleNode(query).InnerText;
        }

        public static void WriteXMLElement(string query, string value, string file)
        {
            XmlDocument doc = Load(file);
            // Rewrites the whole file to change one element.
            doc.SelectSingleNode(query).InnerText = value;
            Save(doc, file);
        }
        #endregion

        #region Lists
        /// <summary>
        /// Names of the entries of a list: the text of each entry's name element
        /// </summary>
        private static List<string> GetNames(string list, string nameKey)
        {
            List<string> names = new List<string>();
            // Selects the name element of every child entry of the list, in document order.
            foreach (XmlNode node in Load(Configuration.ConfigFile).SelectNodes(list + "/*/" + nameKey))
            {
                names.Add(node.InnerText);
            }
            return names;
        }

        /// <summary>
        /// The entry whose name element holds name, or null
        /// </summary>
        private static XmlNode FindEntry(XmlDocument doc, string list, string nameKey, string name)
        {
            foreach (XmlNode node in doc.SelectNodes(list + "/*/" + nameKey))
            {
                // The first entry whose name matches wins; the name element's parent is the entry
                // itself.
                if (node.InnerText == name) return node.ParentNode;
            }
            return null;
        }

        /// <summary>
        /// The settings of one entry, keyed by the names of Configuration's structs
        /// </summary>
        private static Dictionary<string, string> GetParams(string list, string nameKey, string name)
        {
            Dictionary<string, string> values = new Dictionary<string, string>();
            // The entry must exist, since a null from FindEntry throws here. Every child element
            // becomes a key, the name element included; a repeated element name keeps the last
            // value.
            foreach (XmlNode node in FindEntry(Load(Configuration.ConfigFile), list, nameKey, name).ChildNodes)
            {
                values[node.Name] = node.InnerText;
            }
            return values;
        }

        private static void AddEntry(string list, string entry, Dictionary<string, string> values)
        {
            XmlDocument doc = Load(Configuration.ConfigFile);
            // The new entry's children are appended in the dictionary's enumeration order.
            XmlNode node = doc.CreateElement(entry);
            foreach (KeyValuePair<string, string> value in values)
            {
                node.AppendChild(doc.CreateElement(value.Key)).InnerText = value.Value;
            }
            // Appended at the end of the list node, so the new entry is listed last.
            doc.SelectSingleNode(list).AppendChild(node);
            Save(doc, Configuration.ConfigFile);
        }

        private static void RemoveEntry(string list, string nameKey, string name)
        {
            XmlDocument doc = Load(Configuration.ConfigFile);
            XmlNode node = FindEntry(doc, list, nameKey, name);
            // The named entry must exist.
            node.ParentNode.RemoveChild(node);
            Save(doc, Configuration.ConfigFile);
        }

        public static List<string> GetNameRingtone()
        {
            return GetNames(_ringtoneList, Configuration.ringtoneParams.Name);
        }

        public static List<string> GetNameThemes()
        {
            return GetNames(_themeList, Configuration.themeParams.Name);
        }

        public static List<string> GetNameLanguages()
        {
            return GetNames(_langList, Configuration.langParams.Name);
        }

        public static Dictionary<string, string> GetRingtoneParams(string name)
        {
            return GetParams(_ringtoneList, Configuration.ringtoneParams.Name, name);
        }

        public static Dictionary<string, string> GetThemeParams(string name)
        {
            return GetParams(_themeList, Configuration.themeParams.Name, name);
        }

        public static Dictionary<string, string> GetLangParams(string name)
        {
            return GetParams(_langList, Configuration.langParams.Name, name);
        }
        #endregion

        #region Sounds
        /// <summary>
        /// Copia il file .wav nella cartella delle suonerie e lo aggiunge alla lista
        /// </summary>
        public static void AddSound(string path, string name)
        {
            // The stored path is relative and starts with a separator, for example
            // \Sounds\ring.wav, and is joined to AbPath by concatenation.
            string ringPath = Path.DirectorySeparatorChar + Path.Combine("Sounds", Path.GetFileName(path));
            // Overwrites a file of the same name.
            File.Copy(path, Configuration.AbPath + ringPath, true);
            // If the name is already listed, the copied file replaces the old one, but the entry
            // and its stored path are kept.
            if (GetNameRingtone().Contains(name)) return;

            Dictionary<string, string> sound = new Dictionary<string, string>();
            sound[Configuration.ringtoneParams.Name] = name;
            sound[Configuration.ringtoneParams.Path] = ringPath;
            AddEntry(_ringtoneList, "Ringtone", sound);
        }

        public static void RemoveSound(string name)
        {
            // The file is deleted before the entry is removed.
            File.Delete(Configuration.AbPath + GetRingtoneParams(name)[Configuration.ringtoneParams.Path]);
            RemoveEntry(_ringtoneList, Configuration.ringtoneParams.Name, name);
        }
        #endregion

        #region Themes
        /// <summary>
        /// Colours are written "R,G,B"
        /// </summary>
        public static Color ParseColor(string rgb)
        {
            string[] parts = rgb.Split(',');
            // Example: 255,128,0 gives R=255, G=128, B=0. Fewer than three parts, a non-number, or
            // a value outside 0 to 255 throws; parts after the third are ignored.
            return Color.FromArgb(int.Parse(parts[0]), int.Parse(parts[1]), int.Parse(parts[2]));
        }

        /// <summary>
        /// Aggiunge il tema letto dal suo Theme.txt: ne copia le immagini e lo mette in lista.
        /// False, e nulla aggiunto, quando il tema esiste già, un colore non si legge o manca
        /// un'immagine.
        /// </summary>
        public static bool AddTheme(Dictionary<string, string> themePassed)
        {
            string name = themePassed["Name"];
            // A theme whose name is already listed is refused before anything is copied.
            if (GetNameThemes().Contains(name)) return false;

            Dictionary<string, string> theme = new Dictionary<string, string>();
            theme[Configuration.themeParams.Name] = name;
            // Every theme's images go to one Themes folder; they stay apart because each file name
            // includes the theme name.
            theme[Configuration.themeParams.Path] = "Themes";
            theme[Configuration.themeParams.Extension] = themePassed["Extension"];
            theme[Configuration.themeParams.BackgroundColor] = themePassed["ApplicationBackgroundColor"];
            theme[Configuration.themeParams.TabBackgroundColor] = themePassed["ConfigurationBackgroundColor"];
            theme[Configuration.themeParams.ButtonBackgroundColor] = themePassed["ButtonsConfigurationBackgroundColor"];
            theme[Configuration.themeParams.ButtonTextColor] = themePassed["ButtonTextColor"];
            theme[Configuration.themeParams.LabelTextColor] = themePassed["LabelTextColor"];
            try
            {
                // Each value whose key ends in Color is parsed only to check it; any failure
                // refuses the theme.
                foreach (KeyValuePair<string, string> value in theme)
                {
                    if (value.Key.EndsWith("Color")) ParseColor(value.Value);
                }
            }
            catch
            {
                return false;
            }

            string themeDir = Path.Combine(Configuration.AbPath, theme[Configuration.themeParams.Path]);
            // All images are checked before any is copied, so a missing one leaves no files
            // behind.
            foreach (string image in _themeImages)
            {
                if (!File.Exists(Path.Combine(themePassed["rootThemeDir"], ThemeImage(image, name, themePassed["Extension"])))) return false;
            }
            foreach (string image in _themeImages)
            {
                string file = ThemeImage(image, name, themePassed["Extension"]);
                // Overwrites files of the same name in the Themes folder.
                File.Copy(Path.Combine(themePassed["rootThemeDir"], file), Path.Combine(themeDir, file), true);
            }
            // The entry is added only after every image is in place.
            AddEntry(_themeList, "Theme", theme);
            return true;
        }

        public static void RemoveTheme(string name)
        {
            Dictionary<string, string> theme = GetThemeParams(name);
            foreach (string image in _themeImages)
            {
                // Deletes the four images named after this theme, then the entry.
                File.Delete(Path.Combine(Path.Combine(Configuration.AbPath, theme[Configuration.themeParams.Path]), ThemeImage(image, name, theme[Configuration.themeParams.Extension])));
            }
            RemoveEntry(_themeList, Configuration.themeParams.Name, name);
        }

        /// <summary>
        /// Images are named image_Theme.ext
        /// </summary>
        public static string ThemeImage(string image, string theme, string extension)
        {
            // No dot is added, so call, Blue and .png give call_Blue.png.
            return image + "_" + theme + extension;
        }
        #endregion

        #region Languages
        public static string GetLanguagesPath()
        {
            // Ends with a separator because callers append file names by concatenation.
            return Path.Combine(Configuration.AbPath, "Languages") + Path.DirectorySeparatorChar;
        }

        /// <summary>
        /// The name a language file gives itself
        /// </summary>
        public static string GetNameLang(string path)
        {
            return ReadElement("/Language/Name", path);
        }

        public static Dictionary<string, string> GetLanguageStrings(string path)
        {
            Dictionary<string, string> strings = new Dictionary<string, string>();
            // Each child of Strings becomes a key by its element name; a repeated name keeps the
            // last text.
            foreach (XmlNode node in Load(path).SelectSingleNode("/Language/Strings").ChildNodes)
            {
                strings[node.Name] = node.InnerText;
            }
            return strings;
        }

        /// <summary>
        /// Copia il file della lingua nella cartella delle lingue e lo aggiunge alla lista
        /// </summary>
        public static void AddLang(string fileName, string path)
        {
            // The name is read from the source file before it is copied.
            string name = GetNameLang(path);
            File.Copy(path, GetLanguagesPath() + fileName, true);
            // A language already listed by name keeps its entry; only its file is replaced.
            if (GetNameLanguages().Contains(name)) return;

            Dictionary<string, string> lang = new Dictionary<string, string>();
            lang[Configuration.langParams.Name] = name;
            lang[Configuration.langParams.File] = fileName;
            AddEntry(_langList, "Language", lang);
        }

        public static void RemoveLang(string name)
        {
            // The file is deleted before the entry is removed.
            File.Delete(GetLanguagesPath() + GetLangParams(name)[Configuration.langParams.File]);
            RemoveEntry(_langList, Configuration.langParams.Name, name);
        }
        #endregion

        #region History
        /// <summary>
        /// Writes the call only while the history is saved
        /// </summary>
        public static void AddXmlHistoryCall(string file, string name, string number, string type)
        {
            // With SaveHistory off, nothing is written and the file is not opened.
            if (!Configuration.SaveHistory) return;

            XmlDocument doc = Load(file);
            // Appended under the root, so the file holds calls oldest first; GetHistoryCalls reads
            // /History/Call, so the root must be History.
            XmlNode call = doc.DocumentElement.AppendChild(doc.CreateElement("Call"));
            call.AppendChild(doc.CreateElement("Name")).InnerText = name;
            call.AppendChild(doc.CreateElement("Number")).InnerText = number;
            call.AppendChild(doc.CreateElement("Type")).InnerText = type;
            Save(doc, file);
        }

        public static CallHistoryInformation[] GetHistoryCalls(string file)
        {
            XmlNodeList nodes = Load(file).SelectNodes("/History/Call");
            CallHistoryInformation[] calls = new CallHistoryInformation[nodes.Count];
            for (int i = 0; i < nodes.Count; i++)
            {
                // Each Call must have Name, Number and Type children, or the indexer returns null
                // and this throws.
                calls[i].Name = nodes[i]["Name"].InnerText;
                calls[i].Number = nodes[i]["Number"].InnerText;
                calls[i].Type = nodes[i]["Type"].InnerText;
            }
            return calls;
        }

        public static void EmptyXMLFile(string file)
        {
            XmlDocument doc = Load(file);
            // RemoveAll drops the root's children and attributes but keeps the root element, so
            // the file stays loadable.
            doc.DocumentElement.RemoveAll();
            Save(doc, file);
        }
        #endregion
    }
}

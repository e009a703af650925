using System.Collections.Generic;

namespace alnolio
{
    /// <summary>
    /// Class that contains line definitions and methods
    /// </summary>
    public class Lines
    {
        /// <summary>
        /// Current line selected
        /// </summary>
        public Line lineSel = new Line();

        /// <summary>
        /// Set line: writes the id of the line with that description
        /// </summary>
        public static void ChangeLine(string lineDescription)
        {
            foreach (Line i in Configuration.LinesInfo)
            {
                if (i.lineDescription == lineDescription) RegistryManage.SetRegKey("lineId", i.lineID.ToString());
            }
        }

        /// <summary>
        /// Get lines from registry
        /// </summary>
        public static void SetAvailableLines()
        {
            Dictionary<string, string> RegInfo = RegistryManage.GetRecursiveKeys(RegistryManage.RegKeyLines);

            foreach (KeyValuePair<string, string> i in RegInfo)
            {
                // "lineName_N" pairs with "lineID_N"
                if (!i.Key.StartsWith("lineName_")) continue;
                Line lineRead = new Line();
                lineRead.lineDescription = i.Value;
                try
                {
                    lineRead.lineID = int.Parse(RegInfo["lineID_" + i.Key.Substring(9)]);
                }
                catch
                {
                    // No matching line id
                    continue;
                }
                Configuration.LinesInfo.Add(lineRead);

                // Compare current line with the available list to set its description
                if (lineRead.lineID == Configuration.LineSelected.lineSel.lineID)
                    Configuration.LineSelected.lineSel.lineDescription = lineRead.lineDescription;
            }
        }

        /// <summary>
        /// Set current line parameters
        /// </summary>
        public static void SetCurrentLine()
        {
            Configuration.LineSelected.lineSel.lineID = int.Parse(RegistryManage.GetRegKey(RegistryManage.MainRegkey, "lineId"));
        }

        /// <summary>
        /// Line description structure
        /// </summary>
        public struct Line
        {
            public string lineDescription;
            public int lineID;
        }
    }
}

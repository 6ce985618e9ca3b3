using System;
using System.Collections.Generic;
using System.IO;

namespace TurbineMeterConfiguration
{
    /// <summary>
    /// Reads and writes the program's settings in an INI file: "[section]" lines, each followed by
    /// its "key=value" lines. Section and key names match without regard to case, as in Windows
    /// INI files.
    /// </summary>
    static class INIFunctions
    {
        private const String APPLICATION_FOLDER = "TurbineMeterConfiguration";
        private const String APPLICATION_INI_FILE = "TurbineMeterConfiguration.ini";

        /// <summary>
        /// The value of key in section, or defaultValue when the file, the section or the key is
        /// missing.
        /// </summary>
        public static String ReadINIValue(String section, String key, String iniFilePath, String defaultValue)
        {
            if (!File.Exists(iniFilePath))
            {
                return defaultValue;
            }
            String currentSection = null;
            foreach (String line in File.ReadAllLines(iniFilePath))
            {
                String lineSection = SectionName(line);
                if (lineSection != null)
                {
                    currentSection = lineSection;
                }
                else if (IsName(currentSection, section) && IsName(KeyName(line), key))
                {
                    return line.Substring(line.IndexOf('=') + 1).Trim();
                }
            }
            return defaultValue;
        }

        /// <summary>
        /// Sets key in section to value. The file, the section and the key are created when
        /// missing; every other line is kept as it was.
        /// </summary>
        public static void WriteINIValue(String section, String key, String value, String iniFilePath)
        {
            List<String> lines = File.Exists(iniFilePath) ? new List<String>(File.ReadAllLines(iniFilePath)) : new List<String>();
            String newLine = key + "=" + value;
            String currentSection = null;
            // Where a new key goes: after the last non-blank line of the section.
            int insertIndex = -1;
            for (int i = 0; i < lines.Count; i++)
            {
                String lineSection = SectionName(lines[i]);
                if (lineSection != null)
                {
                    currentSection = lineSection;
                    if (IsName(currentSection, section) && insertIndex < 0)
                    {
                        insertIndex = i + 1;
                    }
                }
                else if (IsName(currentSection, section))
                {
                    if (IsName(KeyName(lines[i]), key))
                    {
                        lines[i] = newLine;
                        File.WriteAllLines(iniFilePath, lines);
                        return;
                    }
                    if (lines[i].Trim().Length > 0)
                    {
                        insertIndex = i + 1;
                    }
                }
            }
            if (insertIndex < 0)
            {
                lines.Add("[" + section + "]");
                insertIndex = lines.Count;
            }
            lines.Insert(insertIndex, newLine);
            File.WriteAllLines(iniFilePath, lines);
        }

        /// <summary>
        /// The program's own INI file in the user's application-data folder. The folder is
        /// created when missing.
        /// </summary>
        public static String GetApplicationIniFilePath()
        {
            String folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), APPLICATION_FOLDER);
            Directory.CreateDirectory(folder);
            return Path.Combine(folder, APPLICATION_INI_FILE);
        }

        /// <summary>
        /// The name between the brackets of a section line, or null for any other line.
        /// </summary>
        private static String SectionName(String line)
        {
            String trimmed = line.Trim();
            if (trimmed.StartsWith("[") && trimmed.EndsWith("]"))
            {
                return trimmed.Substring(1, trimmed.Length - 2).Trim();
            }
            return null;
        }

        /// <summary>
        /// The name before the '=' of a key line, or null for a line without one.
        /// </summary>
        private static String KeyName(String line)
        {
            int equalsIndex = line.IndexOf('=');
            return (equalsIndex < 0) ? null : line.Substring(0, equalsIndex).Trim();
        }

        private static bool IsName(String name, String wanted)
        {
            return name != null && String.Equals(name, wanted, StringComparison.OrdinalIgnoreCase);
        }
    }
}

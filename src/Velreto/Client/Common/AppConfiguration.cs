/*
 * Reads and writes KEY=VALUE lines in a plain text settings file, by default the one named by
 * CONFIG_FILE, and uses WMI to check whether a keyboard is attached. The short overloads pass the
 * default file on to the full ones. The reader scans line by line and returns the value of the
 * first key that matches case-insensitively. The writer loads the whole file, replaces the
 * matching line or appends a new one, and saves it as ASCII. Both swallow every exception, so a
 * failure shows up only as an empty result or an unchanged file.
 */
using System;
using System.Text;
using System.IO;
using System.Management;

namespace Velreto.Client.Common
{
    public class AppConfiguration
    {
        /// <summary>
        /// This is a relative path, so it resolves against the process's current directory.
        /// </summary>
        public const string CONFIG_FILE = "6NApp.info";

        public static string ReadConfigurationValue(string key)
        {
            return AppConfiguration.ReadConfigurationValue(key, null, AppConfiguration.CONFIG_FILE);
        }

        public static string ReadConfigurationValue(string key, StreamReader stream)
        {
            return AppConfiguration.ReadConfigurationValue(key, stream, AppConfiguration.CONFIG_FILE);
        }

        public static string ReadConfigurationValue(string key, StreamReader stream, string fileToRead)
        {
            // Only a reader this method opened itself is closed; a caller's stream stays open,
            // positioned just after the matched line or at its end.
            bool toCloseReader = false;
            string returnValue = string.Empty;

            try
            {
                if (stream == null)
                {
                    if (File.Exists(fileToRead))
                    {
                        stream = new StreamReader(fileToRead);
                        toCloseReader = true;
                    }
                    else
                        return string.Empty;
                }

                while (stream.Peek() > -1)
                {
                    string line = stream.ReadLine();

                    // Lines under five characters, lines starting with "*", and lines with no key
                    // before "=" are skipped.
                    if (line.Length >= 5 && line.Substring(0, 1) != "*" && line.IndexOf("=") > 0)
                    {
                        // Split cuts only at the first "=", so for "URL=a=b" "a=b" is returned.
                        string[] configValues = line.Split(new char[] { '=' }, 2);

                        if (configValues[0].ToUpper() == key.ToUpper())
                        {
                            returnValue = configValues[1];
                            // The first matching line wins and later duplicates are ignored.
                            break;
                        }
                    }
                }

                if (toCloseReader)
                {
                    stream.Close();
                    stream = null;
                }
            }
            catch
            {
            }

            return returnValue;
        }

        public static void WriteConfigurationValue(string key, string value)
        {
            AppConfiguration.WriteConfigurationValue(key, value, AppConfiguration.CONFIG_FILE);
        }

        public static void WriteConfigurationValue(string key, string value, string fileToWrite)
        {
            try
            {
                // A missing file throws here and the exception is swallowed, so this method never
                // creates the file.
                string fileText = File.ReadAllText(fileToWrite);

                // Keys match case-insensitively and only at the start of a line, like the reader.
                string upperText = fileText.ToUpper();
                string searchKey = key.ToUpper() + "=";
                int intIndex = upperText.IndexOf(searchKey, StringComparison.Ordinal);
                // A match at index 0 is accepted because it is the start of the file.
                while (intIndex > 0 && fileText[intIndex - 1] != '\n')
                    intIndex = upperText.IndexOf(searchKey, intIndex + 1, StringComparison.Ordinal);

                if (intIndex >= 0)
                {
                    // Example where Environment.NewLine is "\r\n": with "A=1\r\nURL=x\r\n", key
                    // "url" and value "y", the match is at 5 and the line ends at 10, so the text
                    // becomes "A=1\r\nurl=y\r\n", keeping the caller's casing of the key.
                    int indx = fileText.IndexOf(Environment.NewLine, intIndex);

                    if (indx < 1)
                        indx = fileText.Length;

                    string lineToRemove = fileText.Substring(intIndex, indx - intIndex);

                    // Only the matched line is rewritten.
                    fileText = fileText.Substring(0, intIndex) + key + "=" + value + fileText.Substring(intIndex + lineToRemove.Length);
                }
                else
                    fileText += Environment.NewLine + key + "=" + value;

                // Encoding.ASCII turns any non-ASCII character into "?".
                File.WriteAllBytes(fileToWrite, Encoding.ASCII.GetBytes(fileText.ToCharArray()));
            }
            catch
            {
            }
        }

        public static bool IsKeyboardAvailable()
        {
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(new SelectQuery("Win32_Keyboard"));

            // Returns true when WMI reports at least one Win32_Keyboard instance.
            return searcher.Get().Count > 0;
        }
    }
}

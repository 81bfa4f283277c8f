using System;
using System.Text;
using System.IO;
using System.Management;

namespace Velreto.Client.Common
{
    public class AppConfiguration
    {
        public const string CONFIG_FILE = "6NApp.info";

        public static string ReadConfigurationValue(string key)
        {
            return AppConfiguration.ReadConfigurationValue(key, null, AppConfiguration.CONFIG_FILE);
        }

        public static string ReadConfigurationValue(string key, StreamReader stream)
        {
            return AppConfiguration.ReadConfigurationValue(key, stream, AppConfiguration.CONFIG_FILE);
        }

        /// <summary>
        /// Returns an empty string when the file is missing, the key is absent or any error occurs.
        /// </summary>
        public static string ReadConfigurationValue(string key, StreamReader stream, string fileToRead)
        {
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

                    // A line needs at least 5 characters, must not start with "*" (comment line)
                    // and needs "=" after the first character, so "=abc" and short lines are
                    // skipped.
                    if (line.Length >= 5 && line.Substring(0, 1) != "*" && line.IndexOf("=") > 0)
                    {
                        // Split cuts at every "=", so for "URL=a=b" only "a" is returned; text
                        // after a second "=" is lost.
                        string[] configValues = line.Split('=');

                        // Keys match case-insensitively; the first matching line wins.
                        if (configValues[0].ToUpper() == key.ToUpper())
                        {
                            returnValue = configValues[1];
                            break;
                        }
                    }
                }

                // Only a reader opened here is closed; a caller's stream stays open and positioned
                // after the matched line.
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
                string fileText = File.ReadAllText(fileToWrite);

                // Matching here is case-sensitive and by substring, so "XURL=" also matches key
                // "URL", unlike the reader.
                int intIndex = fileText.IndexOf(key + "=");

                if (intIndex >= 0)
                {
                    int indx = fileText.IndexOf(Environment.NewLine, intIndex);

                    if (indx < 1)
                        indx = fileText.Length;

                    string lineToRemove = fileText.Substring(intIndex, indx - intIndex);

                    // Replace rewrites every occurrence of that line text, not just the first.
                    fileText = fileText.Replace(lineToRemove, key + "=" + value);
                }
                else
                    fileText += Environment.NewLine + key + "=" + value;

                // Written as ASCII, so non-ASCII characters become "?".
                File.WriteAllBytes(fileToWrite, Encoding.ASCII.GetBytes(fileText.ToCharArray()));
            }
            catch
            {
            }
        }

        public static bool IsKeyboardAvailable()
        {
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(new SelectQuery("Win32_Keyboard"));

            return searcher.Get().Count > 0;
        }
    }
}

using System;
using System.IO;
using System.Text;

namespace WR930
{
    /// <summary>
    /// 读ini文件. Read in managed code, since Mono has no kernel32 profile functions; sections and
    /// keys compare without case and the first match wins, as GetPrivateProfileString does.
    /// </summary>
    public class IniFile
    {
        public string path;

        public IniFile(string INIPath)
        {
            path = INIPath;
        }

        /// <summary>
        /// The value of Key in [Section], "" where the file, the section or the key is absent.
        /// </summary>
        public string IniReadValue(string Section, string Key)
        {
            if (!File.Exists(path))
                return "";
            string strSection = null;
            foreach (string line in File.ReadAllLines(path, Encoding.Default))
            {
                string tmp = line.Trim();
                int num = tmp.IndexOf('=');
                if (tmp.StartsWith("[") && tmp.EndsWith("]"))
                    strSection = tmp.Substring(1, tmp.Length - 2).Trim();
                else if (num > 0 && string.Compare(strSection, Section, true) == 0
                    && string.Compare(tmp.Substring(0, num).Trim(), Key, true) == 0)
                    return tmp.Substring(num + 1).Trim();
            }
            return "";
        }
    }
}

/*
 * Wraps the Win32 private-profile functions so that keys in sections of one INI file can be
 * written and read as strings. The path is set at construction and passed to every call.
 */
using System.Text;
using System.Runtime.InteropServices;
using System.Windows;

    class IniFile
    {
        public string path;




    [DllImport("kernel32")]
    private static extern long WritePrivateProfileString(string section, string key, string val, string filePath);
    [DllImport("kernel32")]
    private static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);






    public IniFile(string INIPath)
        {
            path = INIPath;
        }
        public void IniWriteValue(string Section, string Key, string Value)
        {
            WritePrivateProfileString(Section, Key, Value, this.path);
        }
        public string IniReadValue(string Section, string Key)
        {
            StringBuilder temp = new StringBuilder(4096);
            // A missing key yields the empty default, and values longer than 4095 characters are
            // cut off.
            GetPrivateProfileString(Section, Key, "", temp, 4096, this.path);
            return temp.ToString();

        }
}

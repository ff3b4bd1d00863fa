/*
 * Adds, removes and detects a right-click menu entry for a file type under HKEY_CLASSES_ROOT. Each
 * method builds the same key path "{fileType}\shell\{shellKeyName}". Register writes the menu text
 * and the command line, Unregister deletes that key with all its subkeys, and IsRegistered reports
 * whether the key can be opened.
 */
using System.Windows.Forms;
using Microsoft.Win32;

namespace BravaTor.Utils
{
    /// <summary>
    /// 公共方法
    /// </summary>
    public class CommonUtils
    {
        /// <summary>
        /// 注册文件右键菜单
        /// </summary>
        public static void Register(string fileType, string shellKeyName, string menuText, string menuCommand)
        {
            //文件右键
            string shellKeyPath = string.Format(@"{0}\shell\{1}", fileType, shellKeyName);
            using (RegistryKey key = Registry.ClassesRoot.CreateSubKey(shellKeyPath))
            {
                // A null value name sets the key's default value, which the shell shows as the
                // menu entry's caption.
                key.SetValue(null, menuText);
            }
            using (RegistryKey key = Registry.ClassesRoot.CreateSubKey(string.Format(@"{0}\command", shellKeyPath)))
            {
                // The default value of the "command" subkey is the command line the shell runs
                // when the entry is clicked.
                key.SetValue(null, menuCommand);
            }
        }

        /// <summary>
        /// 删除文件右键菜单
        /// </summary>
        public static void Unregister(string fileType, string shellKeyName)
        {
            string shellKeyPath = string.Format(@"{0}\shell\{1}", fileType, shellKeyName);
            // DeleteSubKeyTree throws ArgumentException if the key does not exist, so check
            // IsRegistered first when unsure.
            Registry.ClassesRoot.DeleteSubKeyTree(shellKeyPath);
        }

        /// <summary>
        /// 判断文件右键菜单是否已注册
        /// </summary>
        public static bool IsRegistered(string fileType, string shellKeyName)
        {
            string shellKeyPath = string.Format(@"{0}\shell\{1}", fileType, shellKeyName);
            using (RegistryKey key = Registry.ClassesRoot.OpenSubKey(shellKeyPath))
            {
                // OpenSubKey returns null for a missing key, and disposing a null key in using is
                // allowed.
                return key != null;
            }
        }
    }
}

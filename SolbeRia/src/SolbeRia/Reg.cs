using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using System.Net.NetworkInformation;

namespace SolbeRia
{
    public class Reg
    {
        public const int KEY_QUERY_VALUE = 0x0001;
        public const int KEY_WOW64_64KEY = 0x0100;
        public const int KEY_ALL_ACCESS = 0x3F;

        [DllImport("Advapi32.dll")]
        static extern uint RegOpenKeyEx(UIntPtr hKey, string lpSubKey, uint ulOptions, int samDesired, out int phkResult);

        [DllImport("Advapi32.dll")]
        static extern uint RegCloseKey(int hKey);

        [DllImport("advapi32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern int RegQueryValueEx(int hKey, string lpValueName, int lpReserved, ref uint lpType, StringBuilder lpData, ref uint lpcbData);

        /// <summary>
        /// Lists every interface's physical address as dash-separated byte pairs, padded with zeros
        /// to 16 hex digits, and joined by commas. Addresses starting with "0000" are skipped. Any
        /// failure returns "Unknown".
        /// </summary>
        public static string ReadMacAddress()
        {
            try
            {
                List<Object> L = new List<Object>();
                foreach (NetworkInterface nic in NetworkInterface.GetAllNetworkInterfaces())
                {
                    string N = "";
                    string S = nic.GetPhysicalAddress().ToString();

                    if (S.Length < 16)
                    {
                        // The padding gives short addresses a fixed length of 8 pairs, so 12
                        // digits become 16 with "0000" appended.
                        S += new string('0', 16 - S.Length);
                    }

                    if(!S.StartsWith("0000"))
                    {
                        for (int i = 0; i < S.Length; i += 2)
                        {
                            if(i > 0)
                            {
                                N+= "-";
                            }
                                        
                            N += S.Substring(i, 2);
                        }
                
                        L.Add(N);
                    }
                }

                string All = "";

                for (int j = 0; j < L.Count; j++)
                {
                    if (j > 0) All += ",";
                    All += (string)L[j];
                }
                return All;
            }
            catch
            {
                return "Unknown";
            }
        }

        /// <summary>
        /// Returns the subkey names under the current user's UnreadMail key, or an empty array if
        /// the key is absent or reading it fails.
        /// </summary>
        public static string[] ReadEMailAddress()
        {
            string[] Keys = new string[0];

            RegistryKey MyKey = null;

            try
            {
                RegistryKey bLM = Registry.CurrentUser;
                string regPath = "Software\\Microsoft\\Windows\\CurrentVersion\\UnreadMail";
                MyKey = bLM.OpenSubKey(regPath);
                if (MyKey != null)
                {
                    Keys = MyKey.GetSubKeyNames();
                }
                if (MyKey != null) MyKey.Close();
            }
            catch (Exception e)
            {
                Tools.WriteLine(e);
                if (MyKey != null) MyKey.Close();
            }

            return Keys;
        }

        public static string ReadWindowsId()
        {
            // Reads through the 64-bit registry view, which a 32-bit process would not see by
            // default. It falls back to a string built from the OS version when the value is
            // empty.
            string A = ReadM64(@"SOFTWARE\Microsoft\Windows NT\CurrentVersion\ProductId");

            if (string.IsNullOrEmpty(A))
            {
                A = "Windows" + Environment.OSVersion.Version;
            }

            return A;
        }

        public static string ReadWindowsId5()
        {
            return HDId.Get5();
        }

        /// <summary>
        /// The last backslash splits the path into the key and the value name. A path with no
        /// backslash leaves an empty key path.
        /// </summary>
        public static string ReadM64(string RegPath)
        {
            int hKey = 0;
            string subKey = RegPath;
            int Posn = subKey.LastIndexOf(@"\");
            string Name = subKey.Substring(Posn + 1);
            subKey = subKey.Substring(0, Posn);
            try
            {
                // 2147483650 is the predefined HKEY_LOCAL_MACHINE handle, 0x80000002.
                uint Result = RegOpenKeyEx((UIntPtr)2147483650U, subKey, 0, KEY_QUERY_VALUE | KEY_WOW64_64KEY, out hKey);

                if (Result == 0)
                {
                    uint lpType = 1;
                    // The size is in bytes, so this 1024-byte limit covers only 512 UTF-16
                    // characters, while the buffer holds 1024. The query result is ignored.
                    uint lpdwDataSize = 1024;
                    StringBuilder str = new StringBuilder(1024);

                    RegQueryValueEx(hKey, Name, 0, ref lpType, str, ref lpdwDataSize);
                    return str.ToString();
                }
                else
                {
                    return "";
                }
            }

            finally
            {
                // The handle is closed only if the open produced one, even when the query throws.
                if (hKey != 0)
                {
                    RegCloseKey(hKey);
                }
            }
        }
    }
}

/*
 * Wraps Windows registry writes, reads, deletions, flushes and edits of multi-string lists. Each
 * public method works in-process when the hive is CurrentUser or when clsGlobal reports both admin
 * flags; otherwise it sends a tab-separated request, led by a bracketed tag and the hive's numeric
 * value, over the pipe clsCommon.main.G_PipeName with a 1000 timeout, and succeeds only if the
 * first reply item is "true" in any case. Exceptions are caught, logged through clsLog and turned
 * into false. The delete methods flush the key through native calls after closing it, and
 * SetMultiSZ combines the get, set and delete-value methods.
 */
using System;
using Microsoft.Win32;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace comRegistry
{
    public class main
    {
        /// <summary>
        /// KEY_ALL_ACCESS int value
        /// </summary>
        private const int KEY_ALL_ACCESS = 131135;
        /// <summary>
        /// KEY_READ int value
        /// </summary>
        private const int KEY_READ = 131097;

        /// <summary>
        /// Used to obtain the key to the registry
        /// </summary>
        [DllImportAttribute("advapi32.dll", EntryPoint = "RegOpenKeyEx", CharSet = CharSet.Auto)]
        public static extern int RegOpenKeyEx(RegistryHive hKey, string subKey, int ulOptions, int samDesired, out UIntPtr hkResult);

        /// <summary>
        /// write all buffered data of the subkeys and values associated with the specified registry key to the registry
        /// </summary>
        [DllImport("advapi32.dll")]
        public static extern int RegFlushKey(UIntPtr hKey);

        /// <summary>
        /// Close the registry handle
        /// </summary>
        [DllImport("advapi32.dll", SetLastError = true)]
        public static extern int RegCloseKey(UIntPtr hKey);

        /// <summary>
        /// Creates szKey if it is missing and writes szName with the given kind, returning true
        /// only after the write and flush have completed.
        /// </summary>
        public static bool MyRegistrySetValue(Microsoft.Win32.RegistryHive regHive, string szKey, string szName, object szValue, RegistryValueKind regKind)
        {
            bool dRet = false;

            try
            {
                // The same gate appears in every method except IsRegistryValueExists: both admin
                // flags must be true before a hive other than CurrentUser is touched directly.
                if (regHive == Microsoft.Win32.RegistryHive.CurrentUser || (clsGlobal.clsGlobal.g_IsAdminGroup == true && clsGlobal.clsGlobal.g_IsAdmin == true))
                {
                    RegistryKey regKey = null;

                    // Only LocalMachine, CurrentUser, ClassesRoot, CurrentConfig and Users are
                    // mapped; any other hive leaves regKey null and the method returns false.
                    if (regHive == Microsoft.Win32.RegistryHive.LocalMachine)
                    {
                        // CreateSubKey opens the key writable, creating any missing part of the
                        // path.
                        regKey = Registry.LocalMachine.CreateSubKey(szKey, RegistryKeyPermissionCheck.Default);
                    }
                    else if (regHive == Microsoft.Win32.RegistryHive.CurrentUser)
                    {
                        regKey = Registry.CurrentUser.CreateSubKey(szKey, RegistryKeyPermissionCheck.Default);
                    }
                    else if (regHive == Microsoft.Win32.RegistryHive.ClassesRoot)
                    {
                        regKey = Registry.ClassesRoot.CreateSubKey(szKey, RegistryKeyPermissionCheck.Default);
                    }
                    else if (regHive == Microsoft.Win32.RegistryHive.CurrentConfig)
                    {
                        regKey = Registry.CurrentConfig.CreateSubKey(szKey, RegistryKeyPermissionCheck.Default);
                    }
                    else if (regHive == Microsoft.Win32.RegistryHive.Users)
                    {
                        regKey = Registry.Users.CreateSubKey(szKey, RegistryKeyPermissionCheck.Default);
                    }

                    if (regKey == null) return dRet;
              
                    // Flush pushes the write to disk before Close releases the handle; a value
                    // that does not suit regKind makes SetValue throw, and the catch returns
                    // false.
                    regKey.SetValue(szName, szValue,regKind);
                    regKey.Flush();
                    regKey.Close();
                    dRet = true;
                }
                else
                {
                    // Fields are tag, hive, key, name, value text and kind joined by tabs; the
                    // hive and kind enums are sent as their integer values through decimal
                    // formatting.
                    string szIn = "[RegistrySetValue]" + "\t" + Convert.ToDecimal((int)regHive).ToString() + "\t" + szKey + "\t" + szName + "\t" + szValue.ToString() + "\t" + Convert.ToDecimal((int)regKind).ToString();
                    string szOut = "";
                    List<string> retList = new List<string>();

                    // On return retList holds the reply items; a false return from the send is
                    // kept as the result without looking at them.
                    dRet = clsPIPE.Main.SendMessageToPipe(clsCommon.main.G_PipeName, 1000, szIn, ref szOut, ref retList);

                    clsLog.main.WriteLogFile(string.Format("MyRegistrySetValue Pipe Result Ret=[{0}]  InBuffer=[{1}]  OutBuffer=[{2}]", dRet, szIn, szOut), clsLog.main.LogType.Information);

                    if (dRet == true)
                    {
                        // An empty reply counts as failure; otherwise only a first item equal to
                        // "true", ignoring case, counts as success.
                        if (retList.Count() == 0)
                            dRet = false;
                        else if (retList[0].ToLower() == "true")
                        {
                            dRet = true;
                        }
                        else
                        {
                            dRet = false;
                        }

                    }

                }
            }
            catch (Exception e)
            {
                 clsLog.main.WriteLogFile(string.Format("MyRegistrySetSZ Error={0} Hive={1} Key={2} Name={3} Value={4}", e.Message, regHive.ToString(), szKey, szName, szValue), clsLog.main.LogType.Error);
                dRet = false;

            }
            return dRet;
        }
        /// <summary>
        /// Reads szName under szKey into szValue; locally the object comes back in the stored type
        /// (string[] for a multi-string value), while the pipe path hands back the second reply
        /// item as a string. regKind is only sent over the pipe.
        /// </summary>
        public static bool MyRegistryGetValue(Microsoft.Win32.RegistryHive regHive, string szKey, string szName, ref object szValue, RegistryValueKind regKind)
        {
            bool dRet = false;

            try
            {
                if (regHive == Microsoft.Win32.RegistryHive.CurrentUser || (clsGlobal.clsGlobal.g_IsAdminGroup == true && clsGlobal.clsGlobal.g_IsAdmin == true))
                {
                    RegistryKey regKey = null;

                    if (regHive == Microsoft.Win32.RegistryHive.LocalMachine)
                    {
                        // The key is opened writable even for a read; if that access is refused
                        // the exception lands in the catch and false is returned.
                        regKey = Registry.LocalMachine.OpenSubKey(szKey, true);
                    }
                    else if (regHive == Microsoft.Win32.RegistryHive.CurrentUser)
                    {
                        regKey = Registry.CurrentUser.OpenSubKey(szKey, true);
                    }
                    else if (regHive == Microsoft.Win32.RegistryHive.ClassesRoot)
                    {
                        regKey = Registry.ClassesRoot.OpenSubKey(szKey, true);
                        
                    }
                    else if (regHive == Microsoft.Win32.RegistryHive.CurrentConfig)
                    {
                        regKey = Registry.CurrentConfig.OpenSubKey(szKey, true);
                       
                    }
                    else if (regHive == Microsoft.Win32.RegistryHive.Users)
                    {
                        regKey = Registry.Users.OpenSubKey(szKey, true);
                      
                    }

                    // A missing key returns false and leaves szValue untouched, which SetMultiSZ
                    // relies on.
                    if (regKey == null) return dRet;

                    // szValue is overwritten even when the name is absent, becoming null, and the
                    // method then returns false.
                    szValue = regKey.GetValue(szName);
                    regKey.Close();

                    if (szValue != null) 
                        return true;
                    else
                        return false;

                }
                else
                {
                    // Fields are tag, hive, key, name and kind; no value is sent.
                    string szIn = "[RegistryGetValue]" + "\t" + Convert.ToDecimal((int)regHive).ToString() + "\t" + szKey + "\t" + szName + "\t" + Convert.ToDecimal((int)regKind).ToString();
                    string szOut = "";
                    List<string> retList = new List<string>();

                    // On a failed send szValue keeps its prior contents.
                    dRet = clsPIPE.Main.SendMessageToPipe(clsCommon.main.G_PipeName, 1000, szIn, ref szOut, ref retList);

                    clsLog.main.WriteLogFile(string.Format("MyRegistryGetValue Pipe Result Ret=[{0}]  InBuffer=[{1}]  OutBuffer=[{2}]", dRet, szIn, szOut), clsLog.main.LogType.Information);

                    if (dRet == true)
                    {
                        if (retList.Count() == 0)
                            dRet = false;
                        else if (retList[0].ToLower() == "true")
                        {
                            // Expects a second reply item after "true"; with only one item the
                            // index throws and the catch returns false.
                            szValue = retList[1];
                            dRet = true;
                        }
                        else
                        {
                            dRet = false;
                        }

                    }

                }
            }
            catch (Exception e)
            {
                 clsLog.main.WriteLogFile(string.Format("[Error] MyRegistryGetValue Error={0} Hive={1} Key={2} Name={3}", e.Message, regHive.ToString(), szKey, szName), clsLog.main.LogType.Error);
                dRet = false;

            }
            return dRet;
        }


        /// <summary>
        /// Deletes the child key szLastKey of szKey, not szKey itself, then flushes szKey.
        /// </summary>
        public static bool MyRegistryDeleteKey(Microsoft.Win32.RegistryHive regHive, string szKey, string szLastKey)
        {
            bool dRet = false;

            try
            {
                if (regHive == Microsoft.Win32.RegistryHive.CurrentUser || (clsGlobal.clsGlobal.g_IsAdminGroup == true && clsGlobal.clsGlobal.g_IsAdmin == true))
                {
                    RegistryKey regKey = null;


                    if (regHive == Microsoft.Win32.RegistryHive.LocalMachine)
                    {
                        // Opened writable because deleting a child key needs write access on its
                        // parent.
                        regKey = Registry.LocalMachine.OpenSubKey(szKey, true);
                    }
                    else if (regHive == Microsoft.Win32.RegistryHive.CurrentUser)
                    {
                        regKey = Registry.CurrentUser.OpenSubKey(szKey, true);
                    }
                    else if (regHive == Microsoft.Win32.RegistryHive.ClassesRoot)
                    {
                        regKey = Registry.ClassesRoot.OpenSubKey(szKey, true);

                    }
                    else if (regHive == Microsoft.Win32.RegistryHive.CurrentConfig)
                    {
                        regKey = Registry.CurrentConfig.OpenSubKey(szKey, true);

                    }
                    else if (regHive == Microsoft.Win32.RegistryHive.Users)
                    {
                        regKey = Registry.Users.OpenSubKey(szKey, true);

                    }

                    // A missing parent key is reported only to Trace output, not to the log file.
                    if (regKey == null)
                    {
                        Trace.WriteLine(String.Format("Error DeleteKey Key={0}. because Key value is null",  szKey));
                        return dRet;
                    }


                    try
                    {
                        // DeleteSubKey throws when szLastKey does not exist or still has child
                        // keys, so those cases end in the catch and return false.
                        regKey.DeleteSubKey(szLastKey);
                    }
                    finally
                    {
                        // The finally closes the handle even when the delete throws, before the
                        // exception reaches the outer catch.
                        regKey.Close();
                    }

                    // Runs after Close, so the native call opens its own handle; its result does
                    // not change dRet.
                    MyRegistryFlushKey(regHive, szKey);

                    dRet = true;

                }
                else
                {
                    // Fields are tag, hive, parent key and child key name.
                    string szIn = "[RegistryDeleteKey]" + "\t" + Convert.ToDecimal((int)regHive).ToString() + "\t" + szKey + "\t" +  szLastKey;
                    string szOut = "";
                    List<string> retList = new List<string>();

                    dRet = clsPIPE.Main.SendMessageToPipe(clsCommon.main.G_PipeName, 1000, szIn, ref szOut, ref retList);

                    clsLog.main.WriteLogFile(string.Format("MyRegistryDeleteKey Pipe Result Ret=[{0}]  InBuffer=[{1}]  OutBuffer=[{2}]", dRet, szIn, szOut), clsLog.main.LogType.Information);

                    if (dRet == true)
                    {
                        if (retList.Count() == 0)
                            dRet = false;
                        else if (retList[0].ToLower() == "true")
                        {
                            dRet = true;
                        }
                        else
                        {
                            dRet = false;
                        }

                    }
                }

            }
            catch (Exception e)
            {
                
                // Logs only hive and key; szLastKey is not included.
                clsLog.main.WriteLogFile(string.Format("[Error] MyRegistryDeleteKey Error={0} Hive={1} Key={2}", e.Message, regHive.ToString(), szKey), clsLog.main.LogType.Error);
                dRet = false;
            } 
            return dRet;
        }

        /// <summary>
        /// Removes one named value from szKey and flushes the key, with the same privilege gate and
        /// pipe fallback as the other writers.
        /// </summary>
        public static bool MyRegistryDeleteValue(Microsoft.Win32.RegistryHive regHive, string szKey, string szName)
        {
            bool dRet = false;

            try
            {
                if (regHive == Microsoft.Win32.RegistryHive.CurrentUser || (clsGlobal.clsGlobal.g_IsAdminGroup == true && clsGlobal.clsGlobal.g_IsAdmin == true))
                {
                    RegistryKey regKey = null;

                   
                    if (regHive == Microsoft.Win32.RegistryHive.LocalMachine)
                    {
                        regKey = Registry.LocalMachine.OpenSubKey(szKey, true);
                    }
                    else if (regHive == Microsoft.Win32.RegistryHive.CurrentUser)
                    {
                        regKey = Registry.CurrentUser.OpenSubKey(szKey, true);
                    }
                    else if (regHive == Microsoft.Win32.RegistryHive.ClassesRoot)
                    {
                        regKey = Registry.ClassesRoot.OpenSubKey(szKey, true);

                    }
                    else if (regHive == Microsoft.Win32.RegistryHive.CurrentConfig)
                    {
                        regKey = Registry.CurrentConfig.OpenSubKey(szKey, true);

                    }
                    else if (regHive == Microsoft.Win32.RegistryHive.Users)
                    {
                        regKey = Registry.Users.OpenSubKey(szKey, true);

                    }


                    if (regKey == null)
                    {
                        Trace.WriteLine(String.Format("Error DeleteValue ={0} Name={1}. because Key value is null", szKey, szName));
                        return dRet;
                    }
                      

                    try
                    {
                        // DeleteValue throws when szName is absent, so deleting a missing value
                        // returns false.
                        regKey.DeleteValue(szName);
                    }
                    finally
                    {
                        regKey.Close();
                    }

                    // The flush result is not checked; success is decided by the delete alone.
                    MyRegistryFlushKey(regHive, szKey);

                    dRet = true;
                }
                else
                {
                    // Fields are tag, hive, key and value name.
                    string szIn = "[RegistryDeleteValue]" + "\t" + Convert.ToDecimal((int)regHive).ToString() + "\t" + szKey + "\t" + szName;
                    string szOut = "";
                    List<string> retList = new List<string>();

                    dRet = clsPIPE.Main.SendMessageToPipe(clsCommon.main.G_PipeName, 1000, szIn, ref szOut, ref retList);

                    clsLog.main.WriteLogFile(string.Format("RegistryDeleteValue Pipe Result Ret=[{0}]  InBuffer=[{1}]  OutBuffer=[{2}]", dRet, szIn, szOut), clsLog.main.LogType.Information);

                    if (dRet == true)
                    {
                        if (retList.Count() == 0)
                            dRet = false;
                        else if (retList[0].ToLower() == "true")
                        {
                            dRet = true;
                        }
                        else
                        {
                            dRet = false;
                        }

                    }

                }

            }
            catch (Exception e)
            {
                
                clsLog.main.WriteLogFile(string.Format("[Error] MyRegistryDeleteValue Error={0} Hive={1} Key={2} Name={3}", e.Message, regHive.ToString(), szKey, szName), clsLog.main.LogType.Error);
                dRet = false;
            }
            return dRet;
        }

        /// <summary>
        /// Forces buffered changes under szKey to disk, either locally through RegistryFlush or
        /// through the pipe.
        /// </summary>
        public static bool MyRegistryFlushKey(Microsoft.Win32.RegistryHive regHive, string szKey)
        {
            bool dRet = false;

            try
            {
                if (regHive == Microsoft.Win32.RegistryHive.CurrentUser || (clsGlobal.clsGlobal.g_IsAdminGroup == true && clsGlobal.clsGlobal.g_IsAdmin == true))
                {
                    // Returns the native open result: false when szKey cannot be opened with full
                    // access.
                    dRet = RegistryFlush(regHive, szKey);


                }
                else
                {
                    // Only tag, hive and key are sent.
                    string szIn = "[RegistryFlushKey]" + "\t" + Convert.ToDecimal((int)regHive).ToString() + "\t" + szKey;
                    string szOut = "";
                    List<string> retList = new List<string>();

                    dRet = clsPIPE.Main.SendMessageToPipe(clsCommon.main.G_PipeName, 1000, szIn, ref szOut, ref retList);

                    clsLog.main.WriteLogFile(string.Format("MyRegistryFlushKey Pipe Result Ret=[{0}]  InBuffer=[{1}]  OutBuffer=[{2}]", dRet, szIn, szOut), clsLog.main.LogType.Information);

                    if (dRet == true)
                    {
                        if (retList.Count() == 0)
                            dRet = false;
                        else if (retList[0].ToLower() == "true")
                        {
                            dRet = true;
                        }
                        else
                        {
                            dRet = false;
                        }

                    }

                }

            }
            catch (Exception e)
            {
                
                clsLog.main.WriteLogFile(string.Format("[Error] MyRegistryFlushKey Error={0} Hive={1} Key={2}", e.Message, regHive.ToString(), szKey), clsLog.main.LogType.Error);
                dRet = false;
            }
           return dRet;
           
        }

        /// <summary>
        /// RegOpenKeyEx returns 0 on success; any other code means the key could not be opened with
        /// full access, and false is returned without flushing. RegFlushKey's own result is not
        /// checked, and the handle is closed right after.
        /// </summary>
        private static bool RegistryFlush(Microsoft.Win32.RegistryHive regHive, string szKey)
        {
            UIntPtr hKey;
            // The hive enum value is passed as the predefined root handle.
            if (RegOpenKeyEx(regHive, szKey, 0, KEY_ALL_ACCESS, out hKey) == 0)
            {
                RegFlushKey(hKey);
                RegCloseKey(hKey);
                return true;
            }
            return false;
        }


        /// <summary>
        /// Checks, with a read-only open, whether szKey holds a value named szValue; there is no
        /// privilege gate, pipe fallback or try block, so it always runs in-process and any
        /// exception reaches the caller.
        /// </summary>
        public static bool IsRegistryValueExists(Microsoft.Win32.RegistryHive regHive, string szKey, string szValue)
        {
            RegistryKey regKey =  null;

            if (regHive == Microsoft.Win32.RegistryHive.LocalMachine)
            {
                regKey = Registry.LocalMachine.OpenSubKey(szKey, false);
            }
            else if (regHive == Microsoft.Win32.RegistryHive.CurrentUser)
            {
                regKey = Registry.CurrentUser.OpenSubKey(szKey, false);
            }
            else if (regHive == Microsoft.Win32.RegistryHive.ClassesRoot)
            {
                regKey = Registry.ClassesRoot.OpenSubKey(szKey, false);

            }
            else if (regHive == Microsoft.Win32.RegistryHive.CurrentConfig)
            {
                regKey = Registry.CurrentConfig.OpenSubKey(szKey, false);

            }
            else if (regHive == Microsoft.Win32.RegistryHive.Users)
            {
                regKey = Registry.Users.OpenSubKey(szKey, false);

            }

            if (regKey == null) return false;

            // using disposes the key on both return paths.
            using (regKey)
            {
                if (regKey.GetValue(szValue) != null) return true;
                else return false;
            }
        }

        /// <summary>
        /// Adds szValue to (bSet true) or removes it from (bSet false) the multi-string value
        /// szName, comparing entries case-insensitively. Example: with ["a","B"] stored, adding "b"
        /// changes nothing and returns true, removing "b" writes ["a"], and removing "a" from ["a"]
        /// deletes the whole value.
        /// </summary>
        public static bool SetMultiSZ(bool bSet,Microsoft.Win32.RegistryHive regHive, string szKey, string szName, string szValue)
        {
            bool dRet = false;
            try
            {
                if (regHive == Microsoft.Win32.RegistryHive.CurrentUser || (clsGlobal.clsGlobal.g_IsAdminGroup == true && clsGlobal.clsGlobal.g_IsAdmin == true))
                {
                    List<string> szList = new List<string>();

                   // The StringBuilder placeholder survives only when MyRegistryGetValue returns
                   // before assigning, such as when the key is missing; its empty text makes the
                   // check below skip the read.
                   object szRetValue = new StringBuilder(8192);
                    // This call always runs locally, since SetMultiSZ's own gate is the same as
                    // MyRegistryGetValue's, so the result is string[], null or whatever type the
                    // value holds.
                    MyRegistryGetValue(regHive, szKey, szName, ref szRetValue, RegistryValueKind.MultiString);
                    if (szRetValue != null && szRetValue.ToString().Length > 0)
                    {
                        // A string[] prints as its type name, so it passes the length check; a
                        // value of another type fails this cast and ends in the catch.
                        string[] retValue = (string[])szRetValue;
                        if (retValue != null)
                        {
                            for (int i = 0; i < retValue.Count(); i++)
                            {
                                szList.Add(retValue[i]);
                            }
                        }
                    }

                    bool bExistValue = false;

                    // Uses the same case-insensitive comparison as the removal loop, so "Abc" and
                    // "abc" count as one entry.
                    for (int i = 0; i < szList.Count(); i++)
                    {
                        if (szList[i].Equals(szValue, StringComparison.InvariantCultureIgnoreCase))
                        {
                            bExistValue = true;
                            break;
                        }
                
                    }

                    // Removing an absent entry succeeds without writing; removing the only entry
                    // deletes the value instead of writing an empty list.
                    if (bSet == false)
                    {
                        if (bExistValue == false)
                            return true;

                        if (szList.Count() == 1)
                        {
                            // Deleting the value, rather than writing an empty array, leaves no
                            // szName behind once its last entry is gone.
                            return MyRegistryDeleteValue(regHive, szKey, szName);
                        }

                    }

                    if (bSet == true)
                    {
                        // Adding an entry that is already present, ignoring case, succeeds without
                        // writing, so this path adds no duplicates.
                        if (bExistValue == true)
                            return true;
                    }

                    if (bSet == false)
                    {
                        // Walks backwards so RemoveAt does not shift entries still to be checked,
                        // and drops every case-insensitive match, not just the first.
                        for (int i = (szList.Count() - 1); i >= 0; i--)
                        {
                            if (szList[i].Equals(szValue, StringComparison.InvariantCultureIgnoreCase))
                            {
                                szList.RemoveAt(i);
                            }
                        }
                
                    }
                    else
                    {
                        // New entries go at the end of the list.
                        szList.Add(szValue);
                    }

                    string[] valueArr = szList.ToArray();
                    // The whole list is written back, replacing the stored value.
                    dRet = MyRegistrySetValue(regHive, szKey, szName, valueArr, RegistryValueKind.MultiString);
                }
                else
                {
                    // bSet goes out as "1" or "0" through decimal conversion, ahead of hive, key,
                    // name and the single entry.
                    string szIn = "[SetMultiSZ]" + "\t" + Convert.ToDecimal(bSet).ToString() + "\t" + Convert.ToDecimal((int)regHive).ToString() + "\t" + szKey + "\t" + szName + "\t" + szValue;
                    string szOut = "";
                    List<string> retList = new List<string>();

                    dRet = clsPIPE.Main.SendMessageToPipe(clsCommon.main.G_PipeName, 1000, szIn, ref szOut, ref retList);

                    clsLog.main.WriteLogFile(string.Format("SetMultiSZ Pipe Result Ret=[{0}]  InBuffer=[{1}]  OutBuffer=[{2}]", dRet, szIn, szOut), clsLog.main.LogType.Information);

                    if (dRet == true)
                    {
                        if (retList.Count() == 0)
                            dRet = false;
                        else if (retList[0].ToLower() == "true")
                        {
                            dRet = true;
                        }
                        else
                        {
                            dRet = false;
                        }

                    }
                }

            }
            catch (Exception e)
            {
                
                // Logs hive and key but not the entry being added or removed.
                clsLog.main.WriteLogFile(string.Format("[Error] SetMultiSZ Error={0} Hive={1} Key={2}", e.Message, regHive.ToString(), szKey), clsLog.main.LogType.Error);
                dRet = false;
            }
            return dRet;
        }


    }
}

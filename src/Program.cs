/*
 * Starts the Windows Forms application, allowing one instance per user and executable path. Main
 * looks for another process with the same name, path and owner. If it finds one, it shows and
 * focuses that process's window, using a handle stored in the user's registry when the process
 * reports no main window. Otherwise it copies a database file out of an old client folder if
 * needed, checks for an online update, and either launches the loader or runs the main form. The
 * remaining helpers read and write registry values under HKLM and HKCU and look up a process owner
 * through WMI.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using BrivaTor.Forms;
using System.Reflection;
using Microsoft.Win32;
using System.Runtime.InteropServices;
using System.Management;
using System.Text.RegularExpressions;
using System.IO;
using BrivaTor.Database;
using System.Xml;
using System.Globalization;


namespace BrivaTor
{
    static class Program
    {
        /// <summary>
        /// ShowWindow and SetForegroundWindow are called by the two HandleRunningInstance overloads
        /// to restore and focus the other instance.
        /// </summary>
        [DllImport("User32.dll")]
        public static extern bool ShowWindowAsync(IntPtr hWnd, int cmdShow);
        [DllImport("User32.dll")]
        public static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);
        [DllImport("User32.dll")]
        public static extern bool SetForegroundWindow(IntPtr hWnd);
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            try
            {
                System.Diagnostics.Process prevInstance;                //进程的程序名
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);

                //查找当前程序
                prevInstance = RunningInstance();
                if (prevInstance != null)
                {
                    string value;
                    // MainWindowHandle is zero when the other process has no visible main window,
                    // so the handle stored under IntPsr in HKCU is used instead.
                    if (prevInstance.MainWindowHandle.ToString() == "0")
                    {
                        value = GetUserRegistValue("IntPsr");
                        // A missing key or value gives an empty string, which IsNumber rejects, so
                        // the call falls back to a zero handle.
                        if (IsNumber(value) == false)
                        {
                            value = "0";
                        }
                        HandleRunningInstance(new System.IntPtr( Convert.ToInt64( value )), 3);
                    }
                    else
                    {
                        HandleRunningInstance(prevInstance, 3); //6 minmize  3 maxmsize 显示
                    }
                }
                else
                {
                    // Runs before CheckVersion so the copied database is in place before it is
                    // queried.
                    ChangeOldVersion();
                    //检测版本是否*ZennoDorSoftLoader项目名需重新处理
                    if (!CheckVersion())
                    {
                        fmMainForm main = new fmMainForm();
                        // 程序退出时收起托盘图标（也收起气球提示）
                        Application.ApplicationExit += main.AppExit;
                        Application.Run(main);
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        static private void ChangeOldVersion()
        { 
            // The copy happens only when the old folder exists and no database sits next to the
            // executable yet, so the overwrite flag never replaces an existing file.
            if (Directory.Exists(Path.Combine(Application.StartupPath, "客户端")) && !File.Exists(Path.Combine(Application.StartupPath, "FLDB.mdb")))
            {
                File.Copy(Path.Combine(Application.StartupPath, "客户端", "FLDB.mdb"), Path.Combine(Application.StartupPath, "FLDB.mdb"), true);
            }
        }

        /// <summary>
        /// 检测是否需要升级
        /// </summary>
        static private bool CheckVersion()
        {
            try
            {
                DataAccess dataAccess = new DataAccess();
                // The online check runs only when DataExists returns false for this count query.
                if (!dataAccess.DataExists("select count(*) from 员工信息"))
                {
                    if (CheckUpdateVersion())
                    {
                        //检测到服务器有新版本
                        MessageBox.Show("房联个人出租管理系统有新版本需要升级,请按[确定]进行升级。", "在线升级", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        try
                        {
                            Process[] myProcesses = Process.GetProcesses();
                            // Every process with the checked name is killed before the loader
                            // starts; an error while listing processes is ignored as well.
                            foreach (Process myProcess in myProcesses)
                            {
                                if (myProcess.ProcessName == "房联旺旺")
                                {
                                    //一个结束不了（已退出或无权限）也接着结束其余的
                                    try { myProcess.Kill(); }
                                    catch (Exception) { }
                                }
                            }
                        }
                        catch (Exception ee) { }
                        Application.Exit();
                        Application.DoEvents();
                        Process.Start(Application.StartupPath + "\\ZennoDorSoftLoader.exe");
                        // Returning true tells Main to skip running the main form, so this process
                        // ends once the loader is launched.
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Any failure, whether from the database, the network or the config file, counts
                // as no update, and the application starts normally.
                return false;
            }
        }

        static private bool CheckUpdateVersion()
        {
            NetDataAccess updateDataAccess = new NetDataAccess();
            string version = updateDataAccess.GetUpdateVersion();
            // The server answer holds one version per module, matched by position: "1.3:2.0" is
            // compared with the first and second module elements of the config.
            string[] serverVersion = version.Split(':');
            XmlDocument v_xmld;
            XmlNodeList v_nodeList;
            int moduleIndex;
            v_xmld = new XmlDataDocument();
            v_xmld.Load(Path.Combine(Application.StartupPath, "ZennoDorSoftLoader.exe.config"));
            v_nodeList = v_xmld.SelectNodes("configuration/update/module");
            for (moduleIndex = 0; moduleIndex < v_nodeList.Count; moduleIndex++)
            {
                string _moduleID = v_nodeList.Item(moduleIndex).SelectSingleNode("@ID").Value;
                string _current = v_nodeList.Item(moduleIndex).SelectSingleNode("@current").Value;
                // A config with more modules than the server sends throws IndexOutOfRange, which
                // CheckVersion treats as no update. Example: current "1.2" with server "1.3"
                // returns true.
                // 版本号按 "1.2" 的写法读，不随区域设置的小数点
                if (Convert.ToDouble(_current, CultureInfo.InvariantCulture) < Convert.ToDouble(serverVersion[moduleIndex], CultureInfo.InvariantCulture))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// 获取进程拥有者
        /// </summary>
        public static string GetProcessUser(string strProcessId)
        {
            // Enumerates every Win32_Process, asks each for its owner and returns the User of the
            // one whose ProcessId equals strProcessId. For example, "1234" owned by a given
            // account returns that account name. It returns "" when no process matches or any WMI
            // call throws.
            SelectQuery Query = new SelectQuery("Select   *   from   Win32_Process");
            ManagementObjectSearcher Processes = new ManagementObjectSearcher(Query);
            try
            {
                foreach (ManagementObject Process in Processes.Get())
                {
                    ManagementBaseObject inPar = null;
                    ManagementBaseObject outPar = null;
                    inPar = Process.GetMethodParameters("GetOwner");
                    outPar = Process.InvokeMethod("GetOwner", inPar, null);

                    if (Process["ProcessId"].ToString() != null)
                    {
                        if (Process["ProcessId"].ToString() == strProcessId)
                        {
                            // User holds the account name without a domain, the same form as
                            // Environment.UserName, which RunningInstance compares it with.
                            return outPar["User"].ToString();
                        }
                    }
                }

            }
            catch (Exception eV)
            {
                return "";
            }
            return "";
        }

        /// <summary>
        /// state is passed straight to ShowWindow as its show command, and the window is then
        /// brought to the foreground.
        /// </summary>
        public static void HandleRunningInstance(Process instance, int state)
        {
            ShowWindow(instance.MainWindowHandle, state);
            SetForegroundWindow(instance.MainWindowHandle);
        }

        public static void HandleRunningInstance(IntPtr ip, int state)
        {
            ShowWindow(ip, state);
            SetForegroundWindow(ip);
        }

        /// <summary>
        /// 查找有/*Main的进程
        /// </summary>
        public static Process RunningInstance()
        {
            try
            {
                Process current = Process.GetCurrentProcess();
                // Every process with the same name is checked, and the first that passes both the
                // path and owner tests is returned.
                Process[] allProcesses = Process.GetProcessesByName(current.ProcessName);
                //遍历与当前进程名称相同的进程列表 
                foreach (Process process in allProcesses)
                {
                    //如果实例已经存在则忽略当前进程 
                    if (process.Id != current.Id)
                    {
                        //保证要打开的进程同已经存在的进程来自同一文件路径
                        if (Assembly.GetExecutingAssembly().Location.Replace("/", "\\") ==
                          process.MainModule.FileName.Replace(".vshost", ""))
                        {
                            string processUser = GetProcessUser(process.Id.ToString());
                            if (processUser == Environment.UserName)
                            {
                                return process;
                            }
                        }
                    }
                }
                return null;
            }
            catch
            {
                // Any exception, such as being refused access to another process's MainModule,
                // yields null, so this process starts as a new instance.
                return null;
            }
        }


        /// <summary>
        /// 判断一个字符串是否为合法数字(指包括整数和浮点数)
        /// </summary>
        public static bool IsNumber(string str)
        {
            // "12", "12." and ".5" give true, while "-1", "1e3" and "" give false; a null string
            // makes Regex.Match throw.
            bool result = false;
            if (Regex.Match(str, "^([0-9]+)$").Success)
            {
                //匹配正整数
                result = true;
            }
            if (Regex.Match(str, "^([0-9]+\\.[0-9]*)$").Success)
            {
                //匹配浮点数
                result = true;
            }
            if (Regex.Match(str, "^([0-9]*\\.[0-9]+)$").Success)
            {
                //匹配浮点数
                result = true;
            }
            return result;
        }


        /// <summary>
        /// Reads HKLM Software\BrivaTor. A missing key or value gives "", because "" + null is "",
        /// and a non-string value fails the cast and also gives "".
        /// </summary>
        public static string GetRegistValue(string key)
        {
            try
            {
                RegistryKey skey = Registry.LocalMachine.OpenSubKey("Software\\BrivaTor", false);

                if (skey == null) return string.Empty;
                return "" + (string)skey.GetValue(key);

            }
            catch (Exception ex)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Does the same as GetRegistValue, but under HKCU, so it needs no machine-wide rights.
        /// </summary>
        public static string GetUserRegistValue(string key)
        {
            try
            {
                // Reads the key SetUserRegistValue writes.
                RegistryKey skey = Registry.CurrentUser.OpenSubKey("Software\\BrivaTor", false);

                if (skey == null) return string.Empty;
                return "" + (string)skey.GetValue(key);

            }
            catch (Exception ex)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Does the same as GetRegistValue, but under the Software\MicrosoftWin32 key;
        /// SetRegistValue1 writes there.
        /// </summary>
        public static string GetRegistValue1(string key)
        {
            try
            {

                RegistryKey skey = Registry.LocalMachine.OpenSubKey("Software\\MicrosoftWin32", false);


                if (skey == null) return string.Empty;

                return "" + (string)skey.GetValue(key);

            }
            catch (Exception ex)
            {
                return string.Empty;
            }
        }


        /// <summary>
        /// Returns null when the current process fails the path or owner check, or when anything
        /// throws.
        /// </summary>
        public static Process CurrentInstance()
        {
            try
            {
                Process current = Process.GetCurrentProcess();
                Process[] allProcesses = Process.GetProcessesByName(current.ProcessName);
                //遍历与当前进程名称相同的进程列表 
                foreach (Process process in allProcesses)
                {
                    // Unlike RunningInstance, this returns the current process itself when it
                    // passes the path and owner checks.
                    if (process.Id == current.Id)
                    {
                        //保证要打开的进程同已经存在的进程来自同一文件路径
                        if (Assembly.GetExecutingAssembly().Location.Replace("/", "\\") ==
                          current.MainModule.FileName.Replace(".vshost", ""))
                        {
                            string processUser = GetProcessUser(current.Id.ToString());
                            if (processUser == Environment.UserName)
                            {
                                return process;
                            }
                        }
                    }
                }
                return null;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Opens HKLM Software\BrivaTor for writing, creating it if absent. Without rights to HKLM
        /// the exception is swallowed, and the caller gets no sign that nothing was written.
        /// </summary>
        public static void SetRegistValue(string key, object value)
        {
            try
            {
                RegistryKey skey = Registry.LocalMachine.OpenSubKey("Software\\BrivaTor", true);
                if (skey == null)
                {
                    skey = Registry.LocalMachine.CreateSubKey("Software\\BrivaTor");
                }
                skey.SetValue(key, value);
            }
            catch (Exception ex)
            {
            }

        }

        /// <summary>
        /// Writes the HKCU value that GetUserRegistValue reads, creating the key on first use;
        /// errors are swallowed.
        /// </summary>
        public static void SetUserRegistValue(string key, object value)
        {
            try
            {
                RegistryKey skey = Registry.CurrentUser.OpenSubKey("Software\\BrivaTor", true);

                if (skey == null)
                {
                    skey = Registry.CurrentUser.CreateSubKey("Software\\BrivaTor");
                }

                skey.SetValue(key, value);
            }
            catch (Exception ex)
            {

            }

        }

        /// <summary>
        /// Writes under HKLM Software\MicrosoftWin32 for GetRegistValue1, with the same silent
        /// handling of failures as SetRegistValue.
        /// </summary>
        public static void SetRegistValue1(string key, object value)
        {
            try
            {

                RegistryKey skey = Registry.LocalMachine.OpenSubKey("Software\\MicrosoftWin32", true);
                if (skey == null)
                {
                    skey = Registry.LocalMachine.CreateSubKey("Software\\MicrosoftWin32");
                }

                skey.SetValue(key, value);
            }
            catch (Exception ex)
            {
            }

        }
    }

}

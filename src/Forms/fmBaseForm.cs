/*
 * Provides a base WinForms form whose subclasses share data access objects, combo box text
 * parsing, machine code generation, error reporting, registry access, string and ID encoding, a
 * read-only display mode for controls, and image resizing. Combo items are treated as "name : id"
 * text, which GetCmbID, GetCmbName, SetCmbItem and SetControlReadOnly split apart. CpuID joins WMI
 * hardware serials, DES-encrypts them and reduces the Base64 result to five dashed three-digit
 * groups. Encode2 scrambles that shape, and Decode2 checks it and undoes the scrambling.
 * ShowErrorMsg logs unexpected exceptions through AppLog, which prunes old logs with
 * DeleteLogFiles, and sends them through UploadError if the user agrees.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Management;
using System.Security.Cryptography;
using System.IO;
using BrivaTor.Database;
using BrivaTor.Utils;
using System.Text.RegularExpressions;
using Microsoft.Win32;
using System.Diagnostics;
using System.Data;
using System.Drawing;

namespace BrivaTor.Forms
{
    /// <summary>
    /// Inherits from ImeForm. Derived forms call these members directly; the user, rule and system
    /// info properties read shared statics, so every form sees the same values.
    /// </summary>
    public class fmBaseForm : BrivaTor.Forms.ImeForm
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 系统名称
        /// </summary>
        public string FLProductName = "房联个人出租管理系统 V1.0";

        /// <summary>
        /// 服务区名称
        /// </summary>
        public string ServiceAreaName = String.Empty;

        /// <summary>
        /// 是否试用
        /// </summary>
        public bool IsSiYong;

        /// <summary>
        /// Each form instance creates its own DataAccess in the constructor. Nothing here shares it
        /// between forms.
        /// </summary>
        public DataAccess da;

        /// <summary>
        /// Per-form network data access. UploadError writes the error row through it, so it must
        /// exist before ShowErrorMsg offers to send a report.
        /// </summary>
        public NetDataAccess daNet;

        /// <summary>
        /// InitializeComponent runs first so the designer layout exists before the data access
        /// objects are built; a derived form's constructor runs after both.
        /// </summary>
        public fmBaseForm()
        {
            InitializeComponent();
            da = new DataAccess();
            daNet = new NetDataAccess();
        }

        /// <summary>
        /// components is disposed only when disposing is true and it was assigned; the base Form
        /// then releases the window handle.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: font autoscaling, icon loaded from the form's resources, and the window
        /// centred on its parent.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fmBaseForm));
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 273);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "fmBaseForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "fmBaseForm";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 把文本ID过滤出来
        /// </summary>
        /// <returns></returns>
        public string GetCmbID(string txt)
        {
            // The test looks for " :" but the split is on ':' alone, so "Room A : 12" gives "12".
            // If the name also holds a colon, index 1 is the text between the first and second
            // colons. Text without " :" is returned unchanged, so a bare ID passes through.
            if (txt.IndexOf(" :") > -1)
            {
                return txt.Split(':')[1].Trim();
            }
            else
            {
                return txt;
            }
        }

        /// <summary>
        /// 显示名称或ID
        /// </summary>
        /// <returns></returns>
        public string GetCmbName(string txt)
        {
            // Same test as GetCmbID, taking the part before the first colon: "Room A : 12" gives
            // "Room A".
            if (txt.IndexOf(" :") > -1)
            {
                return txt.Split(':')[0].Trim();
            }
            else
            {
                return txt;
            }
        }

        /// <summary>
        /// 设置ComboBox项显示
        /// </summary>
        /// <param name="cmb"></param>
        /// <param name="txt"></param>
        public void SetCmbItem(ComboBox cmb, string txt)
        {
            // Matches txt exactly against either the trimmed name or the trimmed ID of each item.
            // Items without " :" can never match, and if nothing matches, SelectedIndex is left as
            // it was.
            for (int i = 0; i < cmb.Items.Count; i++)
            {
                if (cmb.Items[i].ToString().IndexOf(" :") > -1)
                {
                    if (cmb.Items[i].ToString().Split(':')[0].Trim() == txt || cmb.Items[i].ToString().Split(':')[1].Trim() == txt)
                    {
                        cmb.SelectedIndex = i;
                        // The first matching item wins, so a duplicate name or ID later in the
                        // list is never selected.
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Recomputed on every get, with three WMI queries and one DES pass, so callers should
        /// cache the result if they read it often. The result is always 15 digits from 0 to 8 split
        /// into five dashed groups, for example "012-345-678-012-345".
        /// </summary>
        protected string CpuID
        {
            get
            {
                // Parts are appended in a fixed order, volume serial then processor ID then
                // baseboard serial, taking only the first non-null value of each class. Changing
                // the order changes every machine code.
                string strCpuID = "";
                // Each query has its own try, so a failing WMI class adds nothing and the
                // remaining classes are still read.
                try
                {
                    ManagementObjectSearcher Mos = new ManagementObjectSearcher("SELECT * FROM win32_logicaldisk");
                    ManagementObjectCollection moc = Mos.Get();
                    foreach (ManagementObject mo in moc)
                    {
                        if (mo["VolumeSerialNumber"] != null)
                        {
                            strCpuID = strCpuID + mo["VolumeSerialNumber"].ToString().Trim();
                            break;
                        }
                    }
                }
                catch (Exception) { }

                try
                {
                    ManagementObjectSearcher Mos = new ManagementObjectSearcher("SELECT * FROM Win32_Processor");
                    ManagementObjectCollection moc = Mos.Get();
                    foreach (ManagementObject mo in moc)
                    {
                        if (mo["ProcessorId"] != null)
                        {
                            strCpuID = strCpuID + mo["ProcessorId"].ToString().Trim();
                            break;
                        }
                    }
                }
                catch (Exception) { }

                try
                {
                    ManagementObjectSearcher Mos = new ManagementObjectSearcher("SELECT * FROM WIN32_BaseBoard");
                    ManagementObjectCollection moc = Mos.Get();
                    foreach (ManagementObject mo in moc)
                    {
                        if (mo["SerialNumber"] != null)
                        {
                            strCpuID = strCpuID + mo["SerialNumber"].ToString().Trim();
                            break;
                        }
                    }
                }
                catch (Exception) { }
       

                // When the hardware values come out empty or shorter than 5 characters, a fixed
                // text is appended so the encrypted input has some length.
                if (strCpuID == String.Empty || strCpuID.Length < 5) { strCpuID = strCpuID + "fsaldfiwelasfdasdfa"; }

                // DES needs an 8-byte key and IV; both come from the same 8 ASCII characters.
                string key = "PH_KEY01";
                string iv = "PH_KEY01";
                byte[] keyBytes = System.Text.Encoding.ASCII.GetBytes(key);
                byte[] ivBytes = System.Text.Encoding.ASCII.GetBytes(iv);
                DESCryptoServiceProvider des = new DESCryptoServiceProvider();
                int i = des.KeySize;
                MemoryStream ms = new MemoryStream();
                CryptoStream cs = new CryptoStream(ms, des.CreateEncryptor(keyBytes, ivBytes), CryptoStreamMode.Write);
                StreamWriter sw = new StreamWriter(cs);
                sw.Write(strCpuID);
                // The writer must be flushed before FlushFinalBlock. Otherwise characters still
                // buffered in the StreamWriter would miss the final padded block and be lost.
                sw.Flush();
                cs.FlushFinalBlock();
                sw.Flush();
                // GetBuffer can return a larger array than was written, so ms.Length limits the
                // Base64 to the real ciphertext bytes.
                strCpuID = Convert.ToBase64String(ms.GetBuffer(), 0, (int)ms.Length);
                strCpuID = strCpuID.ToUpper();

                string sPostfix = string.Empty;
                #region 提取所有数字和字母
                // Only letters and digits of the upper-cased Base64 are kept, so '+', '/' and '='
                // drop out. Each kept character's code always has two digits (48 to 90). Its last
                // digit is added, then its first, and any 9 is skipped. So 'A' (65) adds "56", '7'
                // (55) adds "55", 'Y' (89) adds only "8", and 'Z' (90) adds only "0". The result
                // therefore holds only digits 0 to 8.
                for (int j = 0; j < strCpuID.Length; j++)
                {
                    char chrTemp = strCpuID.Substring(j, 1).ToCharArray()[0];
                    if (Char.IsLetterOrDigit(chrTemp))
                    {
                        Int32 strtemp = chrTemp;
                        string s = strtemp.ToString().Substring(strtemp.ToString().Length - 1, 1);
                        if (s != "9")
                        {
                            sPostfix += s;
                        }
                        if (strtemp.ToString().Length == 2)
                        {
                            string s2 = strtemp.ToString().Substring(0, 1);
                            if (s2 != "9")
                            {
                                sPostfix += s2;
                            }
                        }
                    }
                }
                strCpuID = sPostfix;
                #endregion

                #region 强制请求位置的个数为15，如果不够重复，如果太多抽取
                // Short input is doubled until it has at least 15 characters, then cut: "1234567"
                // grows to 14, then 28 characters, and the first 15 are kept.
                if (strCpuID.Length < 15)
                {
                    while (strCpuID.Length < 15)
                    {
                        strCpuID += strCpuID;
                    }
                    strCpuID = strCpuID.Substring(0, 15);
                }
                else
                {
                    string sPicked = string.Empty;
                    string sRest = string.Empty;
                    // For 15 or more digits, every step-th digit is picked and the rest kept
                    // aside. For 40 digits, step is 2, so indices 0, 2 ... 38 give 20 picked and
                    // 20 rest. The rest is then picked with step 20/15 = 1, so all of it is
                    // appended, and the leftover sLeft is appended after that. One pass always
                    // yields at least 15, so the while loop ends after its first pass.
                    int step = Convert.ToInt16(strCpuID.Length / 15);
                    while (sPicked.Length < 15)
                    {
                        for (int k = 0; k < strCpuID.Length; k++)
                        {
                            if (k % step == 0)
                            {
                                sPicked += strCpuID.Substring(k, 1);
                            }
                            else
                            {
                                sRest += strCpuID.Substring(k, 1);
                            }
                        }
                        step = Convert.ToInt16(sRest.Length / 15);
                        string sLeft = string.Empty;
                        for (int m = 0; m < sRest.Length; m++)
                        {
                            if (m % step == 0)
                            {
                                sPicked += sRest.Substring(m, 1);
                            }
                            else
                            {
                                sLeft += sRest.Substring(m, 1);
                            }
                        }
                        sPicked += sLeft;
                    }
                    strCpuID = sPicked;
                }
                // Only the first 15 characters survive. In the 40-digit example these are the
                // digits at indices 0, 2 ... 28.
                if (strCpuID.Length > 15)
                {
                    strCpuID = strCpuID.Substring(0, 15);
                }
                #endregion


                // Dashes are inserted from the rightmost position leftwards, so each insert leaves
                // the earlier indices unchanged. 15 digits become "ddd-ddd-ddd-ddd-ddd", 19
                // characters, which is the minimum length Decode2 accepts.
                strCpuID = strCpuID.Insert(12, "-");
                strCpuID = strCpuID.Insert(9, "-");
                strCpuID = strCpuID.Insert(6, "-");
                strCpuID = strCpuID.Insert(3, "-");
                // Runs inside one group are replaced left to right without overlap, so "888"
                // becomes "886". Because the dashes are already in place, a run spanning two
                // groups is not matched.
                strCpuID = strCpuID.Replace("888", "886");
                return strCpuID;
            }
        }

        /// <summary>
        /// Reads the shared ClientInfoObject each time, so a change there shows up in every open
        /// form.
        /// </summary>
        public UserInfo CurrentUserInfo
        {
            get
            {
                return ClientInfoObject.CurrentUserInfo;
            }
        }

        public RuleInfo CurrentRuleInfo
        {
            get
            {
                return ClientInfoObject.CurrentRuleInfo;
            }
        }

        public SysInfo CurrentSysInfo
        {
            get
            {
                return ClientInfoObject.CurrentSysInfo;
            }
        }

        /// <summary>
        /// 给字符串添加单引号 
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string QuoteStr(string value)
        {
            // Delegates to ClientFunction. UploadError relies on it to make exception text fit
            // inside single-quoted SQL literals.
            return ClientFunction.QuoteStr(value);
        }

        /// <summary>
        /// DataView.RowFilter 的 LIKE 中按原字符匹配：通配符 * % 与方括号放进方括号（单引号由调用者成对）
        /// </summary>
        public static string LikeText(string value)
        {
            // Each bracket, '*' or '%' is wrapped in brackets: "50%" becomes "50[%]" and "[a]"
            // becomes "[[]a[]]". Single quotes are not touched.
            return System.Text.RegularExpressions.Regex.Replace(value, @"[\[\]\*%]", "[$0]");
        }

        /// <summary>
        /// 处理错误消息
        /// </summary>
        /// <param name="ex"></param>
        public void ShowErrorMsg(Exception ex)
        {
            // Everything is wrapped in an empty catch, so reporting an error never throws back
            // into the caller's handler.
            try
            {
                // Messages with this prefix are treated as prepared user messages: they are shown
                // as they are, and are not logged or offered for upload.
                if (ex.Message.StartsWith("房联提示："))
                {
                    ClientFunction.ShowErrorMsg(ex.Message);
                }
                else
                {
                    // The log line holds a local timestamp, the message and the stack trace, and
                    // is written before the user is asked, so it is kept even if the user
                    // declines.
                    string errLogMsg = System.DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + " : " + ex.Message + "\r\n" + ex.StackTrace.ToString() + "\r\n";
                    BrivaTor.Forms.fmBaseForm.AppLog(errLogMsg);

                    string msg = "房联系统出错了，由此造成不便，我们非常抱歉!!! 是否将此错误发送给房联个人出租管理系统？";
                    if (DialogResult.Yes == MessageBox.Show(msg, "房联系统错误", MessageBoxButtons.YesNo, MessageBoxIcon.Hand))
                    {
                        try
                        {
                            // UploadError throws when the insert fails, and the inner catch turns
                            // that into the failure message box.
                            UploadError(ex);
                            MessageBox.Show("报告发送成功。感谢您对房联个人出租管理系统的支持，我们会尽快解决此问题的。", "发送报告", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        catch (Exception)
                        {
                            MessageBox.Show("报告发送失败。", "发送报告", MessageBoxButtons.OK, MessageBoxIcon.Hand); ;
                        }
                    }
                }
            }
            catch (Exception){}
        }

        /// <summary>
        /// 上传异常信息到数据库
        /// </summary>
        /// <param name="ex"></param>
        public void UploadError(Exception ex)
        {
            // The statement is built by concatenating literals in the same order as the column
            // list. Adding a column means adding a value at the matching position.
            string sql = "INSERT INTO 错误信息 (";
            sql += "        ErrID ,";
            sql += "        ErrorInfo ,";
            sql += "        ErrorTrace ,";
            sql += "        ErrorTime ,";
            sql += "        IP ,";
            sql += "        MachineName ,";
            sql += "        KEYID ,";
            sql += "        Name ,";
            sql += "        CityName ,";
            sql += "        DistrictName ,";
            sql += "        AreaName ,";
            sql += "        DeptName ,";
            sql += "        EmpName ,";
            sql += "        Tel ,";
            sql += "        ModDate ,";
            sql += "        FlagDeleted";
            sql += ") VALUES (";
            // A fresh GUID is used as ErrID, so repeated reports of the same exception each get
            // their own row.
            sql += "        '" + Guid.NewGuid().ToString() + "' ,";
            sql += "        '" + QuoteStr(ex.Message) + "' ,";
            sql += "        '" + QuoteStr(ex.StackTrace.ToString()) + "' ,";
            // getdate() takes the database server's time, not the client's, for both ErrorTime and
            // ModDate.
            sql += "        getdate() ,";
            sql += "        '" + BrivaTor.Forms.fmBaseForm.GetClientIP() + "' ,";
            sql += "        '" + BrivaTor.Forms.fmBaseForm.GetMachineName().Replace("'", "''") + "' ,";
            // Concatenating with "" turns a null property into an empty string before the quotes
            // are doubled. If CurrentUserInfo or CurrentSysInfo itself is null, the exception
            // reaches ShowErrorMsg's inner catch.
            sql += "        '" + ("" + CurrentUserInfo.UserID).Replace("'", "''") + "' ,";
            sql += "        '" + ("" + CurrentSysInfo.Company).Replace("'", "''") + "' ,";
            sql += "        '" + ("" + CurrentSysInfo.CityName).Replace("'", "''") + "' ,";
            sql += "        '" + ("" + CurrentSysInfo.DistrictName).Replace("'", "''") + "' ,";
            sql += "        '" + ("" + CurrentUserInfo.AreaName).Replace("'", "''") + "' ,";
            sql += "        '" + ("" + CurrentUserInfo.DeptName).Replace("'", "''") + "' ,";
            sql += "        '" + ("" + CurrentUserInfo.UserName).Replace("'", "''") + "' ,";
            sql += "        '" + ("" + CurrentUserInfo.UserTel).Replace("'", "''") + "' ,";
            sql += "        getdate() ,";
            // FlagDeleted is written as 0 for every new row.
            sql += "        0";
            sql += ")";
            daNet.ExecuteSQL(sql);
        }

        /// <summary>
        /// 获取客户机的IP地址
        /// </summary>
        /// <returns></returns>
        public static string GetClientIP()
        {
            try
            {
                string strIP = String.Empty;  //定义存储IP地址
                // Resolves the local machine's own host name. The loop keeps the last address in
                // the list, which may be IPv4 or IPv6 depending on the resolver's order. The
                // result is empty when the list is empty.
                System.Net.IPHostEntry ip = System.Net.Dns.GetHostEntry(System.Environment.MachineName);
                foreach (System.Net.IPAddress i in ip.AddressList)
                {
                    strIP = i.ToString();
                }
                return strIP;
            }
            catch (Exception)
            {
                // Any lookup failure falls back to the loopback address, so UploadError always has
                // some value.
                return "127.0.0.1";
            }
        }

        public static string GetMachineName()
        {
            return System.Environment.MachineName;
        }

        /// <summary>
        /// 显示检查错误
        /// </summary>
        public static void ShowCheckErrorMsg(string message)
        {
            ClientFunction.ShowCheckErrorMsg(message);
        }

        public void SetRegistValue(string key, object value)
        {
            try
            {
                // Uses HKEY_LOCAL_MACHINE, opened for writing. It creates the subkey when it is
                // absent.
                RegistryKey fh = Registry.LocalMachine.OpenSubKey("Software\\BrivaTor", true);
                if (fh == null)
                {
                    fh = Registry.LocalMachine.CreateSubKey("Software\\BrivaTor");
                }

                // Any failure, such as lacking rights to write the machine hive, is swallowed, so
                // callers cannot tell whether the value was stored.
                fh.SetValue(key, value);
            }
            catch (Exception)
            {
            }
        }

        public string GetRegistValue(string key)
        {
            try
            {
                RegistryKey fh = Registry.LocalMachine.OpenSubKey("Software\\BrivaTor", false);
                if (fh == null)
                {
                    return String.Empty;
                }
                else
                {
                    // A missing value casts null to string, and "" + null gives an empty string. A
                    // non-string value makes the cast throw, and the catch below also returns
                    // empty.
                    return String.Empty + (string)fh.GetValue(key);
                }
            }
            catch (Exception)
            {
                return String.Empty;
            }
        }

        /// <summary>
        /// Returns true when the text is empty or only whitespace, setting the provider's error and
        /// moving focus there. When text is present, it leaves any error set earlier on the
        /// provider as it is.
        /// </summary>
        public bool EditIsBlank(Control textBox, string textName, ErrorProvider errProvider)
        {
            if (textBox.Text.Trim().Length == 0)
            {
                errProvider.SetError(textBox, string.Format("[{0}]不能为空，请确认!", textName));
                if (textBox.CanFocus)
                    textBox.Focus();
                return true;
            }
            return false;
        }

        #region 字符串加密解密函数

        protected string Encode1(string data)
        {
            //加密
            string key = "xxxxPH_KEY01xxxx".Substring(4, 8);
            // Takes the middle eight characters of the literal, giving the same 8-byte key and IV
            // as CpuID. Text is written to the CryptoStream as UTF-8 and returned as Base64, so
            // Decode1 reverses it.
            string iv = "xxxxPH_KEY01xxxx".Substring(4, 8);
            byte[] keyBytes = System.Text.Encoding.ASCII.GetBytes(key);
            byte[] ivBytes = System.Text.Encoding.ASCII.GetBytes(iv);
            DESCryptoServiceProvider des = new DESCryptoServiceProvider();
            int i = des.KeySize;
            MemoryStream ms = new MemoryStream();
            CryptoStream cs = new CryptoStream(ms, des.CreateEncryptor(keyBytes, ivBytes), CryptoStreamMode.Write);
            StreamWriter sw = new StreamWriter(cs);
            sw.Write(data);
            sw.Flush();
            cs.FlushFinalBlock();
            sw.Flush();
            return Convert.ToBase64String(ms.GetBuffer(), 0, (int)ms.Length);
        }

        /// <summary>
        /// Returns an empty string when the input is not valid Base64, or when decryption fails,
        /// for example because of bad padding from a wrong key or corrupted data. Callers cannot
        /// tell these apart from an encrypted empty string.
        /// </summary>
        protected string Decode1(string data)
        {
            //解密
            string key = "xxxxPH_KEY01xxxx".Substring(4, 8);
            string iv = "xxxxPH_KEY01xxxx".Substring(4, 8);
            byte[] keyBytes = System.Text.Encoding.ASCII.GetBytes(key);
            byte[] ivBytes = System.Text.Encoding.ASCII.GetBytes(iv);
            byte[] byEnc;
            try
            {
                byEnc = Convert.FromBase64String(data);
            }
            catch
            {
                return String.Empty;
            }
            try
            {
                DESCryptoServiceProvider cryptoProvider = new DESCryptoServiceProvider();
                MemoryStream ms = new MemoryStream(byEnc);
                CryptoStream cst = new CryptoStream(ms, cryptoProvider.CreateDecryptor(keyBytes, ivBytes), CryptoStreamMode.Read);
                StreamReader sr = new StreamReader(cst);
                return sr.ReadToEnd();
            }
            catch
            {
                return String.Empty;
            }
        }

        /// <summary>
        /// ID  加密
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        protected string Encode2(string data)
        {
            // Expects at least four dash-separated numeric groups. Fewer throws
            // IndexOutOfRangeException, and a non-numeric group throws FormatException.
            string temp = string.Empty;
            string[] strcodes = data.Split('-');
            data = string.Empty;
            // Swaps the last group with group 1, then group 0 with group 3. The swaps use disjoint
            // positions, so Decode2 can repeat them to undo them.
            data = strcodes[strcodes.Length - 1];
            strcodes[strcodes.Length - 1] = strcodes[1];
            strcodes[1] = data;

            data = strcodes[0];
            strcodes[0] = strcodes[3];
            strcodes[3] = data;

            data = string.Empty;
            for (int i = 0; i < strcodes.Length; i++)
            {
                string str = strcodes[i];
                if (data != string.Empty) { data += "-"; }
                // Each group gets 111 added, is padded to three digits, and has its digits
                // reversed. Then the group order is reversed. For "123-456-780-012-345", the swaps
                // give 012,345,780,123,456. Adding 111 gives 123,456,891,234,567, reversing the
                // digits gives 321,654,198,432,765, and the output is "765-432-198-654-321". A
                // group above 888 grows to four digits, and its last digit is lost.
                str = (Convert.ToInt64(str) + 111).ToString("000");
                data += str.Substring(2, 1) + str.Substring(1, 1) + str.Substring(0, 1);
            }
            string[] strcodes2 = data.Split('-');
            for (int i = 0; i < strcodes2.Length; i++)
            {
                if (temp != string.Empty) { temp += "-"; }
                temp += strcodes2[strcodes2.Length - 1 - i];
            }
            return temp;
        }

        /// <summary>
        /// 去除数值小数部分末尾的0
        /// </summary>
        /// <param name="strValue"></param>
        /// <returns></returns>
        protected string GetShowNumeric(string strValue)
        {
            // Convert.ToDecimal throws on text that is not a number. An empty string is the only
            // input handled without parsing.
            if (strValue == string.Empty) return "";

            // Rounds to two decimals, then strips trailing zeros and a bare point: "12.50" gives
            // "12.5", "3.456" gives "3.46", and "100" gives "100.00", then "100.", then "100".
            // TrimEnd stops at the point, so integer zeros are kept.
            strValue = Convert.ToDecimal(strValue).ToString("0.00");
            strValue = strValue.TrimEnd('0');
            strValue = strValue.TrimEnd('.');
            return strValue;
        }

        //ID解密
        protected string Decode2(string data)
        {
            string temp = string.Empty;
            try
            {
                // A valid code is five three-digit groups, 19 characters. Shorter input is
                // rejected, and each group is also checked to be exactly three digits.
                if (data.Trim().Length < 19)
                    return "";

                temp = string.Empty;
                string[] strcodes = data.Split('-');
                data = string.Empty;
                for (int i = 0; i < strcodes.Length; i++)
                {
                    if (strcodes[i].Length != 3 || !IsNumber(strcodes[i]))
                    {
                        return string.Empty;
                    }
                    else
                    {
                        if (data != string.Empty) { data += "-"; }
                        // Rebuilds the groups in reverse order while validating, which undoes
                        // Encode2's final reversal.
                        data += strcodes[strcodes.Length - 1 - i];
                    }
                }
                strcodes = data.Split('-');
                data = string.Empty;
                // Repeats Encode2's two swaps; each swap undoes itself.
                data = strcodes[strcodes.Length - 1];
                strcodes[strcodes.Length - 1] = strcodes[1];
                strcodes[1] = data;

                data = strcodes[0];
                strcodes[0] = strcodes[3];
                strcodes[3] = data;
                for (int i = 0; i < strcodes.Length; i++)
                {
                    string str = strcodes[i];
                    if (temp != string.Empty) { temp += "-"; }
                    // Reverses each group's digits and subtracts 111. Traced on
                    // "765-432-198-654-321", this gives back "123-456-780-012-345". A group that
                    // falls below 111 after the reversal gives a negative number, not an error.
                    str = str.Substring(2, 1) + str.Substring(1, 1) + str.Substring(0, 1);
                    temp += (Convert.ToInt64(str) - 111).ToString("000");
                }
                return temp;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        protected static bool IsNumber(string str)
        {
            bool isNum = false;
            // Accepts ASCII digits with at most one decimal point and a digit on at least one
            // side: "12", "12." and ".5" pass, but "." and "" fail. Signs and exponents are
            // rejected.
            if (Regex.Match(str, @"^([0-9]+)$").Success) { isNum = true; }
            if (Regex.Match(str, @"^([0-9]+\.[0-9]*)$").Success) { isNum = true; }
            if (Regex.Match(str, @"^([0-9]*\.[0-9]+)$").Success) { isNum = true; }
            return isNum;
        }

        #endregion


        #region 文件操作
        /// <summary>
        /// 获取用户个人路径
        /// </summary>
        public static string MyDocumentsPath
        {
            get
            {
                // Creates the documents folder if it is missing. The trailing separator lets
                // callers append a folder name directly, as AppLog does with "FLLog".
                string path = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                if (!Directory.Exists(path))
                    Directory.CreateDirectory(path);


                return path + Path.DirectorySeparatorChar;//返回个人文件夹路径
            }
        }

        /// <summary>
        /// 增加一行日志
        /// </summary>
        /// <param name="line"></param>
        /// <returns></returns>
        public static void AppLog(string line)
        {
            try
            {
                // Writes one file per local day, so every call on the same day appends to the same
                // file.
                string dirPath = MyDocumentsPath + "FLLog";
                string fileName = "FL_" + DateTime.Now.ToString("yyyyMMdd") + ".log";
                string logFile = Path.Combine(dirPath, fileName);

                if (!Directory.Exists(dirPath))
                    Directory.CreateDirectory(dirPath);
                //当日日志
                StreamWriter sw = new StreamWriter(logFile, true, Encoding.Default);
                // Writes in the system's default ANSI code page, which GetAppLog also uses to read
                // the file back. The writer is closed in finally so the file is not left locked
                // when a write fails.
                try
                {
                    sw.WriteLine(line);
                    sw.Flush();
                }
                finally
                {
                    sw.Close();
                }
                //删除15天前日志
                DeleteLogFiles(dirPath, 15);

            }
            catch (Exception)
            {

            }
        }



        /// <summary>
        /// 获取当前日志
        /// </summary>
        /// <returns></returns>
        public static string GetAppLog()
        {
            try
            {
                // Returns only today's file, named exactly as AppLog names it. A day with no
                // entries gives an empty string.
                string dirPath = MyDocumentsPath + "FLLog";
                string fileName = "FL_" + DateTime.Now.ToString("yyyyMMdd") + ".log";

                string logFile = Path.Combine(dirPath, fileName);
                if (File.Exists(logFile))
                {
                    StreamReader sr = new StreamReader(logFile, Encoding.Default);
                    string str = sr.ReadToEnd();
                    sr.Close();
                    return str;
                }
                else
                {
                    return String.Empty;
                }

            }
            catch (Exception)
            {
                return String.Empty;
            }
        }

        /// <summary>
        /// 删除路径下特定日期之前的日志
        /// </summary>
        /// <param name="path"></param>
        /// <param name="hold">天数</param>
        private static void DeleteLogFiles(string path, int hold)
        {
            DateTime now;
            now = DateTime.Now;
            if (!Directory.Exists(path))
                Directory.CreateDirectory(path);


            // Creating the folder first means the directory always exists before it is listed.
            DirectoryInfo d = new DirectoryInfo(path);
            FileInfo[] fis = d.GetFiles(); //文件列表 

            //按照修改时间排序（旧的在前）
            CompareToFileInfo cp = new CompareToFileInfo(AscDsc.Asc, CompareType.Time);
            // The sort puts the oldest files first, so the loop can stop at the first file changed
            // within the last hold days; every file after it is newer. With hold 15, a file last
            // written 16 days ago expires one day ago and is deleted.
            Array.Sort(fis, cp);
            foreach (FileInfo fi in fis)
            {
                DateTime expired = fi.LastWriteTime.AddDays(hold);
                if (expired >= now) break;
                try
                {
                    // Only .log files are deleted. Older files of other types are skipped without
                    // ending the loop. IOException is ignored, but other exceptions reach AppLog's
                    // catch.
                    if (fi.Extension.ToUpper() == ".LOG")
                        fi.Delete();

                }
                catch (IOException)
                {
                }
            }
        }
        #endregion

        /// <summary>
        /// 获取唯一编码
        /// </summary>
        /// <returns></returns>
        public string GetGUID()
        {
            // Returns the standard 36-character hyphenated GUID text.
            return System.Guid.NewGuid().ToString();
        }


        /// <summary>
        /// 设置用来查询的控件为禁用状态
        /// </summary>
        /// <param name="crls"></param>
        public void SetControlReadOnly(Control.ControlCollection crls)
        {
            // Descends only one level, into GroupBoxes. Other containers such as Panels fall into
            // the final branch and are disabled, which also disables their children.
            foreach (Control crl in crls)
            {
                if (crl is TextBox)
                {

                    ((TextBox)crl).ReadOnly = true;
                    // Read-only text boxes get the control background and blue text. A lone "0" is
                    // cleared so zero amounts show as blank.
                    crl.BackColor = SystemColors.Control;
                    crl.ForeColor = Color.Blue;
                    if (crl.Text.Trim() == "0")
                        crl.Text = string.Empty;
                }
                else if (((crl is Label)) || ((crl is PictureBox)))
                {
                    continue;
                }
                else if ((crl is ComboBox))
                {
                    // Combo boxes stay enabled so their text can be read and scrolled. The Simple
                    // style and the key handlers block typing, and only the name part of "name :
                    // id" is shown.
                    crl.Enabled = true;
                    ((ComboBox)crl).DropDownStyle = ComboBoxStyle.Simple;
                    // Handlers are added on every call, so calling twice attaches them twice. Both
                    // only set Handled, so the effect is the same.
                    crl.KeyPress += new KeyPressEventHandler(cmb_KeyPress);
                    crl.KeyDown += new KeyEventHandler(cmb_KeyDown);
                    crl.BackColor = SystemColors.Control;
                    crl.ForeColor = Color.Blue;
                    if (crl.Text.IndexOf(":") > -1)
                    {
                        crl.Text = crl.Text.Split(':')[0].Trim();
                    }
                    if (crl.Name.StartsWith("cmbCount"))
                    {
                        // Combos whose names start with "cmbCount" get two leading spaces added to
                        // the displayed text.
                        crl.Text = "  " + crl.Text;
                    }

                }
                else if (crl is GroupBox)
                {
                    foreach (Control c in crl.Controls)
                    {
                        if (c is ComboBox)
                        {
                            // The same treatment as top-level combo boxes, applied to those
                            // directly inside a GroupBox.
                            c.Enabled = true;
                            ((ComboBox)c).DropDownStyle = ComboBoxStyle.Simple;
                            c.KeyPress += new KeyPressEventHandler(cmb_KeyPress);
                            c.KeyDown += new KeyEventHandler(cmb_KeyDown);
                            c.BackColor = SystemColors.Control;
                            if (c.Text.IndexOf(":") > -1)
                            {
                                c.Text = c.Text.Split(':')[0].Trim();
                            }
                            c.ForeColor = Color.Blue;
                            if (c.Name.StartsWith("cmbCount"))
                            {
                                c.Text = "  " + c.Text;
                            }
                        }
                        else if (c is TextBox)
                        {
                            ((TextBox)c).ReadOnly = true;
                            c.BackColor = SystemColors.Control;
                            c.ForeColor = Color.Blue;
                            if (c.Text.Trim() == "0")
                                c.Text = string.Empty;
                        }
                    }
                }
                else
                {
                    // Every other control type, including buttons and nested containers, is
                    // disabled and shown black on white.
                    crl.Enabled = false;
                    crl.ForeColor = Color.Black;
                    crl.BackColor = Color.White;
                }
            }
        }

        private void cmb_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Swallows every character key, so a read-only combo's text cannot be typed over.
            e.Handled = true;
        }

        private void cmb_KeyDown(object sender, KeyEventArgs e)
        {
            // Only the Left and Right arrows get through, so the caret can move. Delete, Up, Down
            // and the other keys are swallowed.
            if (e.KeyCode != Keys.Left && e.KeyCode != Keys.Right)
                e.Handled = true;
        }

        /// <summary>
        /// 将全角数字转化成半角数字
        /// </summary>
        /// <returns></returns>
        public string ChangeNumber(String str)
        {
            String minnumber = String.Empty;
            for (int i = 0; i < str.Length; i++)
            {
                String substr = str.Substring(i, 1);
                // Only the full-width digits, minus and period are mapped; every other character
                // is copied as it is: "１２．５" becomes "12.5".
                if (substr == "１") { substr = "1"; }
                if (substr == "２") { substr = "2"; }
                if (substr == "３") { substr = "3"; }
                if (substr == "４") { substr = "4"; }
                if (substr == "５") { substr = "5"; }
                if (substr == "６") { substr = "6"; }
                if (substr == "７") { substr = "7"; }
                if (substr == "８") { substr = "8"; }
                if (substr == "９") { substr = "9"; }
                if (substr == "０") { substr = "0"; }
                if (substr == "－") { substr = "-"; }
                if (substr == "．") { substr = "."; }

                minnumber = minnumber + substr;
            }
            return minnumber;
        }

        /// <summary>
        /// 将逗号转成用于SQL数据库IN的格式
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public string ChangeToSQLIN(String str)
        {
            String minnumber = String.Empty;
            // Each element is quoted after doubling its single quotes, and spaces are not trimmed:
            // "a, b'c" becomes "'a',' b''c'". An empty input gives "''".
            String[] strIDs = str.Split(',');
            for (int i = 0; i < strIDs.Length; i++)
            {
                if (minnumber != string.Empty) { minnumber += ","; }
                minnumber = minnumber + "'" + strIDs[i].Replace("'", "''") + "'";
            }
            return minnumber;
        }

        /// <summary>
        /// 修改图片的宽度 frompath 原图的地址 topath 缩略图的地址 mwidth 图片的指定宽度
        /// </summary>
        public void ChangeImage(string frompath, string topath, int mwidth, int mheight)
        {
            // Same resize with an empty watermark text, so the result is written straight to
            // topath.
            ChangeImage(frompath, topath, mwidth, mheight, "");
        }

        /// <summary>
        /// 修改图片的宽度 frompath 原图的地址 topath 缩略图的地址 mwidth 图片的指定宽度
        /// </summary>
        public void ChangeImage(string frompath, string topath, int mwidth, int mheight, string strText)
        {
            System.Drawing.Image img = null;
            try
            {
                // GDI+ 直接用路径读写文件，Windows 以外不认 '\'（MONO_IOMAP 只管托管的文件操作）
                frompath = frompath.Replace('\\', Path.DirectorySeparatorChar);
                topath = topath.Replace('\\', Path.DirectorySeparatorChar);
                // With watermark text, the resized image first goes to a temporary "_bak" path.
                // The watermarked copy is then saved to the real topath and the temporary file is
                // deleted.
                if (strText != string.Empty)
                {
                    topath += "_bak";
                }

                img = System.Drawing.Image.FromFile(frompath);
                // An image within both limits keeps its size. If it and the limits exceed 200x100,
                // it is redrawn and saved as JPEG. Otherwise the file is copied byte for byte in
                // its own format, and File.Copy throws if topath already exists.
                if (img.Height <= mheight && img.Width <= mwidth)//如果小于指定大小，直接图片复制后 
                {
                    if (img.Height > 100 && img.Width > 200 && mheight > 100 && mwidth > 200)
                    {
                        System.Drawing.Bitmap bmpResult = new System.Drawing.Bitmap(img.Width, img.Height);
                        System.Drawing.Graphics gh = System.Drawing.Graphics.FromImage(bmpResult);
                        gh.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                        gh.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                        gh.DrawImage(img, new Rectangle(0, 0, img.Width, img.Height));
                        bmpResult.Save(topath, System.Drawing.Imaging.ImageFormat.Jpeg);
                        img.Dispose();
                        bmpResult.Dispose();
                        gh.Dispose();
                    }
                    else
                    {
                        File.Copy(frompath, topath);
                    }
                }
                else if (img.Width > mwidth)
                {
                    // Scales to the width limit, keeping the aspect ratio with integer division:
                    // 1600x1200 into 800x600 gives 800x600.
                    int newWidth = mwidth;
                    int newHeight = img.Height * newWidth / img.Width;
                    System.Drawing.Bitmap bmpResult = new System.Drawing.Bitmap(newWidth, newHeight);
                    System.Drawing.Graphics gh = System.Drawing.Graphics.FromImage(bmpResult);
                    gh.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                    gh.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                    gh.DrawImage(img, new Rectangle(0, 0, newWidth, newHeight));
                    // If the height is still too large, the image is redrawn to fit the height:
                    // 1000x2000 into 800x600 first gives 800x1600, then 300x600.
                    if (bmpResult.Height > mheight)
                    {
                        newHeight = mheight;
                        newWidth = img.Width * newHeight / img.Height;
                        gh.Dispose();
                        bmpResult.Dispose();
                        bmpResult = new System.Drawing.Bitmap(newWidth, newHeight);
                        gh = System.Drawing.Graphics.FromImage(bmpResult);
                        gh.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                        gh.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                        gh.DrawImage(img, new Rectangle(0, 0, newWidth, newHeight));
                    }
                    bmpResult.Save(topath, System.Drawing.Imaging.ImageFormat.Jpeg);
                    img.Dispose();
                    bmpResult.Dispose();
                    gh.Dispose();
                }
                else
                {
                    // Reached only when the width fits and the height does not: 500x1000 into
                    // 800x600 gives 300x600.
                    int newHeight = mheight;
                    int newWidth = img.Width * newHeight / img.Height;
                    System.Drawing.Bitmap bmpResult = new System.Drawing.Bitmap(newWidth, newHeight);
                    System.Drawing.Graphics gh = System.Drawing.Graphics.FromImage(bmpResult);
                    gh.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                    gh.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                    gh.DrawImage(img, new Rectangle(0, 0, newWidth, newHeight));
                    bmpResult.Save(topath, System.Drawing.Imaging.ImageFormat.Jpeg);
                    img.Dispose();
                    bmpResult.Dispose();
                    gh.Dispose();
                }

                if (strText != string.Empty)//加水印
                {
                    string imgText = strText;
                    System.Drawing.Image image = System.Drawing.Image.FromFile(topath);
                    System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(image);
                    graphics.DrawImage(image, 0, 0, image.Width, image.Height);
                    System.Drawing.Font f = new System.Drawing.Font("宋体", 12);
                    System.Drawing.Brush b = new System.Drawing.SolidBrush(Color.DarkOrange);
                    // The text is drawn at (15,15) in 12-point dark orange.
                    graphics.DrawString(imgText, f, b, 15, 15);
                    f.Dispose();
                    b.Dispose();
                    graphics.Dispose();
                    // Removing "_bak" restores the requested path. This also removes any "_bak"
                    // occurring elsewhere in the path.
                    image.Save(topath.Replace("_bak", ""));
                    // Image.FromFile keeps the file open until the image is disposed, so Dispose
                    // must come before File.Delete or the delete fails.
                    image.Dispose();
                    File.Delete(topath);
                }
            }
            catch (System.Exception e)
            {
                // Errors are rethrown to the caller; the finally block still releases the source
                // image.
                throw e;
            }
            finally
            {
                //直接复制或出错时也释放原图
                if (img != null)
                    img.Dispose();
            }
        }
    }
}

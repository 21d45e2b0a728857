/*
 * Runs a trial and registration scheme keyed to the volume serial number of drive C. The serial is
 * used to encrypt the configured user name for the registration check. It is also used to encrypt
 * a start timestamp kept in a file under the system folder. MakeRegDateFile must run before
 * CheckRemainingTrialDays, which reads that file back and counts whole days since the stored
 * moment. ActivateSoftware writes the user and code into the executable's appSettings and reloads
 * that section so CheckRegKey sees them.
 */
using System;
using System.Management;
using System.Configuration;
using System.IO;
using Microsoft.VisualBasic;
using System.Text;

namespace CallaNo
{
    public static class Locker
    {
        static char[] delimeter = { ';' };
        /// <summary>
        /// Lock demo
        /// </summary>
        public static int DefDays = 10;

        public static string hiddenFilePath = Environment.GetFolderPath(Environment.SpecialFolder.System) + @"\msb.dbf";

        public enum RunTypes
        {
            Trial,
            Full,
            Expired,
            UnKnown
        }
        public static RunTypes Status;


        public static string GetHDDSerialNumber(string drive)
        {
            // An empty or null drive letter falls back to "C", and the letter gets a colon
            // appended to form the WMI device id, such as C:.
            if (drive == "" || drive == null)
            {
                drive = "C";
            }
            ManagementObject d = new ManagementObject(@"win32_logicaldisk.deviceid=""" + drive + @":""");
            d.Get();
            string x = d["VolumeSerialNumber"].ToString();
            return x;
        }

        public static bool CheckRegKey()
        {
            // Retrieve the user name and registration code from an appSettings section.
            string user = ConfigurationManager.AppSettings["User"];
            string regCode = ConfigurationManager.AppSettings["Reg"];
            // The code is accepted when it appears anywhere inside this encrypted result, since
            // Contains also matches part of it. A missing Reg key gives null, which passes the
            // empty check and makes Contains throw.
            string FinalCode = TripleDESEncrypt.Encrypt(user, GetHDDSerialNumber("C"), false);
            //the reg code is empty 
            if (regCode == "")
                return false;
            return (FinalCode.Contains(regCode));
        }

        public static void MakeRegDateFile()
        {
            // Stores the current local time as a tick count string, encrypted with the C: serial
            // as key.
            string NewData = System.DateTime.Now.Ticks.ToString();
            string EncryptedNewData = Encrytion.EncryptText(NewData, GetHDDSerialNumber("C"));
            WriteRegDateFile(EncryptedNewData);
        }

        public static int CheckRemainingTrialDays()
        {
            string HiddenFile = ReadRegDateFile();
            string RegDate = Encrytion.DecryptText(HiddenFile, GetHDDSerialNumber("C"));
            // The decrypted text is expected to be the tick string written by MakeRegDateFile.
            DateTime tempRegDate = new DateTime(Convert.ToInt64(RegDate));
            long RemainingDays;
            // Day-interval DateDiff counts calendar date boundaries. For example, a stored 23:00
            // and a current 01:00 two dates later gives 2. The week arguments do not affect day
            // intervals, and the result is days elapsed, not days left.
            RemainingDays = (long)DateAndTime.DateDiff(DateInterval.Day, tempRegDate.Date, DateTime.Now.Date, FirstDayOfWeek.Saturday, FirstWeekOfYear.FirstFullWeek);
            return Convert.ToInt32(RemainingDays);

        }
        public static bool ActivateSoftware(string email, string code)
        {
            Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            try
            {
                // Indexing a key that is absent returns null, so the assignment throws and the
                // catch returns false. Both keys must already exist in the config file.
                config.AppSettings.Settings["User"].Value = email;
                config.AppSettings.Settings["Reg"].Value = code;
                config.Save(ConfigurationSaveMode.Modified);

                // Without this refresh, ConfigurationManager.AppSettings keeps serving the cached
                // values.
                ConfigurationManager.RefreshSection("appSettings");

            }
            catch
            {
                return false;
            }
            return true;
        }
        public static bool RegDateFileExist()
        {
            FileInfo rafile = new FileInfo(hiddenFilePath);
            if (rafile.Exists == false) return false;
            return true;

        }

        static string ReadRegDateFile()
        {
            FileInfo rafile = new FileInfo(hiddenFilePath);
            if (rafile.Exists == false)
                return String.Empty;
            FileStream regfile = new FileStream(hiddenFilePath, FileMode.Open, FileAccess.Read);

            StringBuilder data = new StringBuilder();
            int b;
            // Reads one byte at a time up to the zero terminator, mapping each byte to a char to
            // match the ASCII bytes written on save.
            for (int i = 0; i < regfile.Length; i++)
            {
                b = regfile.ReadByte();
                if (b == 0)
                {
                    break;
                }
                data.Append(Convert.ToChar(b));
            }
            regfile.Close();

            return data.ToString();

        }

        /// <summary>
        /// Write the Data in the RegDateFile
        /// </summary>
        /// <param name="Data"></param>

        static void WriteRegDateFile(string Data)
        {
            // OpenOrCreate does not truncate, so a shorter write leaves old bytes behind. The
            // trailing zero byte marks where the reader stops.
            FileStream raFile = new FileStream(hiddenFilePath, FileMode.OpenOrCreate, FileAccess.Write);
            Byte[] tempData = Encoding.ASCII.GetBytes(Data);
            raFile.Write(tempData, 0, tempData.Length);
            raFile.WriteByte(0);
            raFile.Close();
        }
    }
}

/*
 * Stores and reads database logon details in an XML settings file. Each LogonInfoModel field is
 * encrypted with CryptographyUtility under a fixed key and kept as a NAME/VALUE row in the
 * AppLogonSetting table of a DataSet named AppSettings. The public GetLogonInfo and SaveLogonInfo
 * overloads first set mAppSettingFile, which the private versions then read from or write to.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Data;
using LANDANEX.FM.MODEL;
using Raltetec.Tools.UtilityLib.Security.Cryptography;

namespace LANDANEX
{
    public class SecurityLicense
    {
        private String mAppSettingFile;
        /// <summary>
        /// Created once in the constructor and reused by every read and save on this instance.
        /// </summary>
        private DataSet mAppSettingDataSet;
        /// <summary>
        /// Key used by every EncryptText and DecryptText call here; values saved under a different
        /// key will not decrypt back to their original text.
        /// </summary>
        private String mEncryptPwd = "ENCRYPTION_PASSWORD_PLACEHOLDER";
        private string mAppLogonSettingName = "AppLogonSetting";
        private string mAppSettingsName = "AppSettings";

        public SecurityLicense()
        {
            mAppSettingDataSet = new DataSet(mAppSettingsName);
        }

        public LogonInfoModel GetLogonInfo(string settingfile)
        {
            mAppSettingFile = settingfile;
           return  GetLogonInfo();
        }
        public void SaveLogonInfo(LogonInfoModel u, string settingfile)
        {
            mAppSettingFile = settingfile;
            SaveLogonInfo(u);
        }
        /// <summary>
        /// Builds startName_host_sid_user.endName. For example ("key", host "db1", sid "s1", user
        /// "fm", "lic") gives "key_db1_s1_fm.lic". Returns an empty string when u is null.
        /// </summary>
        public String GetDefaultSaveFileName(LogonInfoModel u, String startName, String endName)
        {
            if (u == null)
            {
                return "";
            }
            String s = String.Format("{0}_{1}_{2}_{3}.{4}", startName, u.LogoHost, u.LogoSid, u.LogoUser, endName);
            return s;
        }
        /// <summary>
        /// Searches only the process's current directory, not subfolders, so the result depends on
        /// the working directory at the time of the call.
        /// </summary>
        public String[] GetKeyFileList(String searchPattern)
        {
            return Directory.GetFiles(Environment.CurrentDirectory, searchPattern, SearchOption.TopDirectoryOnly);
        }

        /// <summary>
        /// Returns null when the file does not exist. A setting missing from the file is read as an
        /// empty string and still passed to DecryptText.
        /// </summary>
        private LogonInfoModel GetLogonInfo()
        {
            if (File.Exists(mAppSettingFile) == false)
            {
                return null;
            }
            mAppSettingDataSet.ReadXml(mAppSettingFile);
            LogonInfoModel u = new LogonInfoModel();
            u.LogoHost = CryptographyUtility.DecryptText(GetAppSetingByName("MB_IP"), mEncryptPwd);
            u.LogoPort = CryptographyUtility.DecryptText(GetAppSetingByName("MB_PORT"), mEncryptPwd);
            u.LogoSid = CryptographyUtility.DecryptText(GetAppSetingByName("MB_SID"), mEncryptPwd);
            u.LogoUser = CryptographyUtility.DecryptText(GetAppSetingByName("MB_DBUSER"), mEncryptPwd);
            u.LogoPwd = CryptographyUtility.DecryptText(GetAppSetingByName("MB_DBPWD"), mEncryptPwd);
            return u;
        }

        /// <summary>
        /// Each encrypted field is written into the DataSet first. Then the whole DataSet,
        /// including any other tables read from the file, is written to mAppSettingFile.
        /// </summary>
        private void SaveLogonInfo(LogonInfoModel u)
        {
            try
            {
                SaveAppSetting("MB_IP", CryptographyUtility.EncryptText(u.LogoHost, mEncryptPwd));
                SaveAppSetting("MB_PORT", CryptographyUtility.EncryptText(u.LogoPort, mEncryptPwd));
                SaveAppSetting("MB_SID", CryptographyUtility.EncryptText(u.LogoSid, mEncryptPwd));
                SaveAppSetting("MB_DBUSER", CryptographyUtility.EncryptText(u.LogoUser, mEncryptPwd));
                SaveAppSetting("MB_DBPWD", CryptographyUtility.EncryptText(u.LogoPwd, mEncryptPwd));

                mAppSettingDataSet.WriteXml(mAppSettingFile);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

      

        private Boolean ExistAppSetting(String name)
        {
            DataSet ds = mAppSettingDataSet;
            if (ds == null || ds.Tables.Contains(mAppLogonSettingName) == false)
            {
                return false;
            }
            DataRow[] arows = ds.Tables[mAppLogonSettingName].Select("NAME='" + name + "'");
            if (arows.Length == 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns VALUE from the first row whose NAME matches, or an empty string when the table
        /// or the row is missing.
        /// </summary>
        private String GetAppSetingByName(String name)
        {
            DataSet ds = mAppSettingDataSet;
            if (!ds.Tables.Contains(mAppLogonSettingName))
            {
                return "";
            }
            DataRow[] arows = ds.Tables[mAppLogonSettingName].Select("NAME='" + name + "'");
            if (arows.Length == 0)
            {
                return "";
            }
            return arows[0]["VALUE"].ToString();
        }

        /// <summary>
        /// Creates the AppLogonSetting table with string NAME and VALUE columns on first use. It
        /// then updates the first row with that name or appends a new row. Changes stay in memory
        /// until SaveLogonInfo calls WriteXml.
        /// </summary>
        private void SaveAppSetting(String name, String paraValue)
        {
            DataSet ds = mAppSettingDataSet;
            if (!ds.Tables.Contains(mAppLogonSettingName))
            {
                DataTable tableSetting = new DataTable(mAppLogonSettingName);
                tableSetting.Columns.Add("NAME", Type.GetType("System.String"));
                tableSetting.Columns.Add("VALUE", Type.GetType("System.String"));
                ds.Tables.Add(tableSetting);
            }

            DataRow row = null;

            DataRow[] arows = ds.Tables[mAppLogonSettingName].Select("NAME='" + name + "'");
            if (arows.Length == 0)
            {
                row = ds.Tables[mAppLogonSettingName].NewRow();
                ds.Tables[mAppLogonSettingName].Rows.Add(row);
            }
            else
            {
                row = arows[0];
            }
            row["NAME"] = name;
            row["VALUE"] = paraValue;

            
        }
}
}

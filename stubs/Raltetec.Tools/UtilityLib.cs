// Stand-in for the Raltetec tools library: only the members this program calls.
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Linq;
using ICSharpCode.SharpZipLib.Zip;

namespace Raltetec.Tools.UtilityLib.ApplicationContext
{
    /// <summary>NAME/VALUE settings kept in AppSetting.xml beside the program.</summary>
    public static class AppSetting
    {
        private static readonly string FileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AppSetting.xml");

        /// <summary>The stored value, or "" when the name has none.</summary>
        public static string GetAppSetingByName(string name)
        {
            XElement setting = Find(Load(), name);
            return setting == null ? "" : (string)setting.Element("VALUE") ?? "";
        }

        public static void SaveAppSetting(string name, string value)
        {
            XDocument doc = Load();
            XElement setting = Find(doc, name);
            if (setting == null)
            {
                setting = new XElement("AppSetting", new XElement("NAME", name));
                doc.Root.Add(setting);
            }
            setting.SetElementValue("VALUE", value ?? "");
            doc.Save(FileName);
        }

        private static XDocument Load()
        {
            return File.Exists(FileName) ? XDocument.Load(FileName) : new XDocument(new XElement("AppSettings"));
        }

        private static XElement Find(XDocument doc, string name)
        {
            return doc.Root.Elements("AppSetting").FirstOrDefault(e => (string)e.Element("NAME") == name);
        }
    }

    public static class AppParameters
    {
        /// <summary>Owner prefix put before table names in SQL ("" = none).</summary>
        public static string Schema { get; set; } = "";
    }
}

namespace Raltetec.Tools.UtilityLib.DatabaseUtility
{
    /// <summary>Kind of account set an element belongs to (other stored values are per-account kinds).</summary>
    public enum AcctType
    {
        GLOBALACCT = 0
    }
}

namespace Raltetec.Tools.UtilityLib.Security.Cryptography
{
    /// <summary>AES with a key derived from the password; the text is Base64 of salt, IV and cipher.</summary>
    public static class CryptographyUtility
    {
        private const int SaltSize = 16;
        private const int Iterations = 10000;

        public static string EncryptText(string text, string password)
        {
            byte[] salt = new byte[SaltSize];
            using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
            {
                rng.GetBytes(salt);
            }
            using (Aes aes = CreateAes(password, salt))
            using (MemoryStream ms = new MemoryStream())
            {
                aes.GenerateIV();
                ms.Write(salt, 0, SaltSize);
                ms.Write(aes.IV, 0, aes.IV.Length);
                using (CryptoStream cs = new CryptoStream(ms, aes.CreateEncryptor(), CryptoStreamMode.Write))
                {
                    byte[] plain = Encoding.UTF8.GetBytes(text ?? "");
                    cs.Write(plain, 0, plain.Length);
                }
                return Convert.ToBase64String(ms.ToArray());
            }
        }

        /// <summary>Reverses <see cref="EncryptText"/>; an empty text stays empty.</summary>
        public static string DecryptText(string text, string password)
        {
            if (string.IsNullOrEmpty(text))
            {
                return "";
            }
            byte[] data = Convert.FromBase64String(text);
            byte[] salt = new byte[SaltSize];
            Array.Copy(data, salt, SaltSize);
            using (Aes aes = CreateAes(password, salt))
            {
                byte[] iv = new byte[aes.BlockSize / 8];
                Array.Copy(data, SaltSize, iv, 0, iv.Length);
                aes.IV = iv;
                int start = SaltSize + iv.Length;
                using (ICryptoTransform decryptor = aes.CreateDecryptor())
                {
                    byte[] plain = decryptor.TransformFinalBlock(data, start, data.Length - start);
                    return Encoding.UTF8.GetString(plain);
                }
            }
        }

        private static Aes CreateAes(string password, byte[] salt)
        {
            Aes aes = Aes.Create();
            using (Rfc2898DeriveBytes kdf = new Rfc2898DeriveBytes(password ?? "", salt, Iterations))
            {
                aes.Key = kdf.GetBytes(32);
            }
            return aes;
        }
    }
}

namespace Raltetec.AppUtilities.IO
{
    public static class ZipfileMan
    {
        /// <summary>
        /// Extracts one entry (its path in the archive, with \ or /) into targetFolder under the
        /// entry's own file name; the password opens encrypted archives.
        /// </summary>
        public static void ExtractZip(string zipFileName, string targetFolder, string entryName, string password)
        {
            using (ZipFile zip = new ZipFile(zipFileName))
            {
                zip.Password = password;
                ZipEntry entry = zip.GetEntry(entryName.Replace('\\', '/')) ?? zip.GetEntry(entryName);
                if (entry == null)
                {
                    throw new FileNotFoundException("The archive has no entry " + entryName + ".", entryName);
                }
                string name = entry.Name.Replace('\\', '/');
                Directory.CreateDirectory(targetFolder);
                using (Stream input = zip.GetInputStream(entry))
                using (Stream output = File.Create(Path.Combine(targetFolder, name.Substring(name.LastIndexOf('/') + 1))))
                {
                    input.CopyTo(output);
                }
            }
        }
    }
}

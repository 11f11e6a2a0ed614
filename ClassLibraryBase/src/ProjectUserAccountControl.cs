using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace ClassLibraryBase
{
    /// <summary>
    /// One user account of the program. The accounts are kept in one file in the project's user
    /// INI folder, a line per account: the user name, a tab, and a SHA-256 digest of the Seed, the
    /// user name and the password (the password itself is never written).
    /// Setting UserName loads that account's stored digest; setting Password stores the digest of
    /// the new password for UserName at once (creating the account when it is new).
    /// </summary>
    public class ProjectUserAccountControl
    {
        private const string AccountFileName = "UserAccount.txt";

        private readonly string seed;
        private string userName = string.Empty;
        private string password = string.Empty;

        public ProjectUserAccountControl(string Seed)
        {
            seed = Seed ?? string.Empty;
        }

        public string UserName
        {
            get
            {
                return userName;
            }
            set
            {
                userName = value ?? string.Empty;
                string stored;
                password = ReadAccounts().TryGetValue(userName, out stored) ? stored : string.Empty;
            }
        }

        /// <summary>
        /// get: the stored digest of the account's password (empty when the account has none);
        /// set: saves the new password's digest for UserName.
        /// </summary>
        public string Password
        {
            get
            {
                return password;
            }
            set
            {
                password = Digest(value ?? string.Empty);

                Dictionary<string, string> accounts = ReadAccounts();
                accounts[userName] = password;
                WriteAccounts(accounts);
            }
        }

        /// <summary>
        /// True when UserName has a stored account whose password is TypedPassword.
        /// </summary>
        internal bool CheckPassword(string TypedPassword)
        {
            return ReadAccounts().ContainsKey(userName) && password == Digest(TypedPassword ?? string.Empty);
        }

        internal static List<string> GetUserNames()
        {
            return new List<string>(ReadAccounts().Keys);
        }

        private string Digest(string Text)
        {
            using (SHA256 sha = SHA256.Create())
            {
                byte[] hash = sha.ComputeHash(Encoding.UTF8.GetBytes(seed + "\n" + userName + "\n" + Text));
                StringBuilder sb = new StringBuilder();
                foreach (byte b in hash)
                {
                    sb.Append(b.ToString("x2"));
                }
                return sb.ToString();
            }
        }

        private static string AccountFile
        {
            get
            {
                return Path.Combine(DirectoryFunc.GetProjectUserIniFolder("System", true), AccountFileName);
            }
        }

        private static Dictionary<string, string> ReadAccounts()
        {
            Dictionary<string, string> accounts = new Dictionary<string, string>();
            string file = AccountFile;
            if (File.Exists(file))
            {
                foreach (string line in File.ReadAllLines(file, Encoding.UTF8))
                {
                    int tab = line.LastIndexOf('\t');
                    if (tab >= 0)
                    {
                        accounts[line.Substring(0, tab)] = line.Substring(tab + 1);
                    }
                }
            }
            return accounts;
        }

        private static void WriteAccounts(Dictionary<string, string> accounts)
        {
            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, string> account in accounts)
            {
                lines.Add(account.Key + "\t" + account.Value);
            }
            File.WriteAllLines(AccountFile, lines.ToArray(), Encoding.UTF8);
        }
    }
}

// Stand-in for LogicNP.CryptoLicensing, which is not served here. It ALWAYS refuses: no licence is
// ever stored or loaded, the evaluation is over, the status is never LS_OK and every licence code
// is refused. Nothing (setting, flag, date, environment or test switch) makes it pass. The machine
// code is a hash of this machine's name and user name.
using System;
using System.Security.Cryptography;
using System.Text;

namespace LogicNP.CryptoLicensing
{
    public enum LicenseStorageMode
    {
        ToRegistry,
        ToFile
    }

    public enum LicenseStatus
    {
        LS_OK,
        LS_RegistryCorrupted,
        LS_LicenseErrorOrNotFound,
        LS_KeyCorrupted,
        LS_EvaluationExpired
    }

    public class CryptoLicense : IDisposable
    {
        public string ValidationKey { get; set; }
        public LicenseStorageMode StorageMode { get; set; }
        public LicenseStatus Status => LicenseStatus.LS_EvaluationExpired;
        // The machine code held in a stored licence; there is none.
        public string MachineCodeAsString => "";
        public bool HasMaxUsageDays => true;
        public int RemainingUsageDays => 0;
        public bool DetectDateRollback => false;
        public DateTime DateExpires => DateTime.MinValue;

        public bool Load()
        {
            return false;
        }

        public void Remove()
        {
        }

        public void Dispose()
        {
        }

        public bool Activate(string code)
        {
            return false;
        }

        public bool ShowEvaluationInfoDialog(string productName, string purchaseUrl)
        {
            return false;
        }

        public bool IsEvaluationLicense()
        {
            return true;
        }

        public string GetUserDataFieldValue(string field, string defaultValue)
        {
            return defaultValue;
        }

        public string GetLocalMachineCodeAsString()
        {
            using (SHA256 sha = SHA256.Create())
            {
                byte[] hash = sha.ComputeHash(Encoding.UTF8.GetBytes(Environment.MachineName + "\\" + Environment.UserName));
                string hex = BitConverter.ToString(hash, 0, 10).Replace("-", "");
                return string.Join("-", hex.Substring(0, 5), hex.Substring(5, 5), hex.Substring(10, 5), hex.Substring(15, 5));
            }
        }
    }
}

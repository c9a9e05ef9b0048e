// Stand-in for the QLM licensing library, which is not served. Its licence server always refuses:
// activation fails with the server's error, validation returns an error, and no key or cookie is
// ever stored, so nothing read back passes the licence check.
using System;
using System.Collections.Generic;

namespace QlmLicenseLib
{
    public interface ILicenseInfo
    {
        string ComputerKey { get; }
    }

    public class LicenseInfo : ILicenseInfo
    {
        public string ComputerKey { get; internal set; }
    }

    public class QlmLicense
    {
        public const string RefusedMessage = "The licence server refused the activation key.";

        public string DefaultWebServiceUrl { get; set; }

        public void ActivateLicense(string url, string activationKey, string computerId, string machineName, string version, string userData, out string response)
        {
            response = "<error>" + RefusedMessage + "</error>";
        }

        /// <summary>Reads a server response; an error response fills err and returns false.</summary>
        public bool ParseResults(string response, ref ILicenseInfo info, ref string err)
        {
            const string open = "<error>", close = "</error>";
            int at = response?.IndexOf(open) ?? -1;
            if (at < 0)
            {
                err = "The licence server gave no answer.";
                return false;
            }
            int end = response.IndexOf(close, at);
            err = response.Substring(at + open.Length, (end < 0 ? response.Length : end) - at - open.Length);
            return false;
        }

        public string ValidateLicenseEx(string computerKey, string computerId)
        {
            return string.IsNullOrEmpty(computerKey) ? "No licence key is stored on this computer." : RefusedMessage;
        }

        public bool IsFeatureEnabledEx(int featureSet, int featureId) => false;

        public string GetProductProperties(string url, string activationKey, ref string err)
        {
            err = RefusedMessage;
            return string.Empty;
        }

        public void StoreKeys(string activationKey, string computerKey) { }

        public void StoreCookie(string value, string name, int index, ref bool rightsExpired, ref bool keyExpired, ref string err) { }

        public bool ReadKeys(ref string activationKey, ref string computerKey) => false;

        public bool ReadCookie(string name, int index, ref string value) => false;

        public void DeleteAllKeys() { }

        public void DeleteCookie(string name) { }
    }

    public class QlmHardware
    {
        public string GetFirstVolumeSerialNumber() => string.Empty;

        public string GetMachineName() => Environment.MachineName;
    }

    public class QlmProductProperty
    {
        public string Name { get; set; }
        public object PropValue { get; set; }
        public object DefaultValue { get; set; }
    }

    public class QlmProductProperties
    {
        public List<QlmProductProperty> Properties { get; } = new List<QlmProductProperty>();

        /// <summary>No signed answer ever comes from the refusing server.</summary>
        public bool ValidateSignature(string signed, string publicKey, out string err)
        {
            err = QlmLicense.RefusedMessage;
            return false;
        }

        public void Deserialize(string text) { }
    }
}

using QlmLicenseLib;
using Common;
using System;
using System.Linq;

namespace Licensing
{
    public class LicensingModel
    {
        // === Introduction ===
        //
        // The licensing logic shared by the calling applications has been moved
        // into this class to wrap everything in one place.
        //
        // An activation key is activated remotely and returns a "computer key".
        // Both keys are stored locally (registry and cookies), and the computer
        // key is used for later validations.  Feature flags, the checkout duration
        // and the expiry date are kept as cookies so that they may be read offline.


        /// <summary>
        /// Check to see if there's already an activation key or a computer licence.
        /// If so do nothing.
        /// </summary>
        public bool WasActivated(QlmLicense license)
        {
            return ReadActivationKey(license) != null;
        }

        public string GetComputerId()
        {
            QlmHardware hw = new QlmHardware();
            var uid = hw.GetFirstVolumeSerialNumber();
            // The result must be built the same way at activation and at every later check.
            // Example: machine "PC01" with volume serial "ABCD" gives "PC01::ABCD", and with no
            // serial it gives just "PC01".
            return hw.GetMachineName() + (string.IsNullOrEmpty(uid) ? "" : "::" + uid);
        }

        /// <summary>
        /// Activates the license remotely.
        /// The activation key and the returned "computer license" are then stored
        /// locally, and the computer license is used for validations from now on.
        /// </summary>
        /// <param name="license">The QLM license object</param>
        /// <param name="computerId">Identifier of this computer</param>
        /// <param name="activationKey">Activation key provided to the user</param>
        /// <returns>Success flag and error message (null on success)</returns>
        public (bool, string) Activate(QlmLicense license, string computerId, string activationKey)
        {
            // Remove dash characters if any
            string serial = activationKey.Replace("-", "");
            string sRet;
            
            // Get the QLM server
            string qlmSvrUrl = String.IsNullOrEmpty(license.DefaultWebServiceUrl) ? 
                "https://qlm.example/vendor/qlmlicenseserver/qlmservice.asmx" : 
                license.DefaultWebServiceUrl;

            // Call remote api
            license.ActivateLicense(
                qlmSvrUrl,
                serial,
                computerId,
                Environment.MachineName, 
                "5.0.00", 
                string.Empty, 
                out sRet);

            // Parse results
            ILicenseInfo i = new LicenseInfo();
            string err = string.Empty;
            // On a parse failure nothing is stored locally and the parser's error text is
            // returned.
            if (!license.ParseResults(sRet, ref i, ref err))
            {
                // Error occurred
                return (false, err);
            }
            else
            {
                // Store data
                String computerKey = i.ComputerKey;

                // Keys are stored before features are refreshed, so they stay stored even when
                // RefreshFeatures fails and Activate returns false.
                StoreKeys(license, serial, computerKey);

                // Succeeds only when RefreshFeatures returns null, in which case the error message
                // is null too.
                var sErr = RefreshFeatures(license, computerId, computerKey);
                return (sErr == null, sErr);
            }
        }

        /// <summary>
        /// Remove all licensing data
        /// Used in detailed debugging
        /// </summary>
        public bool ClearLocal(QlmLicense license)
        {
            // Delete key
            license.DeleteAllKeys();  

            // Delete cookies
            license.DeleteCookie("IS_LIBRARY_MODEL");
            license.DeleteCookie("EXPIRY_DATE");
            license.DeleteCookie("DURATION_DAYS");
            license.DeleteCookie("ACTIVATION_KEY");
            license.DeleteCookie("HAS_GROWTH_MODULE");
            license.DeleteCookie("FIELD_ENTRY_ONLY");
            license.DeleteCookie("COMPUTER_KEY");

            // Always returns true; the delete calls report no failure here.
            return true;
        }

        /// <summary>
        /// Store activation keys so that the product may validate at a later date.
        /// </summary>  
        public void StoreKeys(QlmLicense license, string activationkey, string computerKey)
        {
            // Store keys
            license.StoreKeys(activationkey, computerKey);

            // Set up variables
            Boolean valrights_expired = false;
            Boolean key_expired = false;
            string errname = string.Empty;

            // Store cookies
            license.StoreCookie(activationkey, LicensingConstants.ACTIVATION_KEY_COOKIE_NAME, LicensingConstants.ACTIVATION_KEY_COOKIE_INDEX, ref valrights_expired, ref key_expired, ref errname);
            license.StoreCookie(computerKey, LicensingConstants.COMPUTER_KEY_COOKIE_NAME, LicensingConstants.COMPUTER_KEY_COOKIE_INDEX, ref valrights_expired, ref key_expired, ref errname);
        }

        /// <summary>
        /// Will store cookies on the local machine for speed of access so customers can use offline
        /// </summary>
        /// <returns>error message on fail or null on success</returns>
        public string RefreshFeatures(QlmLicense license, string computerId, string computerKey)
        {
            // Test to see if our copy of the computer license is actually valid (format checking only)
            Boolean valrights_expired = false;
            Boolean key_expired = false;
            string err = string.Empty;

            // An empty result means the license is valid. A result containing the evaluation text
            // is accepted as well, so evaluation licenses still get their feature cookies.
            err = license.ValidateLicenseEx(computerKey, computerId);
            if (!string.IsNullOrEmpty(err) && !err.Contains(LicensingConstants.QLM_EVAL_MESSAGE))
            {
                return err;
            }

            // Validate license rights
            Boolean isLibraryLicense = license.IsFeatureEnabledEx(LicensingConstants.EXTENDED_FEATURES_FEATURE_SET, LicensingConstants.LIBRARY_LICENSE_FEATURE_ID);
            Boolean hasGrowthModule = license.IsFeatureEnabledEx(LicensingConstants.EXTENDED_FEATURES_FEATURE_SET, LicensingConstants.GROWTH_MODULE_FEATURE_ID);
            Boolean isFieldEntryOnly = license.IsFeatureEnabledEx(LicensingConstants.EXTENDED_FEATURES_FEATURE_SET, LicensingConstants.FIELD_ENTRY_ONLY_FEATURE_ID);


            // Store cookies
            license.StoreCookie((isLibraryLicense ? "1" : "0"), LicensingConstants.IS_LIBRARY_MODEL_COOKIE_NAME, LicensingConstants.IS_LIBRARY_MODEL_COOKIE_INDEX, ref valrights_expired, ref key_expired, ref err);
            // checkFeature treats only "1" as enabled, so these values must stay "1" and "0".
            license.StoreCookie(hasGrowthModule ? "1" : "0", LicensingConstants.HAS_GROWTH_MODULE_COOKIE_NAME, LicensingConstants.HAS_GROWTH_MODULE_COOKIE_INDEX, ref valrights_expired, ref key_expired, ref err);
            license.StoreCookie(isFieldEntryOnly ? "1" : "0", LicensingConstants.FIELD_ENTRY_ONLY_COOKIE_NAME, LicensingConstants.FIELD_ENTRY_ONLY_COOKIE_INDEX, ref valrights_expired, ref key_expired, ref err);

            // The duration cookie is written only for library licenses. Otherwise any earlier
            // DURATION_DAYS cookie is left as it was.
            if (isLibraryLicense)
            {
                int? duration = getDuration(license, computerKey);
                var durationInt = duration ?? LicensingConstants.DEFAULT_CHECKOUT_DURATION;

                license.StoreCookie(durationInt.ToString(), LicensingConstants.DURATION_COOKIE_NAME, LicensingConstants.DURATION_COOKIE_INDEX, ref valrights_expired, ref key_expired, ref err);
            }

            // Errors that StoreCookie writes into err are dropped. Null here means only that
            // validation passed.
            return null;
        }

        /// <summary>
        /// Reads the activation key.
        /// If not found in the locally stored keys it will use the cookie (local
        /// user copy).
        /// </summary>
        /// <returns>The activation key.</returns>
        public string ReadActivationKey(QlmLicense license)
        {
            return readKey(license, WhichKey.activation, LicensingConstants.ACTIVATION_KEY_COOKIE_NAME, LicensingConstants.ACTIVATION_KEY_COOKIE_INDEX);
        }

        /// <summary>
        /// Reads the computer key.
        /// </summary>
        public string ReadComputerKey(QlmLicense license)
        {
            return readKey(license, WhichKey.computer, LicensingConstants.COMPUTER_KEY_COOKIE_NAME, LicensingConstants.COMPUTER_KEY_COOKIE_INDEX);
        }

        /// <summary>
        /// Generic private function providing support for both activation keys
        /// and computer keys
        /// </summary>
        /// <returns>The key.</returns>
        /// <param name="which">Which key to retreive (activation key / computer key</param>
        /// <param name="cookiename">Name of the cookie</param>
        /// <param name="cookieindex">Index of the cookie</param>
        string readKey(QlmLicense license, WhichKey which, string cookiename, int cookieindex)
        {
            // Read the activation key - Attempt to read local registry copy
            // as this is likely higher quality than the cookie
            string activationkey = string.Empty;
            string computerkey = string.Empty;
            // The registry copy is preferred. A failed or empty registry read falls back to the
            // cookie.
            bool read_worked = license.ReadKeys(ref activationkey, ref computerkey);
            string key = read_worked ? (which == WhichKey.activation ? activationkey : computerkey) : null;
            if (!string.IsNullOrEmpty(key)) return key;  

            try
            {
                string val = string.Empty;
                bool readOutRet = license.ReadCookie(cookiename, cookieindex, ref val);
                // A successful cookie read is returned even when its value is empty, which
                // WasActivated then counts as activated.
                return readOutRet ? val : null;
            }
            catch 
            {
                return null;
            }
        }

        /// <summary>
        /// Checks whether the product is a library variant, falling back to
        /// the cookie which keeps a local copy if the license cannot be validated.
        /// </summary>
        public bool? IsLibraryLicense(QlmLicense license)
        {
            return checkFeature(license, LicensingConstants.EXTENDED_FEATURES_FEATURE_SET, LicensingConstants.LIBRARY_LICENSE_FEATURE_ID, LicensingConstants.IS_LIBRARY_MODEL_COOKIE_NAME, LicensingConstants.IS_LIBRARY_MODEL_COOKIE_INDEX);
        }

        /// <summary>
        /// Checks whether the growth module is enabled.
        /// </summary>
        public bool? HasGrowthModule(QlmLicense license)
        {
            return checkFeature(license, LicensingConstants.EXTENDED_FEATURES_FEATURE_SET, LicensingConstants.GROWTH_MODULE_FEATURE_ID, LicensingConstants.HAS_GROWTH_MODULE_COOKIE_NAME, LicensingConstants.HAS_GROWTH_MODULE_COOKIE_INDEX);
        }

        public bool? IsFieldEntryOnly(QlmLicense license)
        {
            return checkFeature(license, LicensingConstants.EXTENDED_FEATURES_FEATURE_SET, LicensingConstants.FIELD_ENTRY_ONLY_FEATURE_ID, LicensingConstants.FIELD_ENTRY_ONLY_COOKIE_NAME, LicensingConstants.FIELD_ENTRY_ONLY_COOKIE_INDEX);
        }

        bool? checkFeature(QlmLicense license, int featureset, int featureid, string cookiename, int cookieindex)
        {
            string errmsg = string.Empty;

            // The license is validated again on every call. If validation gives any error,
            // including the evaluation text that RefreshFeatures accepts, the cached cookie is
            // used instead.
            string sComputerId = GetComputerId();

            string computerid = ReadComputerKey(license);

            // Check license
            errmsg = license.ValidateLicenseEx(computerid, sComputerId);
            if (string.IsNullOrEmpty(errmsg))
            {
                // Check quick
                return license.IsFeatureEnabledEx(featureset, featureid);
            }

            try
            {
                string value = string.Empty;
                bool cookieReadOK = license.ReadCookie(cookiename, cookieindex, ref value);
                // The caller can get three results: true or false from the license or the cookie,
                // and null when neither can be read.
                if (cookieReadOK) 
                    return value == "1";
            }
            catch { }

            return null;
        }

        enum WhichKey
        {
            activation,
            computer
        }

        /// <summary>
        /// Will return the checkout duration - Must only be called on a library model!
        /// It reads the value from the local cookie.
        /// </summary>
        /// <returns>The checkout duration.</returns>
        public int? ReadDurationProductProperty(QlmLicense license)
        {
            string val = string.Empty;
            bool success = license.ReadCookie(LicensingConstants.DURATION_COOKIE_NAME, LicensingConstants.DURATION_COOKIE_INDEX, ref val);
            if (!success)
            {
                return null;
            }
            try
            {
                // A missing or non-numeric cookie value gives null rather than an exception.
                return int.Parse(val);
            }
            catch
            {
                return null;
            }
        }

        public int? ReadDaysLeft(QlmLicense license)
        {
            string val = string.Empty;
            bool success = license.ReadCookie(LicensingConstants.EXPIRY_COOKIE_NAME, LicensingConstants.EXPIRY_COOKIE_INDEX, ref val);
            
            if (!success)
            {
                return null; 
            }
            try
            {
                DateTime expiry = DateTime.Parse(val);
                // Counts whole days from today. An expiry of tomorrow gives 1, today gives 0, and
                // a past date gives a negative number.
                int timeleft = (expiry - DateTime.Today).Days;

                return timeleft;
            }
            catch
            {
                return null;
            }
        }

        public void WriteExpiry(QlmLicense license, DateTime expiry)
        {
            // Variables
            Boolean valrights_expired = false;
            Boolean key_expired = false;
            string errname = string.Empty;

            // ToShortDateString drops the time and follows the current culture. ReadDaysLeft
            // parses the value with the same culture, so a culture change between write and read
            // can make it fail to parse or read a different date.
            license.StoreCookie(expiry.ToShortDateString(), LicensingConstants.EXPIRY_COOKIE_NAME, LicensingConstants.EXPIRY_COOKIE_INDEX, ref valrights_expired, ref key_expired, ref errname);
        }

        int? getDuration(QlmLicense license, string activationKey)
        {
            var errormessage = string.Empty;

            string sResult = license.GetProductProperties(
                license.DefaultWebServiceUrl,
                activationKey,
                ref errormessage);

            QlmProductProperties props = new QlmProductProperties();
            // Properties are used only if they are signed by the embedded public key. An unsigned
            // or altered response gives null, and the caller then uses the default duration.
            if (!props.ValidateSignature(sResult, LicensingConstants._qlmPublicKey, out string _))
            {
                return null;
            }
            props.Deserialize(sResult);
            // Only the first property with this name is used.
            var propResult = props.Properties.FirstOrDefault(x => x.Name == LicensingConstants.DURATION_REMOTE_PROPERTY_NAME);
            if (propResult == null)
            {
                return null;
            }
            try
            {
                // PropValue is preferred and DefaultValue is used when it is null. For example
                // "21" converts to 21, while a non-numeric value throws and gives null.
                var value = (object)propResult.PropValue ?? propResult.DefaultValue;
                return Convert.ToInt32(value);
            }
            catch
            {
                return null;
            }
        }
    } // End class
} // End namespace

namespace Licensing
{
    /// <summary>
    /// Each cookie name is always passed together with its own index, and the indexes currently run
    /// 0 to 6 with no repeats. Change a name and its index together, or reads and writes will not
    /// refer to the same entry.
    /// </summary>
    public class LicensingConstants
    {
        // Confirms license
        public const string QLM_EVAL_MESSAGE   = "Thank you for";

        // Check if sensory feature is enabled
        public const int EXTENDED_FEATURES_FEATURE_SET = 3;
        /// <summary>
        /// These feature ids are looked up within feature set 3 by IsFeatureEnabledEx. Their
        /// results are stored as "1" or "0" cookies so they can be read offline.
        /// </summary>
        public const int LIBRARY_LICENSE_FEATURE_ID = 1;
        public const int GROWTH_MODULE_FEATURE_ID = 2;
        public const int FIELD_ENTRY_ONLY_FEATURE_ID = 4;

        // Grace period at start of current version.
        // During this time user will not be asked to renew
        public const int OFFLINE_GRACE_PERIOD = 14;  

        // Renewal window.  During this time until expiry user
        // will be asked if they"d like to renew
        public const int ASK_RENEW_WINDOW = 2;

        // Cookies
        // These are used as local copies to improve performance
        // and to allow the product to be used offline
        // 
        // Cookie (standalone)
        public const string IS_LIBRARY_MODEL_COOKIE_NAME = "IS_LIBRARY_MODEL";
        /// <summary>
        /// ClearLocal deletes these cookies by literal name rather than through these constants, so
        /// a renamed cookie must also be renamed there.
        /// </summary>
        public const int IS_LIBRARY_MODEL_COOKIE_INDEX = 0;

        // Cookie (Standalone)
        public const string EXPIRY_COOKIE_NAME = "EXPIRY_DATE";
        public const int EXPIRY_COOKIE_INDEX = 1;

        // Cookie (Standalone + Server)
        public const string DURATION_COOKIE_NAME = "DURATION_DAYS";
        public const int DURATION_COOKIE_INDEX = 2;

        // Cookie (Standalone)
        public const string ACTIVATION_KEY_COOKIE_NAME = "ACTIVATION_KEY";
        public const int ACTIVATION_KEY_COOKIE_INDEX = 3;

        // Cookie (Standalone)
        public const string HAS_GROWTH_MODULE_COOKIE_NAME = "HAS_GROWTH_MODULE";
        public const int HAS_GROWTH_MODULE_COOKIE_INDEX = 4;

        // Cookie (Standalone)
        public const string COMPUTER_KEY_COOKIE_NAME = "COMPUTER_KEY";
        public const int COMPUTER_KEY_COOKIE_INDEX = 5;

        // Cookie (Standalone)
        public const string FIELD_ENTRY_ONLY_COOKIE_NAME = "FIELD_ENTRY_ONLY";
        public const int FIELD_ENTRY_ONLY_COOKIE_INDEX = 6;

        // Name to use for retreiving the checkout duration
        // via the QLM server
        public const string DURATION_REMOTE_PROPERTY_NAME = "library_checkout_duration";
        /// <summary>
        /// Number of days used only when the signed server property can't be fetched, verified,
        /// found or converted.
        /// </summary>
        public const int DEFAULT_CHECKOUT_DURATION = 14;

        // QLM Public Key - This is used to validate digital
        // signatures
        public const string _qlmPublicKey = "<RSAKeyValue><Modulus>yohIBol/SNsUtKvRrERZWpft/i76VMyxViMI25Ne3DbD2jurP2HVWXosY4b9mIwhgRFeM3JNg9zBn2s/ixJL0AkbAbAS+s3fa5YS31ifexQQIiGeI8vwq8nsjTUs5m4F74O4oTFiHshHUh0EV07WLi+dhUloIx/let1/WKgvHv0=</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>";

    }
}

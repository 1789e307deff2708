using System.Configuration;

namespace RoadCoreWiz.Properties
{
    // The report settings: image paths and texts that the certificate prints, edited in DetailsForm.
    internal sealed class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the one shared instance so that reads and writes from several threads
        /// are serialized.
        /// </summary>
        private static readonly Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// User-scoped, so each Windows user keeps their own values and they can be changed and
        /// saved at run time. Every value starts as an empty string.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("")]
        public string CompanyLogo
        {
            get { return (string)this["CompanyLogo"]; }
            set { this["CompanyLogo"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("")]
        public string UKASLogo
        {
            get { return (string)this["UKASLogo"]; }
            set { this["UKASLogo"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("")]
        public string CompanyAddress
        {
            get { return (string)this["CompanyAddress"]; }
            set { this["CompanyAddress"] = value; }
        }

        /// <summary>
        /// The indexer key must match the property name exactly, including the lower-case first
        /// letter.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("")]
        public string staffSignature
        {
            get { return (string)this["staffSignature"]; }
            set { this["staffSignature"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("")]
        public string staffName
        {
            get { return (string)this["staffName"]; }
            set { this["staffName"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("")]
        public string staffPosition
        {
            get { return (string)this["staffPosition"]; }
            set { this["staffPosition"] = value; }
        }
    }
}

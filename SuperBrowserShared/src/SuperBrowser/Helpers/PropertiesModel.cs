/*
 * A plain data bag with no behaviour of its own. Each property's name is the key its value is sent
 * under, so renaming a property changes what the analytics receives.
 */
namespace SuperBrowser.Helpers
{
    /// <summary>
    /// The analytics' super properties: every event carries them (SensorsAnalysisModel registers
    /// them by their property names).
    /// </summary>
    public class PropertiesModel
    {
        public string syleza_platform { get; set; }
        public string syleza_version { get; set; }
        public string syleza_channel { get; set; }
        public string syleza_channel_type { get; set; }
        public string syleza_account_type { get; set; }
        public string syleza_phone_number { get; set; }
        public string syleza_client_device_id { get; set; }
        public string syleza_client_type { get; set; }
        public string syleza_mobile { get; set; }
        public string syleza_os01 { get; set; }
        public string syleza_os_version01 { get; set; }
        public string syleza_product_name { get; set; }
        public string syleza_product_series { get; set; }
        /// <summary>
        /// The screen height and the width below are the only int properties; left unset they hold
        /// 0, where the string ones hold null.
        /// </summary>
        public int syleza_screen_height01 { get; set; }
        public int syleza_screen_width01 { get; set; }
        /// <summary>
        /// Unlike every other property it has no syleza_ prefix, and its key keeps that difference.
        /// </summary>
        public string system_type { get; set; }
        public string syleza_control_source { get; set; }
    }
}

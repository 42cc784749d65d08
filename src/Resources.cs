/*
 * Holds the Wi-Fi settings UI text as a static table of English strings, plus one settable path
 * string. Callers read the fields directly: MorePage matches row titles against them, and the WPS
 * pages fill their placeholders by plain text replacement. The path is empty until SetPath runs,
 * and afterwards holds whatever the last SetPath call stored.
 */
using System;
using System.Resources;
using Tizen.NUI;

namespace SettingWiFi
{
    /// <summary>
    /// Wi-Fi resources
    /// </summary>
    static class Resources
    {
        /// <summary>
        /// Empty until SetPath runs; GetPath returns it unchanged.
        /// </summary>
        static string mResourcePath = "";

        /// <summary>
        /// Stores path exactly as given, with no check; a later call replaces it.
        /// </summary>
        public static void SetPath(string path)
        {
            mResourcePath = path;
        }

        public static string GetPath()
        {
            return mResourcePath;
        }

        /// <summary>
        /// The fields are public, static and not readonly, so any code can reassign one at runtime
        /// and every later reader sees the new text.
        /// </summary>
        public static string IDS_BT_BODY_CONNECT_TO_DEVICE = "Connect to device";
        public static string IDS_BR_POP_INVALID_CERTIFICATE = "Invalid certificate";
        public static string IDS_COM_BODY_PHASE_2_AUTHENTICATION = "Phase 2 authentication";
        public static string IDS_COM_BODY_FIND = "Find";
        public static string IDS_EMAIL_POP_ALPHABETICAL = "Alphabetical";
        public static string IDS_ST_SBODY_INCREASES_DATA_USAGE_ABB = "Increases data usage.";
        public static string IDS_ST_POP_WRONG_PASSWORD = "Wrong password.";
        public static string IDS_ST_POP_TURNING_ON_WI_FI_WILL_DISABLE_WI_FI_TETHERING = "Turning on Wi-Fi will disable Wi-Fi tethering.";
        public static string IDS_ST_HEADER_DOUBLE_TAP = "Double tap";
        public static string IDS_ST_HEADER_AVAILABLE_NETWORKS = "Available networks";
        public static string IDS_ST_BODY_WPS_AVAILABLE = "WPS available";
        public static string IDS_ST_BODY_SECURED_ABB_M_WIFI_AP_SUMMARY = "Secured";
        public static string IDS_ST_BODY_OBTAINING_IP_ADDRESS_ING = "Obtaining IP address...";
        public static string IDS_ST_BODY_NETWORK_SSID = "Network SSID";
        public static string IDS_ST_BODY_NETWORK_NOTIFICATION = "Network notification";
        public static string IDS_ST_BODY_KEEP_WI_FI_ON_DURING_SLEEP = "Keep Wi-Fi on during sleep";
        public static string IDS_ST_BODY_GOOD_M_BATTERY = "Good";
        public static string IDS_ST_BODY_EXCELLENT = "Excellent";
        /// <summary>
        /// Uses the positional markers %1$s and %2$d. WpsPinWaitPage replaces them with the PIN and
        /// the minute count using string.Replace, so the markers must stay spelled exactly this
        /// way.
        /// </summary>
        public static string IDS_ST_BODY_ENTER_THE_P1SS_PIN_ON_YOUR_WI_FI_ROUTER_THE_SETUP_CAN_TAKE_UP_TO_P2SD_MINUTES_TO_COMPLETE = "Enter the %1$s PIN on your Wi-Fi router. The setup can take up to %2$d minutes to complete.";
        public static string IDS_ST_BODY_ADVANCED = "Advanced";
        /// <summary>
        /// %d here is a printf-style marker, not a .NET format item, so string.Format would leave
        /// it untouched.
        /// </summary>
        public static string IDS_WIFI_TPOP_MAXIMUM_NUMBER_OF_CHARACTERS_PD_REACHED = "Maximum number of characters %d reached.";
        public static string IDS_WIFI_TPOP_FAILED_TO_OBTAIN_IP_ADDRESS = "Failed to obtain IP address.";
        /// <summary>
        /// %s is a printf-style marker; String.Format would not replace it.
        /// </summary>
        public static string IDS_WIFI_TPOP_CONNECTED_TO_WI_FI_NETWORK_PS = "Connected to Wi-Fi network %s.";
        public static string IDS_WIFI_TMBODY_NEVER_M_ALWAYS_OFF = "Never";
        /// <summary>
        /// Serves both as the PIN button's text and as the PIN wait dialog's title.
        /// </summary>
        public static string IDS_WIFI_SK_WPS_PIN = "WPS PIN";
        public static string IDS_WIFI_SK_FORGET = "Forget";
        public static string IDS_WIFI_SK2_OK = "OK";
        /// <summary>
        /// Both WPS wait pages compare the result of GetConnectionState against this text with
        /// Equals to set their connected flag.
        /// </summary>
        public static string IDS_WIFI_SBODY_CONNECTED_M_STATUS = "Connected";
        public static string IDS_WIFI_SBODY_AUTOMATICALLY_SWITCH_BETWEEN_WI_FI_AND_MOBILE_NETWORKS_TO_MAINTAIN_A_STABLE_INTERNET_CONNECTION = "Automatically switch between Wi-Fi and mobile networks to maintain a stable Internet connection.";
        public static string IDS_WIFI_SBODY_AUTHENTICATION_ERROR_OCCURRED_M_STATUS = "Authentication error occurred";
        /// <summary>
        /// WpsButtonWaitPage replaces %d with "2", giving "Press WPS on your Wi-Fi access point
        /// within 2 minutes."
        /// </summary>
        public static string IDS_WIFI_POP_PRESS_WPS_ON_YOUR_WI_FI_ACCESS_POINT_WITHIN_PD_MINUTES = "Press WPS on your Wi-Fi access point within %d minutes.";
        public static string IDS_WIFI_POP_OPEN = "Open";
        public static string IDS_WIFI_POP_NO_WI_FI_AP_FOUND = "No Wi-Fi AP found.";
        public static string IDS_WIFI_POP_CURRENT_NETWORK_WILL_BE_DISCONNECTED = "Current network will be disconnected.";
        public static string IDS_WIFI_OPT_WPS = "WPS";
        public static string IDS_WIFI_OPT_SHOW_PASSWORD = "Show password";
        public static string IDS_WIFI_OPT_FORGET_NETWORK = "Forget network";
        public static string IDS_WIFI_MBODY_SIGNAL_STRENGTH_KOR_SKT = "Signal strength";
        public static string IDS_WIFI_HEADER_WI_FI_NETWORK_INFO_ABB = "Wi-Fi network info";
        /// <summary>
        /// Title of the WPS method selection dialog.
        /// </summary>
        public static string IDS_WIFI_HEADER_SELECT_WPS_METHOD_ABB = "Select WPS method";
        public static string IDS_WIFI_HEADER_ENTER_PASSWORD = "Enter password.";
        /// <summary>
        /// Serves both as the push-button choice's text and as the title of its wait dialog.
        /// </summary>
        public static string IDS_WIFI_BUTTON_WPS_BUTTON = "WPS button";
        public static string IDS_WIFI_BUTTON_SCAN = "Scan";
        public static string IDS_WIFI_BUTTON_FIND_HIDDEN_NETWORK = "Find hidden network";
        /// <summary>
        /// Title of the Wi-Fi Direct dialog.
        /// </summary>
        public static string IDS_WIFI_BODY_WI_FI_DIRECT_ABB = "Wi-Fi Direct";
        public static string IDS_WIFI_BODY_WHILE_CHARGING_ONLY_ABB = "While charging only";
        public static string IDS_WIFI_BODY_WEAK_M_STRENGTH = "Weak";
        public static string IDS_WIFI_BODY_USER_CERTIFICATE_ABB = "User certificate";
        public static string IDS_WIFI_BODY_UNSPECIFIED = "Unspecified";
        public static string IDS_WIFI_BODY_SUBNET_MASK = "Subnet mask";
        public static string IDS_WIFI_BODY_STATIC_IP = "Static IP";
        public static string IDS_WIFI_BODY_RECEIVE_NOTIFICATIONS_WHEN_NETWORKS_ARE_AVAILABLE = "Receive notifications when networks are available.";
        public static string IDS_WIFI_BODY_MAC_ADDRESS = "MAC address";
        public static string IDS_WIFI_BODY_IP_ADDRESS = "IP address";
        public static string IDS_WIFI_BODY_IDENTITY = "Identity";
        public static string IDS_WIFI_BODY_GATEWAY_ADDRESS = "Gateway address";
        public static string IDS_WIFI_BODY_ENTER_IDENTITY = "Enter identity.";
        public static string IDS_WIFI_BODY_EAP_METHOD = "EAP method";
        public static string IDS_WIFI_BODY_EAP = "EAP";
        public static string IDS_WIFI_BODY_DNS_2 = "DNS 2";
        public static string IDS_WIFI_BODY_DNS_1 = "DNS 1";
        public static string IDS_WIFI_BODY_CONNECTING_ING = "Connecting...";
        public static string IDS_WIFI_BODY_CONFIGURATION_SAVED_M_STATUS = "Saved";
        public static string IDS_WIFI_BODY_A_WI_FI_NETWORK_HAS_BEEN_DETECTED_YOU_WILL_BE_CONNECTED = "A Wi-Fi network has been detected. You will be connected.";
        public static string IDS_WIFI_BODY_ADVANCED_SETTINGS = "Advanced settings";
        /// <summary>
        /// Also used as a radio option for security and proxy in MorePage and as a starting value
        /// of the shared AddNetworkItem, so changing this text changes all of them together.
        /// </summary>
        public static string IDS_ST_BODY_NONE = "None";
        public static string IDS_BR_BODY_BUTTON_T_TTS = "Button";
        public static string IDS_CLD_OPT_ALWAYS_ABB = "Always";
        public static string IDS_STU_BUTTON_PREVIOUS = "Previous";
        public static string IDS_STU_BUTTON_NEXT = "Next";
        public static string IDS_MOBILEAP_POP_DO_NOT_SHOW_AGAIN = "Do not show again.";
        public static string IDS_ST_BODY_TURNING_ON_ING = "Turning on...";
        public static string IDS_GC_POP_INVALID_PIN = "Invalid PIN.";
        public static string IDS_HELP_POP_INVALID_ACTION_TRY_AGAIN = "Invalid action. Try again.";
        /// <summary>
        /// Label of the Cancel buttons on the WPS and Wi-Fi Direct dialogs.
        /// </summary>
        public static string IDS_WIFI_SK_CANCEL = "Cancel";
        public static string IDS_WIFI_OPT_MOBILEACCESSSERVICEATCIVATION_ON = "On";
        public static string IDS_WIFI_OPT_MOBILEACCESSSERVICEATCIVATION_OFF = "Off";
        public static string IDS_WIFI_HEADER_PASSWORD = "Password";
        public static string IDS_WIFI_BODY_WI_FI = "Wi-Fi";
        public static string IDS_WIFI_BODY_UNKNOWN = "Unknown";
        public static string IDS_WIFI_BODY_SORT_BY = "Sort by";
        public static string IDS_WIFI_BODY_SCANNING_ING = "Scanning...";
        public static string IDS_WIFI_BODY_NAME = "Name";
        public static string IDS_WIFI_BODY_CONNECT = "Connect";
        public static string IDS_ST_BODY_INSTALL_CERTIFICATE = "Install certificate";
        public static string IDS_WIFI_HEADER_PASSPOINT = "Passpoint";
        public static string IDS_ST_OPT_SKIP = "Skip";
        public static string IDS_ST_MBODY_ALWAYS_ALLOW_SCANNING = "Always allow scanning";
        /// <summary>
        /// Contains literal line breaks (\n\n) that split the message into two paragraphs, plus a
        /// %s marker.
        /// </summary>
        public static string IDS_WIFI_POP_SELECT_SIM_CARD_OR_AKA_OPTION_ON_EAP_METHOD_GUIDE_MSG = "%s is selected.\n\nIf you are unable to connect to an AP, change the SIM card used for verification by going to SIM card manager. Then select the SIM card you want to use for Mobile data. Alternatively, you can unmount the SIM card you do not want to use.";
        public static string IDS_HELP_BODY_TAP_THE_NETWORK_YOU_WANT_TO_CONNECT_TO = "Tap the network you want to connect to.";
        public static string IDS_HELP_BODY_YOU_HAVE_BEEN_AUTOMATICALLY_CONNECTED_TO_THE_REMEMBERED_NETWORK_TO_SEE_THE_NETWORK_DETAILS_TAP_THE_PS_ICON = "You have been automatically connected to the remembered network. To see the network details, tap the %s icon.";
        public static string IDS_HELP_BODY_YOU_HAVE_BEEN_CONNECTED_TO_THE_NETWORK_TO_SEE_THE_NETWORK_DETAILS_TAP_THE_PS_ICON = "You have been connected to the network. To see the network details, tap the %s icon.";
        public static string IDS_HELP_POP_NO_WI_FI_NETWORKS_FOUND_CHANGE_YOUR_LOCATION_OR_TRY_LATER = "No Wi-Fi networks found. Change your location or try later.";
        public static string IDS_HELP_POP_TAP_TO_SCAN_FOR_WI_FI_NETWORKS = "Tap to scan for Wi-Fi networks.";
        public static string IDS_HELP_POP_TO_CONNECT_TO_A_SECURED_NETWORK_YOU_MAY_NEED_TO_ENTER_A_PASSWORD_OR_OTHER_CREDENTIALS = "To connect to a secured network, You may need to enter a password or other credentials.";
        public static string IDS_ST_SBODY_PROXY_ADDRESS = "Proxy address";
        public static string IDS_ST_SBODY_PROXY_PORT = "Proxy port";
        public static string IDS_WIFI_BODY_TURN_ON_WI_FI_TO_VIEW_A_LIST_OF_AVAILABLE_NETWORKS = "Turn on Wi-Fi to view a list of available networks.";
        public static string IDS_ST_BODY_ADD_WI_FI_NETWORK = "Add Wi-Fi network";
        public static string IDS_ST_BODY_IPV4 = "IPv4";
        public static string IDS_ST_BODY_IPV6 = "IPv6";
        public static string IDS_ST_BODY_NETWORK_PREFIX_LENGTH = "Network prefix length";
        /// <summary>
        /// MorePage.OnRowClicked compares row titles by equality with this field and with the IP
        /// settings and proxy fields to pick a radio dialog; a row whose title matches none of them
        /// gets the text editor instead.
        /// </summary>
        public static string IDS_ST_BUTTON_SECURITY_ABB = "Security";
        public static string IDS_WIFI_CERTIFICATE_SEARCH_RESULTS = "Certificate Search Results";
        public static string IDS_WIFI_NO_CERTIFICATE_FOUND = "No certificate found.";
        public static string IDS_WIFI_AFTER_YOU_INSTALL_THEY_WILL_BE_SHOWN_HERE = "After you install, they will be shown here.";
        public static string IDS_ST_BODY_ADD_NETWORK = "Add network";
        public static string IDS_WIFI_BODY_ENTER_NETWORK_NAME = "Enter network name";
        public static string IDS_WIFI_BODY_SHOW_ADVANCED_OPTIONS = "Show advanced options";
        public static string IDS_WIFI_BODY_NETWORK_NAME = "Network name";
        public static string IDS_WIFI_BODY_IP_SETTINGS = "IP settings";
        public static string IDS_WIFI_BODY_PROXY = "Proxy";
    }
}

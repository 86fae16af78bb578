/*
 * Keeps user settings as string values under a per-user registry key that is opened when the class
 * is first used. The typed properties read through GetValue, which uses CheckValueType to return
 * the default when a value is missing or was stored with another kind. Errors are logged and also
 * fall back to the default.
 */
using Microsoft.Win32;
using System;
using System.Windows.Forms;

namespace Logger
{
    public static class cRejestr
    {
        /// <summary>
        /// Created under HKEY_CURRENT_USER, or opened if it already exists, when the class is first
        /// used.
        /// </summary>
        private static RegistryKey rk = Registry.CurrentUser.CreateSubKey(@"Software\ZallaNo");


        public static string Language
        {
            get
            {
                return GetValue("Language", "PL");
            }
            set
            {
                rk.SetValue("Language", value);
            }
        }

        public static string sPortName
        {
            get
            {
                return GetValue("PortName", "USB");
            }
            set
            {
                rk.SetValue("PortName", value);
            }
        }

        public static bool bAutoUpdate
        {
            get
            {
                // The stored text is parsed with Convert.ToBoolean, so only 'True' or 'False', in
                // any case, is accepted; any other text is logged and the default true is used.
                return GetValue("AutoUpdate", true);
            }
            set
            {
                rk.SetValue("AutoUpdate", value);
            }
        }

        public static void SetValue(string sValue, Object oValue)
        {
            try
            {
                // Every value is written as a string so that the GetValue overloads, which accept
                // only string values, can read it back.
                rk.SetValue(sValue, oValue.ToString(), RegistryValueKind.String);
            }
            catch (Exception ex)
            {
                GM.Exception(ex);
            }
        }

        public static bool GetValue(string sValue, bool bDefault)
        {
            try
            {
                if (!CheckValueType(sValue))
                    return bDefault;

                return Convert.ToBoolean((string)rk.GetValue(sValue, bDefault));
            }
            catch (Exception ex)
            {
                GM.Exception(ex);
            }
            return bDefault;
        }

        public static string GetValue(string sValue, string sDefault)
        {
            try
            {
                if (!CheckValueType(sValue))
                    return sDefault;

                return (string)rk.GetValue(sValue, sDefault);
            }
            catch (Exception ex)
            {
                GM.Exception(ex);
            }
            return sDefault;
        }

        private static bool CheckValueType(string sValue)
        {
            try
            {
                if (rk == null)
                {
                    GM.Log("RegistryKey is null", "CheckValueType");
                    return false;
                }

                // A value never written takes the default
                if (rk.GetValue(sValue) == null)
                    return false;

                // A value of another kind is deleted, so later reads get the default without
                // logging again until a new value is written.
                if (rk.GetValueKind(sValue) != RegistryValueKind.String)
                {
                    GM.Log("RegistryValueKind is not String", "CheckValueType");
                    rk.DeleteValue(sValue);
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                GM.Exception(ex);
                return false;
            }
        }
    }
}

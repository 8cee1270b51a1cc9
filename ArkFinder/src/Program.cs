/*
 * Decides at startup whether the program runs in demo mode by comparing a stored activation key
 * with one computed from this machine's hardware. Motherboard and BIOS strings are folded into a
 * 16-byte machine ID, mixed with a fixed product string and written as 32 hex characters, which
 * must match the key exactly. Main loads configuration and verifies the key, which sets the shared
 * static demo flag, before any form is shown, because the splash decisions read that flag.
 */
using System.Windows.Forms;
using System;

namespace ArkFinder
{
    internal class clsActivation
    {
        /// <summary>
        /// Sets the demo flag from the key check and returns true when the key is accepted. IsDemo
        /// reports the same flag afterwards and returns true until this has run.
        /// </summary>
        public static bool VerifyKey(string key)
        {
            if (CheckKey(key)) m_bDemoMode = false; else m_bDemoMode = true;
            return !m_bDemoMode;
        }

        public static bool IsDemo()
        {
            return m_bDemoMode;
        }

        private static bool CheckKey(string key)
        {
            string ValidKey = "";
            // A key is 16 bytes written as two uppercase hex digits each, so any other length is
            // rejected before the hardware is queried. The comparison is case-sensitive, so a key
            // written with lowercase letters never matches.
            if (key.Length != 32) return false;
            GetMachineID();
            ValidKey = MakeKey();
            return ValidKey == key;
        }

        private static string MakeKey()
        {
            byte[] KeyBytes = new byte[16];
            GetMachineID();
            for (int i = 0; i < 16; i++)
            {
                // Addition binds tighter than XOR, so 7 is added to the m_values byte before it is
                // XORed with the product character and the machine ID byte.
                KeyBytes[i] = (byte)(m_MachineID[i] ^ (m_Product[i] ^ m_values[i % 8] + 7));
            }
            return ByteArrayToHexString(KeyBytes);
        }

        /// <summary>
        /// Also refills the shared m_MachineID buffer that MakeKey reads, then returns it as four
        /// dash-separated groups of eight hex digits.
        /// </summary>
        public static string GetMachineID()
        {
            string ObjProduct = "";
            string ObjVersion = "";
            string ObjManufacturer = "";
            string BIOS1 = "";
            string BIOS2 = "";
            System.Text.ASCIIEncoding ByteConverter = new System.Text.ASCIIEncoding();
            System.Management.ManagementClass ObjMC = new System.Management.ManagementClass("Win32_BaseBoard");
            System.Management.ManagementObjectCollection ObjMOC = ObjMC.GetInstances();
            byte[] b;
            foreach (System.Management.ManagementObject ObjMO in ObjMOC)
            {
                ObjProduct = (string)ObjMO["Product"] ?? "";
                ObjVersion = (string)ObjMO["Version"] ?? "";
                ObjManufacturer = (string)ObjMO["Manufacturer"] ?? "";
                // Only the first baseboard instance is read.
                break;
            }
            ObjMC = new System.Management.ManagementClass("Win32_BIOS");
            ObjMOC = ObjMC.GetInstances();
            foreach (System.Management.ManagementObject ObjMO in ObjMOC)
            {
                string[] BIOSVersion = (string[])ObjMO["BIOSVersion"];
                if (BIOSVersion == null) continue;
                // Takes at most the first two BIOS version strings. If several BIOS instances have
                // a version list, the last one overwrites the earlier values.
                for (int i = 0; i <= BIOSVersion.Length - 1 & i <= 1; i++)
                {
                    if (i == 0) BIOS1 = BIOSVersion[0] == null ? "" : BIOSVersion[0];
                    if (i == 1) BIOS2 = BIOSVersion[1] == null ? "" : BIOSVersion[1];
                }
            }
            for (int i = 0; i <= 16 - 1; i++)
            {
                m_MachineID[i] = 0;
                b = ByteConverter.GetBytes(ObjProduct);
                // Each source string repeats cyclically over the 16 bytes and is XORed in, and an
                // empty string is skipped. For product "AB", byte 0 gets 65, byte 1 gets 66 and
                // byte 2 gets 65 again.
                if (b.Length > 0) m_MachineID[i] = (byte)(m_MachineID[i] ^ b[i % b.Length]);
                b = ByteConverter.GetBytes(ObjVersion);
                if (b.Length > 0) m_MachineID[i] = (byte)(m_MachineID[i] ^ b[i % b.Length]);
                b = ByteConverter.GetBytes(ObjManufacturer);
                if (b.Length > 0) m_MachineID[i] = (byte)(m_MachineID[i] ^ b[i % b.Length]);
                b = ByteConverter.GetBytes(BIOS1);
                if (b.Length > 0) m_MachineID[i] = (byte)(m_MachineID[i] ^ b[i % b.Length]);
                b = ByteConverter.GetBytes(BIOS2);
                if (b.Length > 0) m_MachineID[i] = (byte)(m_MachineID[i] ^ b[i % b.Length]);
            }
            object[] IDParts = new object[16];
            for (int i = 0; i < 16; i++) IDParts[i] = m_MachineID[i];
            return string.Format("{0:X2}{1:X2}{2:X2}{3:X2}-{4:X2}{5:X2}{6:X2}{7:X2}-{8:X2}{9:X2}{10:X2}{11:X2}-{12:X2}{13:X2}{14:X2}{15:X2}", IDParts);
        }

        private static string ByteArrayToHexString(byte[] Bytes)
        {
            System.Text.StringBuilder Temp = new System.Text.StringBuilder();
            string strchBytes = "0123456789ABCDEF";
            byte[] uids = Bytes;
            foreach (byte UID in uids)
            {
                // Writes the high nibble, then the low nibble: 63 gives indexes 3 and 15,
                // producing "3F".
                Temp.Append(strchBytes[UID / 16]);
                Temp.Append(strchBytes[UID % 16]);
            }
            return Temp.ToString();
        }

        private static byte[] HexStringToByteArray(string Hex)
        {
            byte[] output = new byte[Hex.Length / 2];
            // Indexed by the character minus '0': digits map to themselves, and uppercase 'A'
            // (65-48=17) maps to 10, up to 'F' at 15. Characters outside this range throw and land
            // in the catch.
            int[] values = new int[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 0, 0, 0, 0, 0, 0, 0, 10, 11, 12, 13, 14, 15 };
            try
            {
                for (int i = 0, j = 0; j < Hex.Length; j = j + 2, i++)
                {
                    output[i] = (byte)((values[(int)(Char.ToUpper(Hex[j]) - 48L)] << 4) | (values[(int)(Char.ToUpper(Hex[j + 1]) - 48L)]));
                }
            }
            catch
            {
                // On a bad character or an odd length, an error is shown and the partly filled
                // array is returned.
                clsMessage.Error("Invalid string");
            }
            return output;
        }

        public clsActivation()
        {
        }

        private static bool m_bDemoMode = true;
        private static string m_Product = "ark-finder-1-00@";
        private static byte[] m_MachineID = new byte[16];
        private static byte[] m_values = new byte[] { 0, 0, 0, 0, 0, 0, 0, 0 };
    }

    internal static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            //Configure
            clsConfig.LoadConfig();
            clsActivation.VerifyKey(clsConfig.ActivationKey);
            // In demo mode the splash is shown both before and after the main window.
            // Configuration is saved after all windows close.
            if (clsActivation.IsDemo()) Application.Run(new frmSplash());
            Application.Run(new frmMain());
            if (clsActivation.IsDemo()) Application.Run(new frmSplash());
            clsConfig.SaveConfig();
        }
    }
}

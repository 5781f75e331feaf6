/*
 * Decides at startup whether the program may run. A stored license passes straight through.
 * Otherwise the trial start date kept in user settings gives the days left, and that selects the
 * trial or expired dialog. GetSerialNumber derives codes from a user name, with one constant for
 * the typed code and another for the value kept in settings.
 */
using System;
using System.Windows.Forms;
using VikComponents;
using VikGlobal;

namespace RuTast.Properties {
    internal sealed partial class Settings {
        
        public Settings() {}
        
    }
}

namespace RuTast {
    /// <summary>
    /// Summary description for Misc.
    /// </summary>
    /// 
    public class Misc {
        public Misc() {}

        public static bool LicenseOrDemoIsOk() {
            if (IstLizensiert()) {
                return true;
            } else {
                // On the expired path, only a successful license entry in DemoOverDlg yields true.
                if ( GetDaysLeft() > 0 ) {
                    DemoDlg demoDlg = new DemoDlg();

                    if ( demoDlg.ShowDialog() == DialogResult.OK ) {
                        return true;
                    } else {
                        return false;
                    }
                } else {
                    DemoOverDlg demoOverDlg = new DemoOverDlg();
                    if (demoOverDlg.ShowDialog() == DialogResult.OK) {
                        return true;
                    } else {
                        return false;
                    }
                }
            }
        }

        //
        // Read startup date from the user settings; 
        // if not set yet, set it now to current time.
        // Calculate how many days remain till trial period ends
        //
        private static int GetDaysLeft() {
            // An offset of 0 means no start date is stored yet, and any other value is a DateTime
            // in ToBinary form. On a first run the method stores now and returns 31. A start
            // stored ten days and some hours ago gives difTime.Days 10 and returns 21. A future
            // start is reset to now.
            long start = Properties.Settings.Default.offset;
            DateTime startDate;
            if (start == 0) {
                startDate = DateTime.Now;
                Properties.Settings.Default.offset = startDate.ToBinary();
                Properties.Settings.Default.Save();
            } else {
                startDate = DateTime.FromBinary(start);
                DateTime Now = DateTime.Now;
                if (startDate > Now) {
                    startDate = DateTime.Now;
                    Properties.Settings.Default.offset = startDate.ToBinary();
                    Properties.Settings.Default.Save();
                }
            }
            TimeSpan difTime = DateTime.Now - startDate;
            return 31 - difTime.Days;
        }

        // 
        // Check wheter user already entered a valid license code (software is licensed)
        //
         public static bool IstLizensiert() {
            string key = Properties.Settings.Default.indent;
            if ( key == GetSerialNumber( Properties.Settings.Default.monitor, 4271 ) ) {
                return true;
            } else {
                return false;
            }
        }

        private static string GetSerialNumber(string userName, int con) {
            int pos, count;
            int hash1 = 0;
            int hash2 = 0;
            int hash3 = 0;
            int charValue;
            int charValue16;

            // Each character mixes its value into hash2 over eight steps, while hash1 sums each
            // character value times its position.
            for (count = userName.Length, pos = 0; pos < count; pos++) {
                charValue = Convert.ToInt16(userName[pos]);
                charValue16 = charValue << 8; // Left shift 8 bits
                hash1 += charValue * pos;
                for (int i = 0; i < 8; i++) {
                    hash3 = charValue16;
                    hash3 ^= hash2;
                    // When the tested bit is set, hash2 is doubled and XORed with con; otherwise
                    // it is only doubled. charValue16 doubles in both cases, so the next lower bit
                    // of the character moves into the tested position.
                    if ((VikAPI.LoWord(hash3) & 0x8000)!=0) {
                        hash2 += hash2;
                        hash2 ^= con;
                        charValue16 *= 2;
                    } else {
                        hash2 *= 2;
                        charValue16 *= 2;
                    }
                }
            }
            hash2 += 99;

            int hash = VikAPI.MakeLong(VikAPI.LoWord(hash2), hash1);
            // These loops scale hash to between 100000000 and 1000000000, which gives MoveD nine
            // digit positions to read.
            while (Math.Log10(hash) > 9) {
                hash /= 10;
            }
            while (Math.Log10(hash) < 8) {
                hash *= 10;
            }

            int serialnumber;
            // Each call moves one digit to a new position, so the nine digits are permuted. For
            // example, the units digit becomes the thousands digit.
            serialnumber = MoveD(hash, 0, 3) + MoveD(hash, 1, 1) + MoveD(hash, 2, 0) + MoveD(hash, 3, 6) + MoveD(hash,
                4, 7) + MoveD(hash, 5, 4) + MoveD(hash, 6, 8) + MoveD(hash, 7, 2) + MoveD(hash, 8, 5);
            while (Math.Log10(serialnumber) < 8) {
                serialnumber *= 10;
            }
            return String.Format("{0:X}", serialnumber);
        }

        /// <summary>
        /// Takes the digit at nsource, counted from the units as 0, and returns it scaled to ndest.
        /// Example: MoveD(123456789, 0, 3) gives 9 * 1000 = 9000.
        /// </summary>
        private static int MoveD(int n, int nsource, int ndest) {
            int temp = Convert.ToInt32( n / Math.Pow(10, nsource));
            temp %= 10;
            return temp = temp * Convert.ToInt32( Math.Pow(10, ndest));
        }

        public static bool LicenseInputWasOk() {
            LicenseInputDlg licenseInputDlg = new LicenseInputDlg();
            if (licenseInputDlg.ShowDialog() == DialogResult.OK) {
                String userName = licenseInputDlg.userNameTextBox.Text.Trim();
                String licensecode = licenseInputDlg.licenseTextBox.Text.Trim();
                if (GetSerialNumber(userName, 4261) == licensecode) {
                    Properties.Settings.Default.monitor = userName;
                    // The stored value is derived with the other constant, so settings never hold
                    // the typed code. IstLizensiert recomputes this value from the stored user
                    // name.
                    Properties.Settings.Default.indent = GetSerialNumber(userName, 4271);
                    Properties.Settings.Default.Save();
                    return true;
                } else {
                    MessageBox.Show(Properties.Resources.wrongLicenseCode, Application.ProductName,
                        MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return false;
                }
            } else {
                return false;
            }
        }
    }
}

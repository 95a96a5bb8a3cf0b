/*
 * Groups unrelated static utilities in nested classes. They cover a prefix lookup over string
 * arrays, network checks (choosing a MAC address and testing whether the service URL in
 * GlobalParameter answers), file-version and string helpers, and Yes/No close prompts. They also
 * include MDI child-form opening, machine identifiers read through WMI and network interfaces, and
 * a shipment-mode code map. The classes share no state; the only outside values read are
 * GlobalParameter settings and the application's startup path. The Win_Form helpers either
 * activate an existing match and null the ref childForm, or parent and show the new form.
 */
using System;
using System.Management;
using System.Net;
using System.Net.NetworkInformation;
using System.Diagnostics;
using System.Data;
using System.Windows.Forms;
using System.IO;

namespace SolvoRio.Library_Resources
{
    public class RA_Tools
    {
        public static string Get_ArrayValue(string[] mArrayValue, string mType, int mSize)
        {
            string sRtnCode = "";
            for (int i = 0; i < mArrayValue.Length; i++)
            {
                // Unlike the trimmed comparison in RA_ArrayClass, the entry prefix is compared
                // untrimmed: with mSize 3, the entry "A1 first" has the prefix "A1 " and does not
                // match mType "A1". mType must not be null, and every entry needs at least mSize
                // characters.
                if (mType.Trim() == mArrayValue[i].Substring(0, mSize))
                {
                    sRtnCode = mArrayValue[i];
                    break;
                }
                else
                {
                    sRtnCode = "";
                }
            }

            return sRtnCode;
        }

        public class Network
        {
            //get mac address
            public static String Get_MacAddress()
            {
                String address = string.Empty;
                long _BestSpeed = -1;

                foreach (NetworkInterface _NetworkInterface in NetworkInterface.GetAllNetworkInterfaces())
                {
                    String _MacAddress = _NetworkInterface.GetPhysicalAddress().ToString();
                    // Keeps the fastest interface whose address string has at least 12 characters,
                    // which drops interfaces with an empty address. When speeds are equal, the
                    // first interface found wins because the test is strictly greater. Returns ""
                    // when no interface qualifies.
                    if (_NetworkInterface.Speed > _BestSpeed && !string.IsNullOrEmpty(_MacAddress) && _MacAddress.Length >= 12)
                    {
                        _BestSpeed = _NetworkInterface.Speed;
                        address = _MacAddress;
                    }
                }
                return address;
            }

            //check internet avaliability
            public static bool Check_SolnoRa_Connection()
            {
                try
                {
                    using (var client = new WebClient())
                    {
                        // Only opening the stream matters: it is disposed at once, and any
                        // exception (bad URL, no network, HTTP error) yields false.
                        using (client.OpenRead(GlobalParameter.SolnoRa_ServiceURL))
                        {
                            return true;
                        }
                    }
                }
                catch
                {
                    return false;
                }
            }
        }

        public class CommonUse
        {
            //Get .DLL version 

            public static String Get_DLL_Version(string _DLLName)
            {
                // The file is looked up beside the application's executable;
                // FileVersionInfo.GetVersionInfo throws FileNotFoundException when it is missing,
                // and the product version string is returned as stored.
                string sFilename = Path.Combine(Application.StartupPath, _DLLName);

                FileVersionInfo myFileVersionInfo = FileVersionInfo.GetVersionInfo(sFilename);

                return myFileVersionInfo.ProductVersion;
            }

            //get data row column size only

            public static string GetDataRow_ColumnSize(System.Data.DataRow dr, string _ColumnName, int _maxSize)
            {
                string svalue = RA_DBColumn<string>.FormatValue(dr[_ColumnName], "");

                // Truncation comes before trimming, so the result can be shorter than _maxSize: "
                // ABCDE" with a maximum of 4 becomes "  AB" and then "AB".
                svalue = (svalue.Length > _maxSize) ? svalue.Substring(0, _maxSize) : svalue;

                return svalue.Trim();
            }

            //check SolnoRa Internet connection

            public static bool Check_SolnoRa_Connection()
            {
                try
                {
                    // Same reachability test as Network.Check_SolnoRa_Connection: true only if a
                    // read stream to the service URL opens.
                    using (var client = new WebClient())
                    {
                        using (client.OpenRead(GlobalParameter.SolnoRa_ServiceURL))
                        {
                            return true;
                        }
                    }
                }
                catch
                {
                    return false;
                }
            }

            //Get .DLL version 

            public static void Get_DLL_Version(string filename,
                 ref string sMajor, ref string sMinor, ref string sBuild, ref  string sRevision, ref string errmsg)
            {
                try
                {
                    // The outputs are cleared first, so on a missing file or an error they stay
                    // empty and only errmsg is set.
                    sMajor = "";
                    sMinor = "";
                    sBuild = "";
                    sRevision = "";

                    errmsg = "";

                    if (System.IO.File.Exists(filename))
                    {
                        System.Diagnostics.FileVersionInfo myFileVersionInfo;

                        myFileVersionInfo = System.Diagnostics.FileVersionInfo.GetVersionInfo(filename);

                        sMajor = myFileVersionInfo.FileMajorPart.ToString();
                        sMinor = myFileVersionInfo.FileMinorPart.ToString();
                        sBuild = myFileVersionInfo.FileBuildPart.ToString();
                        sRevision = myFileVersionInfo.FilePrivatePart.ToString();
                    }
                    else
                    {
                        errmsg = "File not found.";
                    }
                }
                catch (Exception ex)
                {
                    errmsg = ex.Message;
                }
            }

            /// <summary>
            /// Takes a Date and returns the first monday of the week
            /// </summary>
            public static DateTime GetDate_FirstWeek(System.DateTime dayInWeek)
            {
                DateTime firstDayInWeek = dayInWeek.Date;
                // Steps back one day at a time from the date part, so a Monday returns itself, a
                // Sunday goes back six days, and the time of day is always dropped.
                while (firstDayInWeek.DayOfWeek != DayOfWeek.Monday)
                    firstDayInWeek = firstDayInWeek.AddDays(-1);
                return firstDayInWeek;
            }
            
            public static string Init_StringValue(string _String)
            {
                // Turns null into ""; any other value, including whitespace, passes through
                // unchanged.
                _String = (string.IsNullOrEmpty(_String)) ? "" : _String;

                return _String;
            }

            //Get Temporary File
            public static string Get_TemporaryFile(string sFileName)
            {
                string sTempFilename = "";

                string[] sTokens = sFileName.Split('.');

                if (sTokens.Length > 1)
                {
                    // Only the text after the last dot is treated as the extension:
                    // "report.v2.xlsx" becomes "report.v2_DTemp.xlsx", and a name without a dot is
                    // returned unchanged.
                    sTempFilename = string.Join(".", sTokens, 0, sTokens.Length - 1).Trim() + "_DTemp" + "." + sTokens[sTokens.Length - 1];
                }
                else
                {
                    sTempFilename = sFileName;
                }

                return sTempFilename;

            }
        }

        public class Format_Value
        {
            public static string Fix_StringLenght(string _Str, int _maxSize)
            {
                // _Str must not be null; it is cut to _maxSize characters and then trimmed at both
                // ends, so the result can be shorter than _maxSize.
                int iSize = _Str.Length;

                if (iSize > _maxSize)
                {
                    _Str = _Str.Substring(0, _maxSize);
                }

                return _Str.Trim();
            }
        }

        //Window Form
        public class Win_Form
        {

            public static bool Close_Screen()
            {
                bool bClose = false;
                // Returns true only when the user answers Yes.
                if (MessageBox.Show("Close this Screen ?", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                { bClose = true; }

                return bClose;
            }

            //close screen message

            public static bool Close_Screen(string _Msg)
            {
                bool bClose = false;
                // The caller's message comes first, followed by a blank line, and then the
                // question.
                if (MessageBox.Show(string.Format("{0}{1}{2} Close this System ?", _Msg, System.Environment.NewLine, System.Environment.NewLine), "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                { bClose = true; }

                return bClose;
            }

            //Open Child Form
            public static void Open_TabForm(Object MainForm, string FormLabel, ref Form childForm, WinForm_Style FType)
            {
                Form pForm = (Form)MainForm;

                foreach (Form chld in pForm.MdiChildren)
                {
                    // SingleTabPage looks for an open child with the same Name; other styles look
                    // for the same trimmed caption. A match is activated, and childForm becomes
                    // null so the caller knows nothing new was shown.
                    if (WinForm_Style.SingleTabPage == FType)
                    {
                        if (chld.Name == childForm.Name)
                        {
                            chld.Activate();
                            childForm = null;
                            return;
                        }
                        else
                        { continue; }
                    }
                    else
                    {
                        if (chld.Text.Trim() == FormLabel.Trim())
                        {
                            chld.Activate();
                            childForm = null;
                            return;
                        }
                        else
                        { continue; }
                    }
                }

                childForm.Text = FormLabel.Trim();

                childForm.MdiParent = pForm;
                childForm.Show();

                // A form left disabled after Show is closed at once.
                if (childForm.Enabled != true)
                {
                    childForm.Close();
                }

            }

            /// <summary>
            /// Matches on caption only; the new form's caption is not changed.
            /// </summary>
            public static void Open_WinForm(Object MainForm, string FormLabel, ref Form childForm)
            {
                Form pForm = (Form)MainForm;

                foreach (Form chld in pForm.MdiChildren)
                {
                    if (chld.Text.Trim() == FormLabel.Trim())
                    {
                        chld.Activate();
                        childForm = null;
                        return;
                    }
                    else
                    { continue; }
                }

                childForm.MdiParent = pForm;
                childForm.Show();
            }

            public static void Open_SecondForm(ref Form childForm, string FormLabel, Form parentForm, ClosePrevouisForm CloseForm_Yes)
            {
                try
                {
                    foreach (Form FrmChild in parentForm.MdiParent.MdiChildren)
                    {
                        // Siblings are the children of parentForm's MDI parent. With
                        // ClosePrevouisForm.Yes, each sibling with the same Name is closed and the
                        // new instance replaces it; otherwise the first match is activated.
                        if (FrmChild.Name == childForm.Name)
                        {
                                if (ClosePrevouisForm.Yes == CloseForm_Yes)
                                {
                                    FrmChild.Close();
                                }
                                else
                                {
                                    FrmChild.Activate();
                                    childForm = null;
                                    return;
                                }
                        }
                    }

                    if (FormLabel != "")
                    { childForm.Text = FormLabel.Trim(); }

                    childForm.MdiParent = parentForm.MdiParent;
                    childForm.Show();
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Frm Error:" + "\n" + ex.Message);
                }
            }

            public static void NOpen_SecondForm(ref Form childForm, string FormLabel, Form parentForm, ClosePrevouisForm CloseForm_Yes)
            {
                try
                {
                    int openMore = 0;
                    foreach (Form FrmChild in parentForm.MdiParent.MdiChildren)
                    {
                        // The cap counts siblings whose Name contains the child's Name. With
                        // MaximumTab 2, a third instance may open but a fourth is refused: the
                        // method returns without showing anything and leaves childForm set.
                        if (FrmChild.Name.IndexOf(childForm.Name) > -1)
                        {
                            openMore++;
                        }
                    }

                    if (openMore > GlobalParameter.MaximumTab)
                    {
                        return;
                    }



                    foreach (Form FrmChild in parentForm.MdiParent.MdiChildren)
                    {
                        if (FrmChild.Name == FormLabel)
                        {
                                if (ClosePrevouisForm.Yes == CloseForm_Yes)
                                {
                                    FrmChild.Close();
                                }
                                else
                                {
                                    FrmChild.Activate();
                                    childForm = null;
                                    return;
                                }
                        }
                    }

                    if (FormLabel != "")
                    { childForm.Text = FormLabel.Trim(); }

                    // Naming the form after its label lets the label search above find this
                    // instance on later calls.
                    childForm.Name = FormLabel;
                    childForm.MdiParent = parentForm.MdiParent;
                    childForm.Show();
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Frm Error:" + "\n" + ex.Message);
                }
            }

            /// <summary>
            /// Works like Open_TabForm, but the label becomes the caption only for MultiTabPage; a
            /// SingleTabPage form keeps its own caption.
            /// </summary>
            public static void OpenForm_Single(Object MainForm, string FormLabel, ref Form childForm, WinForm_Style FType)
            {
                Form pForm = (Form)MainForm;
                foreach (Form chld in pForm.MdiChildren)
                {
                    if (WinForm_Style.SingleTabPage == FType)
                    {
                        if (chld.Name == childForm.Name)
                        {
                            chld.Activate();
                            childForm = null;
                            return;
                        }
                        else
                        { continue; }
                    }
                    else
                    {
                        if (chld.Text.Trim() == FormLabel.Trim())
                        {
                            chld.Activate();
                            childForm = null;
                            return;
                        }
                        else
                        { continue; }
                    }

                }
                if (WinForm_Style.MultiTabPage == FType)
                {
                    childForm.Text = FormLabel.Trim();
                }

                childForm.MdiParent = pForm;
                childForm.Show();

                if (childForm.Enabled != true)
                {
                    childForm.Close();
                }

            }
        }

        public class Machine_Info
        {
            //Processor Id
            public static string Get_CPU_ID()
            {
                string cpuInfo = "";
                try
                {
                    // Runs a WMI query over Win32_Processor; on a machine with several processors,
                    // the loop keeps the last one's ID.
                    ManagementObjectSearcher objSearcher = new ManagementObjectSearcher("Select ProcessorID From Win32_processor");
                    ManagementObjectCollection objCollection = objSearcher.Get();
                    foreach (ManagementObject managObj in objCollection)
                    {
                        cpuInfo = managObj["ProcessorID"].ToString();
                    }
                    return cpuInfo;
                }
                catch (Exception)
                {

                    // Any failure, such as WMI being unavailable or a null ProcessorID, returns
                    // whatever ID was read before it, possibly "".
                    return cpuInfo;
                }

            }

            public static string Get_MAC_Address()
            {
                string sMacAddress = "";

                foreach (NetworkInterface nic in NetworkInterface.GetAllNetworkInterfaces())
                {
                    // Takes the first Ethernet interface that is up and stops; wireless interfaces
                    // and interfaces that are down are skipped, and "" comes back when none is
                    // found.
                    if (nic.NetworkInterfaceType == NetworkInterfaceType.Ethernet)
                    {
                        if (nic.OperationalStatus == OperationalStatus.Up)
                        {
                            sMacAddress = sMacAddress + nic.GetPhysicalAddress().ToString();
                            break;
                        }
                    }
                }

                return sMacAddress;
            }
        }

        public class IXNEDEX_Use
        {
            //Get Shipment Mode

            public static string Get_ShipmentMode(string _SMK_Module)
            {
                string sValue = "";

                // K1, K2, K3, K8 and K9 map to their digit; any other code, including null, falls
                // to the default "1", the same result as K1.
                switch (_SMK_Module)
                {
                    case "K1":
                        sValue = "1";
                        break;
                    case "K2":
                        sValue = "2";
                        break;
                    case "K3":
                        sValue = "3";
                        break;
                    case "K8":
                        sValue = "8";
                        break;
                    case "K9":
                        sValue = "9";
                        break;
                    default:
                        sValue = "1";
                        break;
                }

                return sValue;
            }

        }
    }
}

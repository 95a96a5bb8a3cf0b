/*
 * Holds the shared value types, settings and static helpers used by the forms of a WinForms
 * application built on DevExpress controls. Appl_TableKey carries record keys and query strings
 * between screens, and Set_KeyValue normalises a key before use. Desktop_UI keeps ribbon-style and
 * skin names in one static DataSet: GetValue_UI reloads it from Skin.xml beside the executable,
 * and Save_Skin edits its single row and rewrites that file. The remaining classes hold constant
 * application and module codes and read typed values from editors, many of which show text as
 * "code - description".
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid;
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Management;
using System.Windows.Forms;

namespace SolvoRio.Library_Resources
{
    #region "Basic Structure"

    /// <summary>
    /// A struct, so assigning or passing it copies every field, but DataRow is a reference and
    /// copies still point at the same row.
    /// </summary>
    public struct Appl_TableKey
    {
        public string BranchID;
        public string CE_JobNo;
        public string Job_No;
        public string Trade_DocNo;
        public string BL_No;
        public string SCN_No;
        public string ROT_No;
        public string CT_No;
        public string Booking_No;
        public string Account_No;
        public string Type;
        public string TableName;
        public string EntryMode;
        public string Master_Key;
        public string Master_No;
        public string CodeID;
        public string Trx_Type;
        public string Trx_Time;
        /// <summary>
        /// DateTime cannot be null, so Init_KeyValue puts RA_Parameter.Default_Value.Date_Value
        /// here to mark the date as empty.
        /// </summary>
        public DateTime Trx_Date;
        public string SeekSQL;
        public string SeekKey;
        public string Select_String;
        public string SeekRecord_Key;
        public string Select_SQL;
        public bool SeekKey_Change;
        public string Module_ID;
        public string Misc_No;
        public string TableKey1;
        public string Line_No;
        public string Rec_GUID;
        public string eDoc_GUID;
        public DataRow DataRow;

        /// <summary>
        /// Ignores the fields of the instance it is called on and returns a new key: BranchID from
        /// GlobalParameter, most strings "", Trx_Date the default date. TableName, SeekSQL,
        /// SeekKey, Select_String, SeekRecord_Key, Line_No and eDoc_GUID are not assigned, so they
        /// stay null.
        /// </summary>
        public Appl_TableKey Init_KeyValue()
        {
            Appl_TableKey Init_Key = new Appl_TableKey
            {
                BranchID = GlobalParameter.BranchID,
                EntryMode = "",
                Job_No = "",
                CE_JobNo = "",
                Trade_DocNo = "",
                CT_No = "",
                ROT_No = "",
                Master_Key = "",
                Master_No = "",
                CodeID = "",
                BL_No = "",
                SCN_No = "",
                Account_No = "",
                TableKey1 = "",
                Misc_No = "",
                Booking_No = "",
                Type = "",
                Trx_Type = "",
                Trx_Time = "",
                Trx_Date = RA_Parameter.Default_Value.Date_Value,
                SeekKey_Change = false,
                Select_SQL = "",
                Rec_GUID = "",
                Module_ID = "",
                DataRow = null
            };

            return Init_Key;
        }

        /// <summary>
        /// Returns a normalised copy of _Key in which null or empty strings become "". Most fields
        /// are trimmed, so " J01 " becomes "J01" and whitespace-only text becomes "". SeekKey,
        /// SeekSQL, Select_String, SeekRecord_Key, Trx_Time and Account_No are copied untrimmed. An
        /// empty BranchID falls back to GlobalParameter.BranchID. TableKey1 and the other trimmed
        /// fields never come back null.
        /// </summary>
        public Appl_TableKey Set_KeyValue(Appl_TableKey _Key)
        {
            Appl_TableKey Init_Key = new Appl_TableKey
            {
                BranchID = string.IsNullOrEmpty(_Key.BranchID) ? GlobalParameter.BranchID : _Key.BranchID,
                CodeID = string.IsNullOrEmpty(_Key.CodeID) ? "" : _Key.CodeID.Trim(),
                EntryMode = string.IsNullOrEmpty(_Key.EntryMode) ? "" : _Key.EntryMode.Trim(),
                TableKey1 = string.IsNullOrEmpty(_Key.TableKey1) ? "" : _Key.TableKey1.Trim(),
                Trade_DocNo = string.IsNullOrEmpty(_Key.Trade_DocNo) ? "" : _Key.Trade_DocNo.Trim(),
                Misc_No = string.IsNullOrEmpty(_Key.Misc_No) ? "" : _Key.Misc_No.Trim(),
                Booking_No = string.IsNullOrEmpty(_Key.Booking_No) ? "" : _Key.Booking_No.Trim(),
                Job_No = string.IsNullOrEmpty(_Key.Job_No) ? "" : _Key.Job_No.Trim(),
                CE_JobNo = string.IsNullOrEmpty(_Key.CE_JobNo) ? "" : _Key.CE_JobNo.Trim(),
                Type = string.IsNullOrEmpty(_Key.Type) ? "" : _Key.Type.Trim(),
                Trx_Type = string.IsNullOrEmpty(_Key.Trx_Type) ? "" : _Key.Trx_Type.Trim(),
                Line_No = string.IsNullOrEmpty(_Key.Line_No) ? "" : _Key.Line_No.Trim(),
                BL_No = string.IsNullOrEmpty(_Key.BL_No) ? "" : _Key.BL_No.Trim(),
                Master_Key = string.IsNullOrEmpty(_Key.Master_Key) ? "" : _Key.Master_Key.Trim(),
                ROT_No = string.IsNullOrEmpty(_Key.ROT_No) ? "" : _Key.ROT_No.Trim(),
                TableName = string.IsNullOrEmpty(_Key.TableName) ? "" : _Key.TableName.Trim(),
                Select_SQL = string.IsNullOrEmpty(_Key.Select_SQL) ? "" : _Key.Select_SQL.Trim(),
                Master_No = string.IsNullOrEmpty(_Key.Master_No) ? "" : _Key.Master_No.Trim(),
                Rec_GUID = string.IsNullOrEmpty(_Key.Rec_GUID) ? "" : _Key.Rec_GUID.Trim(),
                eDoc_GUID = string.IsNullOrEmpty(_Key.eDoc_GUID) ? "" : _Key.eDoc_GUID.Trim(),
                SCN_No = string.IsNullOrEmpty(_Key.SCN_No) ? "" : _Key.SCN_No.Trim(),
                CT_No = string.IsNullOrEmpty(_Key.CT_No) ? "" : _Key.CT_No.Trim(),
                SeekKey_Change = _Key.SeekKey_Change,
                SeekKey = string.IsNullOrEmpty(_Key.SeekKey) ? "" : _Key.SeekKey,
                SeekSQL = string.IsNullOrEmpty(_Key.SeekSQL) ? "" : _Key.SeekSQL,
                Select_String = string.IsNullOrEmpty(_Key.Select_String) ? "" : _Key.Select_String,
                SeekRecord_Key = string.IsNullOrEmpty(_Key.SeekRecord_Key) ? "" : _Key.SeekRecord_Key,
                Trx_Date = _Key.Trx_Date,
                Trx_Time = string.IsNullOrEmpty(_Key.Trx_Time) ? "" : _Key.Trx_Time,
                Account_No = string.IsNullOrEmpty(_Key.Account_No) ? "" : _Key.Account_No,
                DataRow = _Key.DataRow,
                Module_ID = string.IsNullOrEmpty(_Key.Module_ID) ? "" : _Key.Module_ID.Trim()
            };

            return Init_Key;
        }
    }

    /// <summary>
    /// All static, so there is one process-wide copy. BranchID takes GlobalParameter.BranchID once,
    /// when this class's static fields are initialised, and does not follow later changes to it.
    /// </summary>
    public class RA_CompanyInfo
    {
        public static string BranchID = GlobalParameter.BranchID;
        public static string Name = "";
        public static string Name2 = "";
        public static string ROC_No = "";
        public static string Category = "";
        public static string Address1 = "";
        public static string Address2 = "";
        public static string Address3 = "";
        public static string Post_Code = "";
        public static string TelNo = "";
        public static string FaxNo = "";
        public static string Company_Location = "";
        public static string ROC_Type = "";
        public static string OnlineID = "";
        public static string Contact_Name = "";
        public static string Contact_Level = "";
        public static string Agent_Code = "";
        public static string User_ID = "";
        public static string Acct_No = "";
        public static string Password = "";
    }

    #endregion "Basic Structure"

    #region "Resources Lookup"

    /// <summary>
    /// Describes a code/description lookup: which columns to show, their widths and captions, the
    /// table to read and what to return on selection.
    /// </summary>
    public struct RA_LookupValue
    {
        public string Code_ID;
        public int Code_Size;
        public string Code_Caption;
        public string Description;
        public int Desc_Size;
        public string Desc_Caption;
        public string DBTableName;
        public string Lookup_Table;
        public string Lookup_Choice;
        public string Type_Code;

        /// <summary>
        /// Ignores the instance's fields and returns defaults: column CODE 5 wide, captioned
        /// "Code"; DESCRIPTION 35 wide; table names empty; return both code and description.
        /// </summary>
        public RA_LookupValue Init_Value()
        {
            RA_LookupValue Init_Value = new RA_LookupValue
            {
                Code_ID = "CODE",
                Code_Size = 5,
                Code_Caption = "Code",
                Description = "DESCRIPTION",
                Desc_Size = 35,
                Desc_Caption = "Description",
                DBTableName = "",
                Lookup_Table = "",
                Type_Code = "",
                Lookup_Choice = RA_ReturnValue.CodeAndDescription
            };

            return Init_Value;
        }
    }

    #endregion "Resources Lookup"

    #region "Entity Structure "

    [Serializable]
    public class RA_UITools
    {
        #region "RA_UITools"

        /// <summary>
        /// Holds a ribbon style name and a skin name as plain strings. Set_RibbonStyle turns the
        /// ribbon style name into a control setting.
        /// </summary>
        [Serializable]
        public struct Entity_FieldName
        {
            public string Ribbon_Style;
            public string Color_Theme;

            /// <summary>
            /// These defaults stay in place when Skin.xml is absent or lacks a column, and
            /// "Office2007" matches a case in Set_RibbonStyle.
            /// </summary>
            public Entity_FieldName Init_FieldName()
            {
                Entity_FieldName sFieldValue = new Entity_FieldName
                {
                    Color_Theme = "DevExpress Style",
                    Ribbon_Style = "Office2007"
                };

                return sFieldValue;
            }
        }

        #endregion "RA_UITools"

        #region "DesktopUI"

        [Serializable]
        public class Desktop_UI
        {
            /// <summary>
            /// The one shared in-memory copy of Skin.xml. Save_Skin writes back whatever
            /// GetValue_UI last loaded, plus its own edit.
            /// </summary>
            private static DataSet SkinDBDataset = new DataSet();
            private static string Skin_TableName = "SKIN";
            /// <summary>
            /// Resolved against Application.StartupPath, so the settings file sits beside the
            /// executable, not in the working directory.
            /// </summary>
            private static string Setting_Filename = Path.Combine(Application.StartupPath, "Skin.xml");

            /// <summary>
            /// Starts from Init_FieldName defaults and overwrites each value only when the file
            /// exists and its SKIN table has that column. Only the first row is read.
            /// </summary>
            public static Entity_FieldName GetValue_UI()
            {
                Entity_FieldName gt_FieldValues = new Entity_FieldName();
                gt_FieldValues = gt_FieldValues.Init_FieldName();

                // Clears tables from an earlier load. Without this, ReadXml would add rows to the
                // existing table and Rows[0] would still hold the old values.
                SkinDBDataset.Reset();
                if (File.Exists(Setting_Filename))
                {
                    // FileShare.ReadWrite lets this open succeed while another handle has the file
                    // open.
                    using (FileStream fileStream = new FileStream(Setting_Filename, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite))
                    {
                        SkinDBDataset.ReadXml(fileStream);
                    }

                    if (SkinDBDataset.Tables[Skin_TableName].Rows.Count > 0)
                    {
                        if (SkinDBDataset.Tables[Skin_TableName].Columns.Contains("Color_Theme"))
                            gt_FieldValues.Color_Theme = SkinDBDataset.Tables[Skin_TableName].Rows[0]["Color_Theme"].ToString();

                        if (SkinDBDataset.Tables[Skin_TableName].Columns.Contains("Ribbon_Style"))
                            gt_FieldValues.Ribbon_Style = SkinDBDataset.Tables[Skin_TableName].Rows[0]["Ribbon_Style"].ToString();
                    }
                }

                return gt_FieldValues;
            }

            /// <summary>
            /// FileMode.Create truncates any existing file, so the file ends up holding exactly the
            /// DataSet's current contents.
            /// </summary>
            private static void Save_SettingFile()
            {
                using (FileStream fileStream = new FileStream(Setting_Filename, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite))
                {
                    SkinDBDataset.WriteXml(fileStream);
                }
            }

            /// <summary>
            /// Creates the SKIN table with its two string columns when the DataSet has none, as
            /// after Reset with no file. Any exception here is swallowed.
            /// </summary>
            private static void Check_TableExist()
            {
                try
                {
                    if (!SkinDBDataset.Tables.Contains(Skin_TableName))
                    {
                        DataTable dt = new DataTable(Skin_TableName);
                        dt.Columns.Add("Ribbon_Style", typeof(string));
                        dt.Columns.Add("Color_Theme", typeof(string));

                        SkinDBDataset.Tables.Add(dt);
                    }
                }
                catch (Exception)
                { }
            }

            /// <summary>
            /// Keeps a single settings row: the existing first row is edited in place, otherwise a
            /// new row is filled and added. The whole DataSet is then written to Skin.xml.
            /// </summary>
            public static void Save_Skin(Entity_FieldName sSkin_Name)
            {
                Check_TableExist();

                DataRow drTheme = null;
                // NewRow only creates a detached row with the table's columns. It is not yet in
                // Rows, so the count is still 0 when checked again below.
                if (SkinDBDataset.Tables[Skin_TableName].Rows.Count == 0)
                {
                    drTheme = SkinDBDataset.Tables[Skin_TableName].NewRow();
                }
                else
                {
                    drTheme = SkinDBDataset.Tables[Skin_TableName].Rows[0];
                }

                drTheme["Ribbon_Style"] = sSkin_Name.Ribbon_Style;
                drTheme["Color_Theme"] = sSkin_Name.Color_Theme;

                // The count is tested again here because only a new, detached row needs adding. An
                // existing row edited in place is already in the table.
                if (SkinDBDataset.Tables[Skin_TableName].Rows.Count == 0)
                {
                    SkinDBDataset.Tables[Skin_TableName].Rows.Add(drTheme);
                }

                Save_SettingFile();
            }

            /// <summary>
            /// Maps a stored style name to the matching RibbonControlStyle. Matching is exact and
            /// case-sensitive. An unknown or empty name leaves the control's current style
            /// unchanged.
            /// </summary>
            public static void Set_RibbonStyle(DevExpress.XtraBars.Ribbon.RibbonControl _RibbonControl, string UI_Value)
            {
                switch (UI_Value)
                {
                    case "MacOffice":
                        _RibbonControl.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.MacOffice;
                        break;

                    case "Office2007":
                        _RibbonControl.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2007;
                        break;

                    case "Office2010":
                        _RibbonControl.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2010;
                        break;

                    case "Office2013":
                        _RibbonControl.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2013;
                        break;

                    case "OfficeUniversal":
                        _RibbonControl.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.OfficeUniversal;
                        break;

                    case "TabletOffice":
                        _RibbonControl.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.TabletOffice;
                        break;
                }
            }
        }

        /// <summary>
        /// Identifies which of the two desktop settings is meant: 1 for ribbon style, 2 for skin
        /// theme.
        /// </summary>
        public enum RA_UIType : int
        {
            Ribbon_Style = 1,
            Skin_Themes = 2,
        }

        #endregion "DesktopUI"
    }

    /// <summary>
    /// Static and writable, so any assignment is seen process-wide. Appl_ID starts empty.
    /// </summary>
    public class RA_LicensInfo
    {
        public static string License_Profile = "LicNo_Profile";
        public static string Company_Profile = "RA_Profile";
        public static string DB_Server = "SystemDB";
        public static string Appl_ID = "";
    }

    public class RA_ModuleID
    {
        public const string Job_File = "JRM";
        public const string Job_Order = "SB";
        public const string Payment_Req = "PRQ";
    }

    /// <summary>
    /// Cargo_Enterprise and Simple_CargoEnterprise share the same value, so a comparison against
    /// the code cannot tell them apart.
    /// </summary>
    public class RA_ApplID
    {
        public const string Cargo_Enterprise = "RA_CE";
        public const string Simple_CargoEnterprise = "RA_CE";
        public const string Cross_Border = "CDS_CL";
        public const string IXNEDEX_FJB = "IXNEDEX_FJB";
        public const string Cargo_Unify = "IXNEDEX_CU";
        public const string Cargo_Declare = "CE_DECLARE";
        public const string IXNEDEX_Haulage = "CE_HAULAGE";
        public const string FSPG_CN = "FSPG_CN";
        public const string FSPG_FA = "FSPG_FA";
        public const string EMS_SA = "EMS_SA";
        public const string EMS_FF = "EMS_FF";
        public const string ERMS_Appl = "ERMS_15";
        public const string ERMS_Finance = "RA_FIN";
        public const string PKNet_FA = "PKNet_FA";
        public const string PKNet_Depot = "PKNet_DEPOT";
        public const string My1Port = "My1Port";
        public const string CDS_FSPG = "CDS_FSPG";
        public const string CDS_SMK = "CDS_SMK";
        public const string CDS_FTZ = "CDS_FTZ";
        public const string Old_CC = "OLD_CE";
        public const string SMK_Extra = "SMKEXTRA";
        public const string Gateway_Host = "eGateway";
        public const string Gateway_eTalk = "eGateway_Talk";
        public const string RA_LicKey = "RA_LicKey";
        public const string ICT_OLDCMS = "OLD_CMS";
    }

    public class Get_UserValue
    {
        internal class ArrayValue
        {
            /// <summary>
            /// Each entry is "digit - label", padded to the same width.
            /// </summary>
            public static string[] UserLevel = new String[] {"1 - User         ",
                                                         "2 - Supervisor   ",
                                                         "3 - Administrator"};
        }

        /// <summary>
        /// Passes the padded user-level list, TrxValue and 1 to RA_ArrayClass.Get_ArrayValue and
        /// returns its result unchanged.
        /// </summary>
        public static string User_Level(string TrxValue)
        {
            string ReturnValue = RA_ArrayClass.Get_ArrayValue(ArrayValue.UserLevel, TrxValue, 1);

            return ReturnValue;
        }
    }

    public class RA_InputMandatory
    {
        /// <summary>
        /// Runs the mandatory-text check through the validation provider. On failure it moves focus
        /// to the control so the user lands on the field to correct. Either way the validator's
        /// result is returned.
        /// </summary>
        public static bool string_Value(TextEdit _InputControl, DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider dxValidationProvider1)
        {
            bool val = RA_InputFields.StringText_Mandatory(ref dxValidationProvider1, _InputControl);

            if (val == false)
            {
                _InputControl.Focus();
                return val;
            }
            else
                return val;
        }

        /// <summary>
        /// Same flow as string_Value, but checks the input as a number with the given number style
        /// and precision.
        /// </summary>
        public static bool Decimal_Value(TextEdit _InputControl, Number_Style _Value, Precision_Style _Precision, DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider dxValidationProvider1)
        {
            bool val = RA_InputFields.NumericInput_Value(ref dxValidationProvider1, _InputControl, _Value, _Precision);

            if (val == false)
            {
                _InputControl.Focus();
                return val;
            }
            else
                return val;
        }
    }

    public class RA_LookupEditor
    {
        /// <summary>
        /// Returns the trimmed "Code" column of the selected lookup row, or "" when nothing is
        /// selected. The cast needs the lookup's rows to be DataRowView, as with a DataTable or
        /// DataView data source; other row types throw InvalidCastException.
        /// </summary>
        public static string Currency(LookUpEdit _LookupValue)
        {
            string _Code = "";
            //Get Selected DataRow
            DataRowView dataRowView = (DataRowView)_LookupValue.GetSelectedDataRow();

            //Check DataRow is existing.
            if (dataRowView != null)
            {
                _Code = dataRowView["Code"].ToString().Trim();
            }

            return _Code;
        }
    }

    public class RA_InputEditor
    {
        /// <summary>
        /// Fills the editor only when its trimmed text is empty, so a value the user typed is never
        /// overwritten; whitespace-only text counts as empty. Passes Editable.Yes to
        /// RA_DisplayFields.InputValue.
        /// </summary>
        public static void Set_DefaultValue(TextEdit _Input, string _Value)
        {
            //User must initial setting _Input Field.

            string _SValue = Get_StringValue(_Input);
            if (string.IsNullOrEmpty(_SValue))
            {
                RA_DisplayFields.InputValue(_Input, _Value, Editable.Yes);
            }
        }

        /// <summary>
        /// An empty text box returns RA_Parameter.Default_Value.Date_Value instead of the editor's
        /// DateTime. The test is on Text length, so whitespace is not treated as empty.
        /// </summary>
        public static DateTime Get_DateValue(DevExpress.XtraEditors.DateEdit mInput)
        {
            DateTime mDateValue;

            if (mInput.Text.Length > 0)
            {
                mDateValue = mInput.DateTime;
            }
            else
            {
                mDateValue = RA_Parameter.Default_Value.Date_Value;
            }

            return mDateValue;
        }

        /// <summary>
        /// Empty text gives 0. Otherwise the text is parsed with the current culture, so "1,234.50"
        /// under en-US gives 1234.50. Whitespace-only or non-numeric text throws FormatException.
        /// </summary>
        public static decimal Get_NumericValue(TextEdit mTextEditor)
        {
            decimal nDecimalValue = 0.00m;

            if (string.IsNullOrEmpty(mTextEditor.Text))
            {
                return nDecimalValue;
            }
            else
            {
                nDecimalValue = Convert.ToDecimal(mTextEditor.Text);
                return nDecimalValue;
            }
        }

        /// <summary>
        /// Empty text gives 0. Otherwise the trimmed text is parsed as a double in the current
        /// culture. Text that is not a number throws FormatException.
        /// </summary>
        public static double Get_DoubleValue(TextEdit mTextEditor)
        {
            double dDoubleValue = 0.00;

            if (string.IsNullOrEmpty(mTextEditor.Text))
            {
                return dDoubleValue;
            }
            else
            {
                dDoubleValue = Convert.ToDouble(mTextEditor.Text.Trim());
                return dDoubleValue;
            }
        }

        /// <summary>
        /// Returns "" for null or empty text, otherwise the trimmed text.
        /// </summary>
        public static string Get_StringValue(TextEdit mTextEditor)
        {
            string sReturnValue = "";

            if (string.IsNullOrEmpty(mTextEditor.Text))
            {
                return sReturnValue;
            }
            else
            {
                sReturnValue = mTextEditor.Text.Trim();
                return sReturnValue;
            }
        }

        /// <summary>
        /// Empty text gives 0. Otherwise the text must be a whole number: "12.5" throws
        /// FormatException, and values outside the int range throw OverflowException.
        /// </summary>
        public static int Get_IntegerValue(TextEdit mTextEditor)
        {
            int iIntegerValue = 0;

            if (string.IsNullOrEmpty(mTextEditor.Text))
            {
                return iIntegerValue;
            }
            else
            {
                iIntegerValue = Convert.ToInt32(mTextEditor.Text);
                return iIntegerValue;
            }
        }

        /// <summary>
        /// Splits at the first hyphen only and returns the trimmed remainder, so hyphens inside the
        /// description survive. "USD - US Dollar" gives "US Dollar", "A-B-C" gives "B-C", and text
        /// with no hyphen comes back whole and trimmed.
        /// </summary>
        public static string GetLookup_Desc(TextEdit mTextEditor)
        {
            string sReturnValue = "";
            string[] sSplitData;

            if (string.IsNullOrEmpty(mTextEditor.Text))
            {
                return sReturnValue;
            }
            else
            {
                if (mTextEditor.Text.Contains("-"))
                {
                    sSplitData = mTextEditor.Text.Split(new[] { '-' }, 2);
                    sReturnValue = sSplitData[1].Trim();
                }
                else
                {
                    sReturnValue = mTextEditor.Text.Trim();
                }
                return sReturnValue;
            }
        }

        /// <summary>
        /// ComboBoxEdit version of the text-editor overload, with the same first-hyphen split.
        /// </summary>
        public static string GetLookup_Desc(ComboBoxEdit mTextEditor)
        {
            string sReturnValue = "";
            string[] sSplitData;

            if (string.IsNullOrEmpty(mTextEditor.Text))
            {
                return sReturnValue;
            }
            else
            {
                if (mTextEditor.Text.Contains("-"))
                {
                    sSplitData = mTextEditor.Text.Split(new[] { '-' }, 2);
                    sReturnValue = sSplitData[1].Trim();
                }
                else
                {
                    sReturnValue = mTextEditor.Text.Trim();
                }
                return sReturnValue;
            }
        }

        /// <summary>
        /// Returns the trimmed part before the first hyphen: "USD - US Dollar" gives "USD", "-X"
        /// gives "". Text without a hyphen is returned whole and trimmed.
        /// </summary>
        public static string Get_LookupValue(TextEdit mTextEditor)
        {
            string sReturnValue = "";
            string[] sSplitData;

            if (string.IsNullOrEmpty(mTextEditor.Text))
            {
                return sReturnValue;
            }
            else
            {
                if (mTextEditor.Text.Contains("-"))
                {
                    sSplitData = mTextEditor.Text.Split('-');
                    sReturnValue = sSplitData[0].Trim();
                }
                else
                {
                    sReturnValue = mTextEditor.Text.Trim();
                }
                return sReturnValue;
            }
        }

        /// <summary>
        /// ComboBoxEdit version of the text-editor overload.
        /// </summary>
        public static string Get_LookupValue(ComboBoxEdit mTextEditor)
        {
            string sReturnValue = "";
            string[] sSplitData;

            if (string.IsNullOrEmpty(mTextEditor.Text))
            {
                return sReturnValue;
            }
            else
            {
                if (mTextEditor.Text.Contains("-"))
                {
                    sSplitData = mTextEditor.Text.Split('-');
                    sReturnValue = sSplitData[0].Trim();
                }
                else
                {
                    sReturnValue = mTextEditor.Text.Trim();
                }
                return sReturnValue;
            }
        }

        /// <summary>
        /// Only CheckState.Checked gives true; both Unchecked and Indeterminate give false.
        /// </summary>
        public static bool Get_CheckValue(CheckEdit mTextInput)
        {
            bool bReturnValue = false;

            if (mTextInput.CheckState == CheckState.Checked)
            {
                bReturnValue = true;
            }
            else
            {
                bReturnValue = false;
            }

            return bReturnValue;
        }

        /// <summary>
        /// Builds a list of item codes, each taken from before the first hyphen of the item's
        /// Description. A ";" is appended after each code while the running string is non-empty.
        /// Items "A - Alpha" and "B - Beta" give "A;B;", with a trailing separator.
        /// </summary>
        public static string Get_GroupCheckValue(DevExpress.XtraEditors.CheckedListBoxControl mTextInput)
        {
            string[] sSplitData;
            string sReturnValue = "";

            foreach (DevExpress.XtraEditors.Controls.CheckedListBoxItem item in mTextInput.CheckedItems)
            {
                if (item.CheckState == CheckState.Checked)
                {
                    sSplitData = item.Description.Split('-');
                    sReturnValue += sSplitData[0].Trim();
                    // The test is on the accumulated string, not on this code, so an empty code
                    // after "A;" still adds a separator and gives "A;;".
                    if (sReturnValue != "")
                    {
                        sReturnValue += ";";
                    }
                }
            }
            return sReturnValue;
        }

        /// <summary>
        /// Sets the editor's CharacterCasing property, so typed characters take that casing as they
        /// are entered.
        /// </summary>
        public static void SetInputField_CharCase(TextEdit mInput, CharacterCasing mCharType)
        {
            mInput.Properties.CharacterCasing = mCharType;
        }
    }

    #endregion "Entity Structure "
}

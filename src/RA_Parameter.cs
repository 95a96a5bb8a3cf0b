/*
 * Code lists and shared defaults used across the application: access and record modes, login and
 * licence status codes, message-type codes, table names, state and module codes, input formats, a
 * date format and the no-date value. Most members are const strings fixed at compile time; the
 * rest are public static fields that can be changed at run time and are seen by every reader. The
 * input helpers write and compare the no-date value in Default_Value to mean that a date box is
 * empty.
 */
using System;
using System.Windows.Forms;
using System.Globalization;

namespace SolvoRio.Library_Resources
{
    /// <summary>
    /// This class is to store all general properties
    /// </summary>
    public class RA_Parameter
    {
        public RA_Parameter()
        { }

        /// <summary>
        /// Mode Of Acces
        /// </summary>
        public class Access_Mode
        { 
            public const string Read = "READ";
            public const string View = "VIEW";
            public const string Add = "ADD";
            public const string Edit = "EDIT";
            /// <summary>
            /// The stored value differs from the member name ("DEL" for Delete), so compare against
            /// the constant rather than the name.
            /// </summary>
            public const string Delete = "DEL";
        }

        /// <summary>
        /// Login Status
        /// </summary>
        public class Login_Status
        {
            public const string No_SignIn = "No_SignIn";
            public const string Login_Fail = "Login_Fail";
            public const string Sign_Out = "Sign_Out";
            public const string Active = "Active";
        }

        /// <summary>
        /// License Activation Message
        /// </summary>
        public class License_Status
        {
            public const string Expired = "EXP";
            public const string Pending_14 = "P14";
            public const string Pending_30 = "P30";
            public const string Suspend = "SP";
            public const string No_Register = "NR";
            public const string Active = "ACT";
        }

        /// <summary>
        /// Edifact Message Type
        /// </summary>
        public class EDIFact_MsgType
        {
            public const string Original = "9";
            public const string Replacement = "5";
            public const string Cancelation = "1";
        }

        /// <summary>
        /// Create By Key
        /// </summary>
        public class CT_ByKey
        {
            public const string By_CTNo = "CTNO";
            public const string By_GUID = "GUID";
        }

        /// <summary>
        /// Application Version
        /// </summary>
        public class Appl_Version
        {
            public Appl_Version()
            { }
            /// <summary>
            /// Empty until assigned at run time, then shared by every reader.
            /// </summary>
            public static string Appl_ID = "";
            public static string Appl_Name = "";
        }
        /// <summary>
        /// Table's Name
        /// </summary>
        public class TableName
        {
            public TableName()
            { }
            public static string BranchID = "BranchID";
            public static string UserAccount = "UserAccount";
            public static string Profile = "Profile";
            public static string Currency = "Currency";
            public static string TableID = "TableID";
            /// <summary>
            /// The member name and the stored table name differ here: CompanyProfile holds
            /// "CProfile".
            /// </summary>
            public static string CompanyProfile = "CProfile";
        }

        /// <summary>
        /// My State
        /// </summary>
        public class My_State
        {
            public const string Johor = "Johor";
            public const string Melaka = "Melaka";
            public const string Pahang = "Pahang";
            public const string Perak = "Perak";
            public const string Pulau_Pinang = "Pinang";
            public const string Kedah = "Kedah";
            public const string Kelantan = "Kelantan";
            public const string Sabah = "Sabah";
            public const string Serawak = "Serawak";
            public const string Wilayah = "Wilayah";
            public const string Aloh_Star = "Aloh_Star";
            public const string Tenggaru = "Tenggaru";

        }

        /// <summary>
        /// My SMK Module
        /// </summary>
        public class SMK_Module
        {
            public const string K1 = "K1";
            public const string K2 = "K2";
            public const string K3 = "K3";
            public const string K4 = "K4";
            public const string K5 = "K5";
            public const string K6 = "K6";
            public const string K8 = "K8";
            public const string K9 = "K9";
        }

        public class State_ID
        {
            public const string Johor_Baru = "JHB";
            /// <summary>
            /// GlobalParameter.MY_State takes this as its default.
            /// </summary>
            public const string Port_Klang = "PKG";
            public const string Kuantan = "KUA";
            public const string All_State = "ALL";
        }
        /// <summary>
        /// Record Mode
        /// </summary>
        public class Record_Mode
        {
            /// <summary>
            /// The first three are const and the rest are static fields: only the const ones can
            /// serve as switch case labels, and the static ones can be reassigned at run time.
            /// Acknowledge holds "Ack." and Add_New holds "Create", so the stored text differs from
            /// the names.
            /// </summary>
            public const string Update = "Update";
            public const string Remove = "Remove";
            public const string Reply = "Reply";
            public static string New = "New";
            public static string Edit = "Edit";
            public static string Delete = "Delete";
            public static string Submit = "Submit";
            public static string Received = "Received";
            public static string Acknowledge = "Ack.";
            public static string Add_New = "Create";
        }

        /// <summary>
        /// HS Code
        /// </summary>
        public class HS_Code
        {
            public HS_Code()
            {
            }

            /// <summary>
            /// Each underscore is one character place between fixed separators; the first format
            /// has 9 places and the second has 10.
            /// </summary>
            public static string PDK_InputFormat = "____.__ ___";
            public static string AHTN_InputFormat = "____.__.__ __";
        }

        /// <summary>
        /// Return Value
        /// </summary>
        public class Return_Value
        {
            public Return_Value()
            {
            }
            /// <summary>
            /// Same three strings as RA_ReturnValue, kept as separate fields.
            /// </summary>
            public static string CodeAndDescription = "ReturnValue";
            public static string CodeOnly = "CODE";
            public static string DescriptionOnly = "Description";
        }

        /// <summary>
        /// Table's Status
        /// </summary>
        public class DBLayer_Stated
        {
            public DBLayer_Stated()
            {
            }
            public static string Connected = "CONNECTED";
            public static string Disconnect = "DISCONNECT";
            public static string Fail_To_Connect = "FAIL";
        }

        /// <summary>
        /// Default Value
        /// </summary>
        public class Default_Value
        {
            public Default_Value()
            { }
            /// <summary>
            /// Built with useUserOverride false, so it uses the stock en-GB day-first patterns and
            /// ignores user changes to regional settings.
            /// </summary>
            public static DateTimeFormatInfo GB_DateFormat = new CultureInfo("en-GB", false).DateTimeFormat;
            /// <summary>
            /// No-date value: Display_InputField blanks a DateEdit given it, and
            /// GetValue.Date_Value returns it for an empty box. It is parsed with the current
            /// culture, but day and month are equal, so day-first and month-first cultures give the
            /// same result.
            /// </summary>
            public static DateTime Date_Value = Convert.ToDateTime("01/01/1900");
            public static bool Set_ApplDBPath = false;
        }

        /// <summary>
        /// ShipmentType 1=Import, 2=Export
        /// </summary>
        public class Shipment_Mode
        {
            public Shipment_Mode()
            { }

            public class Get_Type
            {
                /// <summary>
                /// Same codes as RA_CodeClass.Shipment_Mode; Get_Type.Import ("1") pairs with
                /// Get_Desc.Import.
                /// </summary>
                public const string Import = "1";
                public const string Export = "2";
            }
            public class Get_Desc
            {
                public const string Import = "Import";
                public const string Export = "Export";
            }
        }

        /// <summary>
        /// Filter Date
        /// </summary>
        public struct Filter_Date
        {
            /// <summary>
            /// A default Filter_Date holds DateTime.MinValue in both fields, not the Default_Value
            /// no-date value, so an unset range has to be checked against MinValue.
            /// </summary>
            public DateTime Start_Date;
            public DateTime End_Date;
        }

        /// <summary>
        /// GUI Color Style
        /// </summary>
        public enum Ribbon_Style
        {
            /// <summary>
            /// Mac Office
            /// </summary>
            MacOffice,
            /// <summary>
            /// Office 2007
            /// </summary>
            Office2007,
            /// <summary>
            /// Office 2010
            /// </summary>
            Office2010,
            /// <summary>
            /// Office 2013
            /// </summary>
            Office2013,
            /// <summary>
            /// Office Universal
            /// </summary>
            OfficeUniversal,
            /// <summary>
            /// Tablet Office
            /// </summary>
            TabletOffice

        }
    }
}

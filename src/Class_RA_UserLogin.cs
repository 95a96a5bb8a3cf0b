/*
 * Holds process-wide settings and code lists in static fields and constants: signed-in user
 * details, application and licence settings, database connection settings, shared DataSets,
 * business-partner and shipment-mode codes, and a name-and-address record. The fields are public
 * and writable, so a value assigned anywhere is seen by every reader. The empty public
 * constructors give instances with no state of their own; the only instance fields are in the
 * Entity_FieldName struct.
 */
using System;

namespace SolvoRio.Library_Resources
{
    /// <summary>
    /// This class is to define login user's paramter
    /// </summary>
    public class RA_UserLogin
    {
        public RA_UserLogin()
        { }

        /// <summary>
        /// Static, so one signed-in user applies to the whole process; each value stays empty until
        /// assigned.
        /// </summary>
        public static string Login_ID = "";
        public static string User_Name = "";
        public static string Position = "";
        public static string User_Type = "";
        public static string Password = "";
    }

    /// <summary>
    /// Strings naming which form of result a lookup should return: code with description, code only
    /// or description only. RA_Parameter.Return_Value holds the same three strings; being static
    /// rather than const, they can be reassigned at run time.
    /// </summary>
    public class RA_ReturnValue
    {
        public RA_ReturnValue()
        {
        }

        /// <summary>
        /// _ReturnType: CodeAndDescription
        /// </summary>
        public static string CodeAndDescription = "ReturnValue";

        /// <summary>
        /// _ReturnType: CodeOnly
        /// </summary>
        public static string CodeOnly = "CODE";

        /// <summary>
        /// _ReturnType: DescriptionOnly
        /// </summary>
        public static string DescriptionOnly = "Description";
    }


    public class RA_BizPartner
    {
        /// <summary>
        /// Each member has an explicit number, so the order of declaration, with Frieght_Forwarder
        /// before Forwarder_Agent, does not affect any code; changing a number changes what
        /// Get_Type returns.
        /// </summary>
        public enum BP_Type
        {
            Local_Trader = 1,
            Oversea_Trader = 2,
            Shipping_Agent = 3,
            Principal_SA = 4,
            Charter_SA = 5,
            Frieght_Forwarder = 7,
            Forwarder_Agent = 6,
            Applicant_NParty = 9,
            Ship_Charter = 8,
            Ship_Owner = 10,
            Other_BP = 11
        }

        public static string Get_Type(BP_Type _Type)
        {
            // Returns the numeric code as text; for example, Shipping_Agent gives "3".
            return ((int)_Type).ToString();
        }

        public static string Get_Desc(BP_Type _Type)
        {
            // Returns the member name with underscores kept; for example, Applicant_NParty gives
            // "Applicant_NParty". A number cast to BP_Type that matches no member comes back as
            // its digits.
            return _Type.ToString();
        }
    }

    public class RA_CodeClass
    {
        public RA_CodeClass()
        { }

        /// <summary>
        /// Same members and numbers as RA_BizPartner.BP_Type, but a distinct type, so a value of
        /// one must be cast through int before the other's methods accept it.
        /// </summary>
        public class Biz_Partner
        {
            public enum BP_Type
            {
                Local_Trader = 1,
                Oversea_Trader = 2,
                Shipping_Agent = 3,
                Principal_SA = 4,
                Charter_SA = 5,
                Frieght_Forwarder = 7,
                Forwarder_Agent = 6,
                Applicant_NParty = 9,
                Ship_Charter = 8,
                Ship_Owner = 10,
                Other_BP = 11
            }

            public static string Get_Type(BP_Type _Type)
            {
                return ((int)_Type).ToString();
            }

            public static string Get_Desc(BP_Type _Type)
            {
                return _Type.ToString();
            }
        } 

        public class Shipment_Mode
        {
            public Shipment_Mode()
            { }

            /// <summary>
            /// Code and description constants share member names, so Get_Type.Import ("1") pairs
            /// with Get_Desc.Import ("Import"). Being const, they are compiled into the code that
            /// uses them.
            /// </summary>
            public class Get_Type
            {
                public const string Import = "1";
                public const string Export = "2";
            }
            public class Get_Desc
            {
                public const string Import = "Import";
                public const string Export = "Export";
            }
        

        }
    }

    /// <summary>
    /// This class is to set global variables
    /// </summary>
    public class GlobalParameter
    {
        public GlobalParameter()
        { }

        public static string My1Port_UserName = "";
        public static string OnlineID = "";
        public static bool JRM_Interface = false;
        public static string Appl_CtrlID = "";
        public static string BranchID = "HQ";
        public static string ModuleID = "";
        public static string UserID = "";
        /// <summary>
        /// Starts from the State_ID constant, so the default state code is "PKG" until reassigned.
        /// </summary>
        public static string MY_State = RA_Parameter.State_ID.Port_Klang;
        public static string ROC_No = "";
        public static string Company_ID="";
        public static string Company_Name="";
        public static string Company_ContactName="";
        public static string DLL_Name="";

        public static string Appl_Version = "";
        public static string Appl_Expired = "";
        public static string Agent_Code = "";
        public static string Appl_Type = "";
        public static string ApplID = "";

        public static string System_ID = "";
        public static string System_ControlState = "";
        public static bool With_LicNo = false;
        public static string License_Type = "";
        public static string License_No = "";

        public static string Path_ApplID = "";
        public static string Appl_SerialNo = "";

        public static int MaximumTab = 3;
        public static int Split_Size = 1000;
        public static bool PKNet_Live = false;
        public static bool Stop_Delete = false;

        public static string Demo_OnlineID = "";
        public static string System_Interface = "";
        public static bool With_API = false;
        public static string SolnoRa_ServiceURL = "http://203.0.113.10:3035/DataDownload/DownloadService.svc";
    }

    /// <summary>
    /// This class is to store signIn user data.
    /// </summary>
    public class My1Port_SignIn
    {
        public My1Port_SignIn()
        { }

        public static string User_ID = "";
        public static string Online_ID = "";
        public static string Password = "";
        public static string Usar_Category = "";
        public static string Login_Status = "";
        public static string Module_ID = "";
        public static string License_No = "";

    }

    /// <summary>
    /// This class is to store application parameter
    /// </summary>
    public class RA_ApplParamter
    {
        public RA_ApplParamter() 
        { }

        /// <summary>
        /// Holds "HQ " with a trailing space, so an exact comparison with GlobalParameter.BranchID
        /// ("HQ") is false unless one side is trimmed.
        /// </summary>
        public static string BranchID = "HQ ";
        public static string ModuleID = "";
        public static string ApplID = "";
        public static string UserID = "";
        public static int Spliter_Position = 1000;
    }

    /// <summary>
    /// This class is to store database path settings
    /// </summary>
    public class Application_DBPath
    {
        public Application_DBPath()
        { }

        public static string SQL_Server = "";
        public static string DB_UserID = "";
        public static string DB_Password = "";
        public static string Trx_DBName = "";
        public static string Table_DBName = "";
        public static string DB_Type = "";

        public static string History_SQL_Server = "";
        public static string History_DB_UserID = "";
        public static string History_DB_Password = "";
        public static string History_SystemDB = "";

        public static string Backup_SQL_Server = "";
        public static string Backup_DB_UserID = "";
        public static string Backup_DB_Password = "";
        public static string Backup_SystemDB = "";

        public static bool Status_OK = false;

    }

    /// <summary>
    /// This class is to manage number decimal
    /// </summary>
    public class StringDecimal
    {
        public StringDecimal()
        { }

        /// <summary>
        /// Zero written with four and with two decimal places, the same widths
        /// Internal_Tools.Set_Precision gives for Four and Two.
        /// </summary>
        public static string Decimal_4place = "0.0000";
        public static string Decimal_2place = "0.00";
    }

    public class GlobalDB_Dataset
    {
        public GlobalDB_Dataset()
        { }

        /// <summary>
        /// Both DataSets are created once, when the class is first used, and shared by every
        /// caller, so tables added or cleared through one reference are seen everywhere.
        /// </summary>
        public static System.Data.DataSet GlobalTable_Dataset = new System.Data.DataSet();
        public static System.Data.DataSet Dataset_CacheManager = new System.Data.DataSet();

    }

    /// <summary>
    /// This class to hold name addess
    /// </summary>
    public class RA_NameAddress
    {
        public RA_NameAddress()
        { }

        /// <summary>
        /// A struct, so assignment copies every field. A default instance has null strings and
        /// Rec_Exist false; Init_NameAddr gives empty strings instead.
        /// </summary>
        public struct Entity_FieldName
        {
            /// <summary>
            /// Branch ID
            /// </summary>
            public string BranchID;
            /// <summary>
            /// Code ID
            /// </summary>
            public string CodeID;
            /// <summary>
            /// My1Port Code ID
            /// </summary>
            public string Online_ID;
            /// <summary>
            /// Name
            /// </summary>
            public string Name;
            /// <summary>
            /// Address 1
            /// </summary>
            public string Address1;
            /// <summary>
            /// Address 2
            /// </summary>
            public string Address2;
            /// <summary>
            /// Address 3
            /// </summary>
            public string Address3;
            /// <summary>
            /// Address 4
            /// </summary>
            public string Address4;
            /// <summary>
            /// ROC Number
            /// </summary>
            public string ROC_No;
            /// <summary>
            /// Post Code
            /// </summary>
            public string Post_Code;
            /// <summary>
            /// Phone Number
            /// </summary>
            public string TelNo;
            /// <summary>
            /// Fax Number
            /// </summary>
            public string FaxNo;
            /// <summary>
            /// Contact Name
            /// </summary>
            public string Contact_Name;

            public bool Rec_Exist;

            /// <summary>
            /// Init Name/Address structure
            /// </summary>
            public Entity_FieldName Init_NameAddr()
            {
                // Builds a new value and leaves the instance it is called on unchanged, so callers
                // must assign the result, as in x = x.Init_NameAddr().
                Entity_FieldName Output = new Entity_FieldName()
                {
                    BranchID = "",
                    CodeID = "", 
                    Online_ID="", 
                    Name="",
                    ROC_No = "", 
                    Address1="",
                    Address2 = "", 
                    Address3 = "",
                    Address4 = "",
                    TelNo = "", 
                    FaxNo = "",
                    Post_Code = "",
                    Contact_Name = "", 
                    Rec_Exist = false
                };
                return Output;
            }
        }
    }
}

/*
 * Holds SQL Server table names and column-definition text as static strings in two nested classes,
 * one for names and one for column lists. Each column list is a parenthesised, comma-separated set
 * of nullable nchar columns that can be placed directly after a table name. The classes pair up by
 * field name: Table_Name.Table_LicNo goes with Table_Structure.Table_LicNo, and
 * Table_Name.Table_Profile goes with Table_Structure.Table_Profile.
 */
namespace SolvoRio.Library_Resources
{
    #region Content

    /*This Class Is Setup About Table Sturcture For SQL Server        */
    /*Table_Name & Table_Structure                                    */
    /*=============================================================  */

    #endregion

    public class RA_DBStructure
    {
        /// <summary>
        /// All members are static, so an instance carries no state, and the constructor does
        /// nothing.
        /// </summary>
        public RA_DBStructure() { }       
        
        public class Table_Name
        {
            public Table_Name() { }

            /// <summary>
            /// These fields are static but not readonly, so any code can reassign a name at run
            /// time, and every later reader sees the new value.
            /// </summary>
            public static string Table_LicNo     = "SMK_LicNo";
            public static string Table_Profile  = "SMK_Profile";
        }

        public class Table_Structure
        {
            public Table_Structure() { }
 
            /// <summary>
            /// Defines 23 columns, all nullable fixed-length nchar. SQL Server pads shorter values
            /// with spaces, so "AB" stored in [ROC_No] nchar(10) reads back as AB plus eight
            /// spaces. The leading space and parenthesis let the text follow a name directly:
            /// "SMK_LicNo" + this gives "SMK_LicNo ([Agent_Name]...".
            /// </summary>
            public static string Table_LicNo =     " ([Agent_Name][nchar](60) NULL, [ROC_No][nchar](10) NULL, [CompanyID][nchar](35) NULL, "                                        +
                                                    " [Address1][nchar](35) NULL, [Address2][nchar](35) NULL, [Address3][nchar](35) NULL, "                                         +
                                                    " [Post_Code][nchar](10) NULL, [Tel_No][nchar](14) NULL, [Fax_No][nchar](14) NULL, "                                             +
                                                    " [Contact_Name][nchar](35) NULL, [Contact_Level][nchar](20) NULL, [Contact_TelNo][nchar](14) NULL, "                            +
                                                    " [ORG_TYPE][nchar](1) NULL, [BRANCH][nchar](10) NULL, [Agent_Code][nchar](7) NULL, "                                            +
                                                    " [OnlineID][nchar](17) NULL, [Hash_ID][nchar](80) NULL, [SMK_State][nchar](5) NULL, "                                           +
                                                    " [KeyCode][nchar](80) NULL, [Acct_No][nchar](15) NULL, [User_ID][nchar](15) NULL, "                                             +
                                                    " [Password][nchar](80) NULL, [Company_Name][nchar](60) NULL ) ";
            /// <summary>
            /// Holds the first 16 columns of the licence list, with [Company_Name] in place of
            /// [Agent_Name] at the front and none of the columns from [Hash_ID] through [Password].
            /// </summary>
            public static string Table_Profile = " ([Company_Name][nchar](60) NULL, [ROC_No][nchar](10) NULL, [CompanyID][nchar](35) NULL, "                                       +
                                                    " [Address1][nchar](35) NULL, [Address2][nchar](35) NULL, [Address3][nchar](35) NULL, "                                         +
                                                    " [Post_Code][nchar](10) NULL, [Tel_No][nchar](14) NULL, [Fax_No][nchar](14) NULL, "                                             +
                                                    " [Contact_Name][nchar](35) NULL, [Contact_Level][nchar](20) NULL, [Contact_TelNo][nchar](14) NULL, "                            +
                                                    " [ORG_TYPE][nchar](1) NULL, [BRANCH][nchar](10) NULL, [Agent_Code][nchar](7) NULL, "                                            +
                                                    " [OnlineID][nchar](17) NULL ) " ;
       }
    }
}

/*
 * Provides a second set of SQL Server table names and column-definition strings, laid out like
 * RA_DBStructure with a nested Table_Name class and a nested Table_Structure class. Here the table
 * names are not literals but are copied from static members of Library_Resources.RA_LicensInfo.
 * Table_Name.License_No pairs with Table_Structure.LicenseNo_Table, and Table_Name.User_Profile
 * pairs with Table_Structure.Profile_Table.
 */
namespace SolvoRio.RA_TableClass
{
    #region Content

    /*This Class Is Setup About Table Sturcture For SQL Server        */
    /*Table_Name & Table_Structure                                    */
    /*=============================================================  */
    
    #endregion
    
    public class DBTable_Structure
    {
        /// <summary>
        /// The constructors create empty objects; every value lives in a static field and is read
        /// through the class name.
        /// </summary>
        public DBTable_Structure() { }       
        
        public class Table_Name
        {
            public Table_Name() { }

            #region Content

            /*This Class Is Setup About Table Name For SQL Server     */
            /*=====================================================   */

            #endregion
            
            public static string License_No = Library_Resources.RA_LicensInfo.License_Profile;
            /// <summary>
            /// Both names are read from RA_LicensInfo once, when Table_Name's static fields are
            /// first initialised. A later change to those source members is not reflected here
            /// unless these fields are reassigned.
            /// </summary>
            public static string User_Profile = Library_Resources.RA_LicensInfo.Company_Profile;                  

        }

        public class Table_Structure
        {
            public Table_Structure() { }
 
            /// <summary>
            /// Has the same 23 nullable nchar columns, in the same order and sizes, as
            /// RA_DBStructure.Table_Structure.Table_LicNo. Editing one column list leaves the other
            /// unchanged.
            /// </summary>
            public static string LicenseNo_Table = " ([Agent_Name][nchar](60) NULL, [ROC_No][nchar](10) NULL, [CompanyID][nchar](35) NULL, "                                        +
                                                    " [Address1][nchar](35) NULL, [Address2][nchar](35) NULL, [Address3][nchar](35) NULL, "                                         +
                                                    " [Post_Code][nchar](10) NULL, [Tel_No][nchar](14) NULL, [Fax_No][nchar](14) NULL, "                                             +
                                                    " [Contact_Name][nchar](35) NULL, [Contact_Level][nchar](20) NULL, [Contact_TelNo][nchar](14) NULL, "                            +
                                                    " [ORG_TYPE][nchar](1) NULL, [BRANCH][nchar](10) NULL, [Agent_Code][nchar](7) NULL, "                                            +
                                                    " [OnlineID][nchar](17) NULL, [Hash_ID][nchar](80) NULL, [SMK_State][nchar](5) NULL, "                                           +
                                                    " [KeyCode][nchar](80) NULL, [Acct_No][nchar](15) NULL, [User_ID][nchar](15) NULL, "                                             +
                                                    " [Password][nchar](80) NULL, [Company_Name][nchar](60) NULL ) ";
            /// <summary>
            /// Holds 19 columns: the 16 of RA_DBStructure's Table_Profile followed by [Acct_No],
            /// [User_ID] and [Password], so tables built from the two texts differ in width. Unlike
            /// the other strings, this one ends at the closing parenthesis with no trailing space.
            /// </summary>
            public static string Profile_Table = " ([Company_Name][nchar](60) NULL, [ROC_No][nchar](10) NULL, [CompanyID][nchar](35) NULL, "                                       +
                                                    " [Address1][nchar](35) NULL, [Address2][nchar](35) NULL, [Address3][nchar](35) NULL, "                                         +
                                                    " [Post_Code][nchar](10) NULL, [Tel_No][nchar](14) NULL, [Fax_No][nchar](14) NULL, "                                             +
                                                    " [Contact_Name][nchar](35) NULL, [Contact_Level][nchar](20) NULL, [Contact_TelNo][nchar](14) NULL, "                            + 
                                                    " [ORG_TYPE][nchar](1) NULL, [BRANCH][nchar](10) NULL, [Agent_Code][nchar](7) NULL, "                                            +
                                                    " [OnlineID][nchar](17) NULL, [Acct_No][nchar](15) NULL, [User_ID][nchar](15) NULL, [Password][nchar](80) NULL )";                 
        }
    }
}

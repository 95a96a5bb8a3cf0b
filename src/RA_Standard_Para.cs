using System;

namespace SolvoRio.Library_Resources
{
    /// <summary>
    /// 只給 Entry 使用 放入要傳到子Table 的 Insert SQL command String
    /// </summary>
    public struct SQLCmd_String
    {
        /// <summary>
        /// These fields are static, so every form shares one copy. A later entry overwrites what an
        /// earlier one stored.
        /// </summary>
        public static string Insert_SQLString, Update_SQLString, Delete_SQLString;
    }
    /// <summary>
    ///  只使用於 Display 及相關的from , 無論 Group 與 Items 都是此種屬性
    /// </summary>
    public enum Input_Editable
    {
        Yes, 
        No
    
    }
    /// <summary>
    ///  只使用於 Entry Form , Group 都是此種屬性
    /// </summary>
    public enum Editable
    {
        Yes, No , ReadOnly
    
    }
    /// <summary>
    ///  只使用於 Entry Form , Group Items 都是此種屬性
    /// </summary>
    public enum Set_YesNo
    {
        Yes, 
        No
    
    }
    /// <summary>
    /// 使用於 接收 DB 的檔案後 , 存於 Local 的 Record 結果  , 也供 Lookup Selected 推入 會較頁面
    /// </summary>
    public struct TableRecord
    {
        /// <summary>
        /// A new TableRecord holds null in Code and Description until they are assigned.
        /// </summary>
        public string Code;
        public string Description;
    }
    /// <summary>
    /// 只使用於 每個多頁式 Form 的 Header property  
    /// </summary>
    public struct PageForm_Property
    {
        /// <summary>
        /// These fields are static, so every multi-page form reads and writes the same title and
        /// mode.
        /// </summary>
        public static string mTitle , mEntryMode ;
    }
    public enum WinForm_Style
    {
        SingleTabPage = 1, MultiTabPage = 2
    }

    /// <summary>
    /// 使用於 LOOKUP 傳送 Local Record 
    /// </summary>
    public enum LookupChoice
    {
        /// <summary>
        /// These values match ScanArray_ReturnValue member for member (1, 2, 3), so an integer cast
        /// between the two types keeps the meaning.
        /// </summary>
        CodeOnly=1 ,CodeAndDescription=2 , DescriptionOnly=3
    }
}

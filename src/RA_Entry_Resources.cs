namespace SolvoRio.Library_Resources
{
    /// <summary>
    /// 使用於 SUBLAYER 更新時 ， 由於 table 要重算數量及金額
    /// </summary>
    public enum AdjustRight
    {
        /// <summary>
        /// Members have no explicit values, so No is 0 and is what an unset field holds.
        /// </summary>
        No, Yes
    }
    public enum ClosePrevouisForm
    {
        No , Yes
    }
    public enum DBUpdate_Mode
    {
        /// <summary>
        /// There is no member for 0, so an unset DBUpdate_Mode equals none of Add, Edit or Delete.
        /// </summary>
        Add = 1 , Edit=2 , Delete=3
    }
    public struct DB_String
    {
        /// <summary>
        /// A new DB_String holds null in all three strings until each is assigned.
        /// </summary>
        public string InsertString , UpdateString , DeleteString;
    }
    public enum Decimal_Point
    {
        /// <summary>
        /// Ordinals do not follow digit count: None=1, One=2, Two=3, Four=4, and there is no Three.
        /// </summary>
        Default , None , One , Two , Four
    }
    /// <summary>
    /// 只使用於 Display
    /// </summary>
    public enum DisplayType
    {
        /// <summary>
        /// Edit_Allow is 0, so an unset DisplayType allows editing.
        /// </summary>
        Edit_NoAllow = 1 , Edit_Allow = 0
    }
    /// <summary>
    /// 只使用於 Enrty_Parent Form 的 Users Access Right
    /// </summary>
    public enum EntryStatus
    {
        NEW , EDIT , DELETE
    }
    public enum InputField_Warning
    {
        Set_Warning = 1 , Set_None=2
    }
    public enum RA_EntryMode
    {
        Input_Mode =1 , View_Mode  = 2
    }
    public enum RA_SystemState
    {
        /// <summary>
        /// OK is 0, so an unset state reads as OK.
        /// </summary>
        OK =0 ,
        Profile_No_Setup = 1 ,
         License_No_Setup = 2
    }
    public enum ScanArray_ReturnValue
    {
        CodeOnly = 1 , CodeAndDescription = 2 , DescriptionOnly = 3
    }
    public enum ScanArray_StatusValue
    {
      EmptyValue =1 , ErrorCode =2
    }
    /// <summary>
    /// 只執行於 Entry_Parent 的 Controsl 的 Visible 屬性及 相關的property
    /// </summary>
    public enum Set_Enable
    {
        Yes =1 , No=2
    }
    /// <summary>
    /// 只執行於 Entry_Parent 的 Controsl 的 property 要 warning 時 Backgroud color
    /// </summary>
    public enum Set_Warning
    {
        Yes = 1 , No = 2
    }
    
    
    /// <summary>
    /// 只使用於 AddNew 按钮 , 要開啟哪側的新視窗
    /// </summary>
    public enum WinFormType
    {
        General = 1 , Other=2
    }

}

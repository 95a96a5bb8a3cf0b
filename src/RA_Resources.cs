namespace SolvoRio.Library_Resources
{
    public enum Number_Style   /// 正常數字性質 ， 0 與負值 ， LookUp , LOT No TextEdit
  {
      PositiveOnly , 
      Zero , 
      Negative 
  }
    public enum Number_Value  /// 進入 DB  數字性質 ， 正數 ， 0 ， 負值 
  {
      Positive , 
      Zero , 
      Negative 
  }
    /// <summary>
    /// 使用於 有數字輸入的 Entry Form , 是處理 TextEdit 數字顯示的精度
    /// </summary>
    public enum Precision_Style
    {
        /// <summary>
        /// The first four members have the same ordinals as NumberPrecision_Style. Casting between
        /// the two types holds only for those four, since OnePrecision (4) has no match.
        /// </summary>
        Default , TwoPrecision , FourPrecision , NoPrecision , OnePrecision
    }
    public enum NumberPrecision_Style
    {
        Default , TwoPrecision , FourPrecision , NoPrecision
    }
    public enum NumberFormat_Style   /// 使用於No, Date , Integer
    {
        Allow_PositiveOnly , Allow_Zero , Allow_Negative
    }
}

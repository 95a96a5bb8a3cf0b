/*
 * Applies one shared set of lookup-editor settings, either to a standalone LookUpEdit through its
 * Properties or directly to a RepositoryItemLookUpEdit used as an in-grid editor, so both kinds of
 * lookup behave alike: seven dropdown rows, autocomplete on the second column, a 400-pixel popup,
 * upper-case typing, free text entry and F1 to close the dropdown.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using DevExpress.Utils;

namespace SolvoRio.Library_Resources
{
    public class RA_LookupPara
    {
        /// <summary>
        /// The editor is passed by ref, but only its Properties are changed; the reference itself
        /// is never reassigned.
        /// </summary>
        public static void Set_PropertiesValue(ref DevExpress.XtraEditors.LookUpEdit mInputText)
        {
            mInputText.Properties.DropDownRows = 7; /// 設定LOOKUP 顯示明細幾行
            mInputText.Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.AutoComplete; /// 打字時 自動尋找符合的編號
            mInputText.Properties.AutoSearchColumnIndex = 1; /// 打字時 是打入第二欄位資料
            mInputText.Properties.HeaderClickMode = DevExpress.XtraEditors.Controls.HeaderClickMode.AutoSearch; //// Default 所有打綠色.按下 頭欄時打的綠字會消失
            mInputText.Properties.PopupWidth = 400;
            mInputText.Properties.CharacterCasing = CharacterCasing.Upper;
            mInputText.Properties.TextEditStyle = TextEditStyles.Standard; ///允許打字
            // F1 is the close-up key, so pressing it closes the open dropdown.
            mInputText.Properties.CloseUpKey = new KeyShortcut(Keys.F1);
        }
        /// <summary>
        /// Sets the same values as the overload above; changing one without the other makes grid
        /// lookups and form lookups behave differently.
        /// </summary>
        public static void Set_PropertiesValue(ref DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit mInputText)
        {
            mInputText.DropDownRows = 7; /// 設定LOOKUP 顯示明細幾行
            mInputText.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.AutoComplete; /// 打字時 自動尋找符合的編號
            mInputText.AutoSearchColumnIndex = 1; /// 打字時 是打入第二欄位資料
            mInputText.HeaderClickMode = DevExpress.XtraEditors.Controls.HeaderClickMode.AutoSearch; //// Default 所有打綠色.按下 頭欄時打的綠字會消失
            mInputText.PopupWidth = 400;
            mInputText.CharacterCasing = CharacterCasing.Upper;
            mInputText.TextEditStyle = TextEditStyles.Standard; ///允許打字
            mInputText.CloseUpKey = new KeyShortcut(Keys.F1);
        }
    }
}

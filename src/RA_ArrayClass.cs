/*
 * Helpers for string arrays whose entries start with a fixed-width code: looking up an entry by
 * that leading code, and loading an array into a DevExpress combo box with F1 as the key that
 * closes its drop-down.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

using SolvoRio.Library_Resources;

namespace SolvoRio.Library_Resources 
{
    public class RA_ArrayClass
    {
        //Get key arrayclass
        public static string Get_ArrayValue(string[] mArrayValue, string mType, int mSize)
        {
            //Return empty if not found
            if (string.IsNullOrEmpty(mType)) { mType = ""; }

            string sRtn = "";
            for (int i = 0; i < mArrayValue.Length; i++)
            {
                // Every entry must be at least mSize characters long or Substring throws. For
                // example, with entries "A1 first" and "B2 second", mType "B2" and mSize 2, the
                // loop returns "B2 second"; a code that matches nothing returns "".
                if (mType.Trim() == mArrayValue[i].Substring(0, mSize).Trim())
                {
                    sRtn = mArrayValue[i];
                    break;
                }
                else
                {
                    sRtn = "";
                }
            }

            return sRtn;
        }

        //Common array value array control
        public static void Bind_Array(ComboBoxEdit mInput, string[] _ArrayValue)
        {
            // Items are appended after any already in the list, and then the first item is
            // selected.
            for (int i = 0; i < _ArrayValue.Length; i++)
            {
                mInput.Properties.Items.Add(_ArrayValue[i]);
            }

            mInput.Properties.CloseUpKey = new DevExpress.Utils.KeyShortcut(Keys.F1);

            mInput.SelectedIndex = 0;
        }

        public static void Bind_Array(ComboBoxEdit mInput, string[] _ArrayValue, int _SetSelect)
        {
            for (int i = 0; i < _ArrayValue.Length; i++)
            {
                mInput.Properties.Items.Add(_ArrayValue[i]);
            }

            mInput.Properties.CloseUpKey = new DevExpress.Utils.KeyShortcut(Keys.F1);

            mInput.SelectedIndex = _SetSelect;
        }
    }

   
}

/*
 * Static helpers that load a value into a DevExpress editor and set its state from the Editable
 * argument. Every InputValue overload follows the same sequence: write the value, derive Enabled
 * from whether EditType is Editable.Yes, and clear ReadOnly. For Editable.ReadOnly only, it then
 * turns Enabled back on and sets ReadOnly. Each InputValue overload also sets the foreground to
 * DarkSlateBlue, which overwrites any colour applied earlier through Set_Color. Set_ReadOnly and
 * Set_Color change a single property without touching the value.
 */
using System;
using System.Drawing;
using DevExpress;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;


namespace SolvoRio.Library_Resources {
    public class RA_DisplayFields
    {
        /// <summary>
        /// Maps Set_YesNo to the editor's ReadOnly flag: Yes gives true and No gives false. Any
        /// other value matches no case and keeps the initial false.
        /// </summary>
        public static void Set_ReadOnly(DevExpress.XtraEditors.TextEdit mInputField, Set_YesNo _YesNo)
        {
            bool ReadOnly = false;
            switch (_YesNo)
            {
                case Set_YesNo.Yes:
                    ReadOnly = true;
                    break;
                case Set_YesNo.No:
                    ReadOnly = false;
                    break;
            }
            mInputField.Properties.ReadOnly = ReadOnly;
        }

        public static void Set_Color(DevExpress.XtraEditors.TextEdit mInputField, Color _Color)
        {
            mInputField.Properties.Appearance.ForeColor = _Color;
        }

        public static void InputValue(DevExpress.XtraEditors.TextEdit mInputField, string mText, Editable EditType)
        {
            // The resulting states in each InputValue overload are: Editable.Yes gives enabled and
            // editable, Editable.ReadOnly gives enabled but read-only, and any other value gives
            // disabled with ReadOnly cleared.
            Color ForeColor = Color.DarkSlateBlue;

            // Null and empty both become an empty string; otherwise surrounding whitespace is
            // trimmed, so "  AB " is shown as "AB".
            mInputField.Text = string.IsNullOrEmpty(mText) ? "" : mText.Trim();
            bool EnabledType = EditType == Editable.Yes ? true : false;
            // ReadOnly is reset first, so a control that was earlier made read-only becomes
            // editable again when it is reused with Editable.Yes.
            mInputField.Properties.ReadOnly = false;
            if (Editable.ReadOnly == EditType)
            {
                EnabledType = true;
                mInputField.Properties.ReadOnly = EnabledType;
            }

            mInputField.Enabled = EnabledType;
            mInputField.Properties.Appearance.ForeColor = ForeColor;
        }

        public static void InputValue(DevExpress.XtraEditors.TimeEdit mInputField, string mText, Editable EditType)
        {
            Color ForeColor = Color.DarkSlateBlue;

            // Null, empty and whitespace-only input all end up as an empty string. The trimmed
            // text is assigned to EditValue as a string and is not parsed into a time here.
            mInputField.EditValue = null == mText ? "" : string.IsNullOrEmpty(mText.Trim()) ? "" : mText.Trim();
            bool EnabledType = EditType == Editable.Yes ? true : false;
            mInputField.Properties.ReadOnly = false;
            if (Editable.ReadOnly == EditType)
            {
                EnabledType = true;
                mInputField.Properties.ReadOnly = EnabledType;
            }

            mInputField.Enabled = EnabledType;
            mInputField.Properties.Appearance.ForeColor = ForeColor;
        }

        public static void InputValue(DevExpress.XtraEditors.DateEdit mInputField, DateTime mText, Editable EditType)
        {
            Color ForeColor = Color.DarkSlateBlue;
            // Any date on or before RA_Parameter.Default_Value.Date_Value is treated as no date
            // and shown blank; later dates are assigned to DateTime.
            if (mText <= SolvoRio.Library_Resources.RA_Parameter.Default_Value.Date_Value)
            {
                mInputField.Text = "";
            }
            else
            {
                mInputField.DateTime = mText;
            }
            bool EnabledType = EditType == Editable.Yes ? true : false;
            mInputField.Properties.ReadOnly = false;
            if (Editable.ReadOnly == EditType)
            {
                EnabledType = true;
                mInputField.Properties.ReadOnly = EnabledType;
            }

            mInputField.Enabled = EnabledType;
            mInputField.Properties.Appearance.ForeColor = ForeColor;
            // Sets a white background for the disabled appearance, which applies when EditType
            // leaves the editor disabled.
            mInputField.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.White;
        }

        public static void InputValue(DevExpress.XtraEditors.TextEdit mInputField, DateTime mText, Editable EditType)
        {
            Color ForeColor = Color.DarkSlateBlue;
            // Only an exact match with the Default_Value.Date_Value sentinel, time included, is
            // blanked here, whereas the DateEdit overload also blanks earlier dates. Other dates
            // go through ToShortDateString, so the format follows the current culture.
            if (mText == SolvoRio.Library_Resources.RA_Parameter.Default_Value.Date_Value)
            {
                mInputField.Text = "";
            }
            else
            {
                mInputField.Text = mText.ToShortDateString();
            }
            bool EnabledType = EditType == Editable.Yes ? true : false;
            mInputField.Properties.ReadOnly = false;
            if (Editable.ReadOnly == EditType)
            {
                EnabledType = true;
                mInputField.Properties.ReadOnly = EnabledType;
            }

            mInputField.Enabled = EnabledType;
            mInputField.Properties.Appearance.ForeColor = ForeColor;
        }

        public static void InputValue(DevExpress.XtraEditors.LookUpEdit mInputField, string mText, Editable EditType)
        {
            Color ForeColor = Color.DarkSlateBlue;

            // The string is assigned to EditValue as given: it is not trimmed, and null is passed
            // through unchanged.
            mInputField.EditValue = mText;
            bool EnabledType = EditType == Editable.Yes ? true : false;
            mInputField.Properties.ReadOnly = false;
            if (Editable.ReadOnly == EditType)
            {
                EnabledType = true;
                mInputField.Properties.ReadOnly = EnabledType;
            }

            mInputField.Enabled = EnabledType;
            mInputField.Properties.Appearance.ForeColor = ForeColor;
        }

        public static void InputValue(DevExpress.XtraEditors.TextEdit mInputField, decimal mText, Editable EditType)
        {
            Color ForeColor = Color.DarkSlateBlue;

            // Uses decimal.ToString(), so the scale comes from the value and the separator from
            // the current culture; for example, 12.50m shows as "12.50" under a culture that uses
            // a dot.
            mInputField.Text = mText.ToString();
            bool EnabledType = EditType == Editable.Yes ? true : false;
            mInputField.Properties.ReadOnly = false;
            if (Editable.ReadOnly == EditType)
            {
                EnabledType = true;
                mInputField.Properties.ReadOnly = EnabledType;
            }

            mInputField.Enabled = EnabledType;
            mInputField.Properties.Appearance.ForeColor = ForeColor;
            // Right-aligns the text only in the disabled appearance, which applies when EditType
            // leaves the control disabled.
            mInputField.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        }

        public static void InputValue(DevExpress.XtraEditors.CheckEdit mInputField, bool lText, Editable EditType)
        {
            Color ForeColor = Color.DarkSlateBlue;

            mInputField.Checked = lText;
            bool EnabledType = EditType == Editable.Yes ? true : false;
            mInputField.Properties.ReadOnly = false;
            if (Editable.ReadOnly == EditType)
            {
                EnabledType = true;
                mInputField.Properties.ReadOnly = EnabledType;
            }

            mInputField.Enabled = EnabledType;
            mInputField.Properties.Appearance.ForeColor = ForeColor;
        }

        public static void InputValue(DevExpress.XtraEditors.RadioGroup mInputField, bool lText, Editable EditType)
        {
            Color ForeColor = Color.DarkSlateBlue;

            // True selects the item at index 1 and false the item at index 0, so the radio group
            // needs at least two items, with the false choice first.
            mInputField.SelectedIndex = lText ? 1 : 0;
            bool EnabledType = EditType == Editable.Yes ? true : false;
            mInputField.Properties.ReadOnly = false;
            if (Editable.ReadOnly == EditType)
            {
                EnabledType = true;
                mInputField.Properties.ReadOnly = EnabledType;
            }

            mInputField.Enabled = EnabledType;
            mInputField.Properties.Appearance.ForeColor = ForeColor;
        }
    }
}

using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using Xunit;

namespace SolvoRio.Library_Resources.Tests
{
    /// <summary>
    /// Code arrays, showing values, reading them back, control groups, lookups.
    /// </summary>
    public class EditorTests
    {
        public EditorTests()
        {
            // Under en-GB, 11 Dec 2026 prints as "11/12/2026" and decimals use a point. The test
            // at 641 switches to en-US briefly and switches back.
            CultureInfo.CurrentCulture = new CultureInfo("en-GB");
        }

        [Fact]
        public void InputValue_EditableDisabledOrReadOnly()
        {
            TextEdit input = new TextEdit();
            // Spaces around the value are trimmed. Editable.Yes leaves the field enabled and
            // writable with DarkSlateBlue text.
            RA_DisplayFields.InputValue(input, " MYR ", Editable.Yes);
            Assert.Equal("MYR", input.Text);
            Assert.True(input.Enabled);
            Assert.False(input.ReadOnly);
            Assert.Equal(Color.DarkSlateBlue, input.Properties.Appearance.ForeColor);

            // A null value shows as empty text, and Editable.No disables the field.
            RA_DisplayFields.InputValue(input, null, Editable.No);
            Assert.Equal("", input.Text);
            Assert.False(input.Enabled);

            // 4.5m prints as "4.5" with no fixed decimals. ReadOnly keeps the field enabled but
            // not writable, with the disabled appearance right-aligned (Far).
            RA_DisplayFields.InputValue(input, 4.5m, Editable.ReadOnly);
            Assert.Equal("4.5", input.Text);
            Assert.True(input.Enabled);
            Assert.True(input.ReadOnly);
            Assert.Equal(HorzAlignment.Far, input.Properties.AppearanceDisabled.TextOptions.HAlignment);
            RA_DisplayFields.InputValue(input, "MYR", Editable.Yes);
            Assert.False(input.ReadOnly);
            // The field is made read-only again so that the next call has a read-only state to
            // clear.
            RA_DisplayFields.InputValue(input, "MYR", Editable.ReadOnly);

            RA_DisplayFields.Set_ReadOnly(input, Set_YesNo.No);
            Assert.False(input.ReadOnly);
            RA_DisplayFields.Set_Color(input, Color.Red);
            Assert.Equal(Color.Red, input.Properties.Appearance.ForeColor);

            RA_DisplayFields.InputValue(input, new DateTime(2026, 12, 11), Editable.Yes);
            Assert.Equal("11/12/2026", input.Text);
            // The default date value shows as an empty field rather than as a date.
            RA_DisplayFields.InputValue(input, RA_Parameter.Default_Value.Date_Value, Editable.Yes);
            Assert.Equal("", input.Text);

            RA_InputControl.Display_InputField.Input_Value(input, " USD ", Editable.ReadOnly);
            Assert.Equal("USD", input.Text);
            Assert.True(input.ReadOnly);
            RA_InputControl.Display_InputField.Input_Value(input, "USD", Editable.Yes);
            Assert.False(input.ReadOnly);
        }

        [Fact]
        public void InputValue_DateTimeCheckRadioAndLookupEditors()
        {
            DateEdit date = new DateEdit();
            // Editable.No keeps the date value but disables the editor and gives its disabled
            // appearance a white background.
            RA_DisplayFields.InputValue(date, new DateTime(2026, 3, 1), Editable.No);
            Assert.Equal(new DateTime(2026, 3, 1), date.DateTime);
            Assert.False(date.Enabled);
            Assert.Equal(Color.White, date.Properties.AppearanceDisabled.BackColor);
            // A date of 1 Jan 1899 also shows as empty.
            RA_DisplayFields.InputValue(date, new DateTime(1899, 1, 1), Editable.Yes);
            Assert.Equal("", date.Text);
            RA_InputControl.Display_InputField.Input_Value(date, new DateTime(2026, 3, 2), Editable.ReadOnly);
            Assert.Equal(new DateTime(2026, 3, 2), date.DateTime);
            RA_InputControl.Display_InputField.Input_Value(date, RA_Parameter.Default_Value.Date_Value, Editable.Yes);
            Assert.Equal("", date.Text);

            TimeEdit time = new TimeEdit();
            // The trimmed text is kept as the time editor's EditValue as a string, not as a parsed
            // time.
            RA_DisplayFields.InputValue(time, " 10:30 ", Editable.ReadOnly);
            Assert.Equal("10:30", time.EditValue);
            Assert.True(time.ReadOnly);
            RA_InputControl.Display_InputField.Input_Value(time, null, Editable.Yes);
            Assert.Equal("", time.Text);

            CheckEdit check = new CheckEdit();
            // A read-only check box keeps its value with AutoCheck turned off, so clicking it does
            // not change the value.
            RA_DisplayFields.InputValue(check, true, Editable.ReadOnly);
            Assert.True(check.Checked);
            Assert.False(check.AutoCheck);
            RA_InputControl.Display_InputField.Input_Value(check, false, Editable.No);
            Assert.False(check.Checked);
            Assert.False(check.Enabled);

            RadioGroup radio = new RadioGroup();
            radio.Controls.AddRange(new Control[] { new RadioButton(), new RadioButton() });
            // With two buttons, true selects index 1 and false selects index 0.
            RA_DisplayFields.InputValue(radio, true, Editable.Yes);
            Assert.Equal(1, radio.SelectedIndex);
            RA_DisplayFields.InputValue(radio, false, Editable.No);
            Assert.Equal(0, radio.SelectedIndex);

            LookUpEdit lookup = new LookUpEdit();
            RA_DisplayFields.InputValue(lookup, "MYR", Editable.ReadOnly);
            Assert.Equal("MYR", lookup.EditValue);
            Assert.True(lookup.ReadOnly);
        }

        [Fact]
        public void DefaultValues_OnlyFillAnEmptyField_SetValueAlwaysSets()
        {
            TextEdit currency = new TextEdit();
            TextEdit rate = new TextEdit();
            // Both fields start empty, so they are filled with MYR and 1.0000 (four decimals).
            // Once they hold USD and 4.2000, the RA_InputControl version leaves them as they are.
            RA_DefaultValue.Currency_ExRate(currency, rate);
            Assert.Equal("MYR", currency.Text);
            Assert.Equal("1.0000", rate.Text);
            currency.Text = "USD";
            rate.Text = "4.2000";
            RA_InputControl.Currency_ExRate(currency, rate);
            Assert.Equal("USD", currency.Text);
            Assert.Equal("4.2000", rate.Text);

            TextEdit input = new TextEdit();
            RA_InputEditor.Set_DefaultValue(input, "HQ");
            Assert.Equal("HQ", input.Text);
            // Default_InputValue keeps the "HQ" already there and fills "JHB" only after the field
            // is cleared. Set_Value then overwrites it regardless.
            RA_InputFields.Default_InputValue(input, "JHB");
            Assert.Equal("HQ", input.Text);
            input.Text = "";
            RA_InputFields.Default_InputValue(input, "JHB");
            Assert.Equal("JHB", input.Text);
            RA_InputFields.Set_Value(input, "PKG");
            Assert.Equal("PKG", input.Text);

            RA_InputEditor.SetInputField_CharCase(input, CharacterCasing.Upper);
            Assert.Equal(CharacterCasing.Upper, input.CharacterCasing);
        }

        [Fact]
        public void GetValue_TypedValuesAndEmptyFields()
        {
            // Spaces around the number are trimmed by every read. 12.50m equals 12.5m because
            // decimal equality ignores trailing zeros, while the string read keeps "12.50" as
            // typed.
            TextEdit input = new TextEdit { Text = " 12.50 " };
            Assert.Equal(12.50m, RA_InputEditor.Get_NumericValue(input));
            Assert.Equal(12.5, RA_InputEditor.Get_DoubleValue(input));
            Assert.Equal("12.50", RA_InputEditor.Get_StringValue(input));
            Assert.Equal(12.50m, RA_InputControl.GetValue.Decimal_Value(input));
            Assert.Equal(12.5, RA_InputControl.GetValue.Double_Value(input));
            Assert.Equal("12.50", RA_InputControl.GetValue.String_Value(input));
            input.Text = "42";
            Assert.Equal(42, RA_InputEditor.Get_IntegerValue(input));

            // Empty text reads as zero for each number type and as "" for the string.
            input.Text = "";
            Assert.Equal(0m, RA_InputEditor.Get_NumericValue(input));
            Assert.Equal(0, RA_InputEditor.Get_DoubleValue(input));
            Assert.Equal(0, RA_InputEditor.Get_IntegerValue(input));
            Assert.Equal("", RA_InputEditor.Get_StringValue(input));
            Assert.Equal(0m, RA_InputControl.GetValue.Decimal_Value(input));
            Assert.Equal(0, RA_InputControl.GetValue.Double_Value(input));

            DateEdit date = new DateEdit();
            // An unset DateEdit reads as 1 Jan 1900 through Get_DateValue and as the default date
            // value through GetValue.Date_Value.
            Assert.Equal(new DateTime(1900, 1, 1), RA_InputEditor.Get_DateValue(date));
            Assert.Equal(RA_Parameter.Default_Value.Date_Value, RA_InputControl.GetValue.Date_Value(date));
            // The time part is dropped: 25 Dec 2026 09:30 reads back as 25 Dec 2026.
            date.DateTime = new DateTime(2026, 12, 25, 9, 30, 0);
            Assert.Equal(new DateTime(2026, 12, 25), RA_InputEditor.Get_DateValue(date));
            Assert.Equal(new DateTime(2026, 12, 25), RA_InputControl.GetValue.Date_Value(date));
            // Under en-US the date must still read correctly. 4 Mar 2026 has day and month both at
            // most 12, so a day/month swap would give 3 Apr and fail the assertion.
            CultureInfo.CurrentCulture = new CultureInfo("en-US");
            date.DateTime = new DateTime(2026, 12, 25);
            Assert.Equal(new DateTime(2026, 12, 25), RA_InputControl.GetValue.Date_Value(date));
            date.DateTime = new DateTime(2026, 3, 4);
            Assert.Equal(new DateTime(2026, 3, 4), RA_InputControl.GetValue.Date_Value(date));
            CultureInfo.CurrentCulture = new CultureInfo("en-GB");

            CheckEdit check = new CheckEdit { Checked = true };
            Assert.True(RA_InputEditor.Get_CheckValue(check));
            // An indeterminate check box counts as unchecked.
            check.CheckState = CheckState.Indeterminate;
            Assert.False(RA_InputEditor.Get_CheckValue(check));
        }

        [Fact]
        public void GetLookup_SplitsCodeAndDescription()
        {
            // "MYR - Ringgit" splits into code MYR and description Ringgit. Text without the
            // separator returns whole for both, and empty text gives "" for both.
            TextEdit input = new TextEdit { Text = "MYR - Ringgit" };
            Assert.Equal("MYR", RA_InputEditor.Get_LookupValue(input));
            Assert.Equal("Ringgit", RA_InputEditor.GetLookup_Desc(input));
            input.Text = "MYR";
            Assert.Equal("MYR", RA_InputEditor.Get_LookupValue(input));
            Assert.Equal("MYR", RA_InputEditor.GetLookup_Desc(input));
            input.Text = "";
            Assert.Equal("", RA_InputEditor.Get_LookupValue(input));
            Assert.Equal("", RA_InputEditor.GetLookup_Desc(input));

            ComboBoxEdit combo = new ComboBoxEdit();
            Assert.Equal("", RA_InputEditor.Get_LookupValue(combo));
            Assert.Equal("", RA_InputEditor.GetLookup_Desc(combo));
            // Binding with index 1 selects "2 - Export", which gives code "2" and description
            // "Export". Text typed without the separator, such as "Local", is returned whole.
            RA_ArrayClass.Bind_Array(combo, new[] { "1 - Import", "2 - Export" }, 1);
            Assert.Equal("2", RA_InputEditor.Get_LookupValue(combo));
            Assert.Equal("Export", RA_InputEditor.GetLookup_Desc(combo));
            combo.Text = "Local";
            Assert.Equal("Local", RA_InputEditor.Get_LookupValue(combo));
            Assert.Equal("Local", RA_InputEditor.GetLookup_Desc(combo));

            CheckedListBoxControl list = new CheckedListBoxControl();
            list.Items.AddRange(new object[] { new CheckedListBoxItem("K1 - Import"), new CheckedListBoxItem("K2 - Export"), new CheckedListBoxItem("K8 - Transit") });
            Assert.Equal("", RA_InputEditor.Get_GroupCheckValue(list));
            list.SetItemChecked(0, true);
            list.SetItemChecked(2, true);
            // The codes of the checked items come back in item order, each followed by ";". Items
            // 0 and 2 give "K1;K8;", and no checks give "".
            Assert.Equal("K1;K8;", RA_InputEditor.Get_GroupCheckValue(list));
        }

        [Fact]
        public void Lookup_SetUpAndReadTheSelectedRow()
        {
            DataTable currencies = new DataTable();
            currencies.Columns.Add("Code");
            currencies.Columns.Add("Description");
            currencies.Rows.Add("MYR", "Ringgit");
            currencies.Rows.Add("USD", "US Dollar");

            LookUpEdit lookup = new LookUpEdit();
            // Passed by ref. The expected settings are seven drop-down rows, AutoComplete search,
            // F1 as the close-up key and upper-case input.
            RA_LookupPara.Set_PropertiesValue(ref lookup);
            lookup.Properties.DataSource = currencies;
            lookup.Properties.ValueMember = "Code";
            Assert.Equal(7, lookup.Properties.DropDownRows);
            Assert.Equal(SearchMode.AutoComplete, lookup.Properties.SearchMode);
            Assert.Equal(Keys.F1, lookup.Properties.CloseUpKey.Key);

            Assert.Equal(CharacterCasing.Upper, lookup.CharacterCasing);

            lookup.Text = "USD";
            // Currency is expected to return the typed text only when it matches a Code row in the
            // data source. USD is present, and SGD gives "".
            Assert.Equal("USD", RA_LookupEditor.Currency(lookup));
            lookup.Text = "SGD";
            Assert.Equal("", RA_LookupEditor.Currency(lookup));

            RepositoryItemLookUpEdit item = new RepositoryItemLookUpEdit();
            RA_LookupPara.Set_PropertiesValue(ref item);
            // The repository item is expected to get auto-search on column 1, a 400-wide popup,
            // upper-case input and the standard text style.
            Assert.Equal(1, item.AutoSearchColumnIndex);
            Assert.Equal(HeaderClickMode.AutoSearch, item.HeaderClickMode);
            Assert.Equal(400, item.PopupWidth);
            Assert.Equal(CharacterCasing.Upper, item.CharacterCasing);
            Assert.Equal(TextEditStyles.Standard, item.TextEditStyle);
        }

        [Fact]
        public void CodeArrays_FindAnEntryAndFillACombo()
        {
            string[] modes = { "1 - Import", "2 - Export" };
            // The " 2 " key is trimmed and matches "2 - Export". A key with no entry, or null,
            // gives "".
            Assert.Equal("2 - Export", RA_ArrayClass.Get_ArrayValue(modes, " 2 ", 1));
            Assert.Equal("", RA_ArrayClass.Get_ArrayValue(modes, "3", 1));
            Assert.Equal("", RA_ArrayClass.Get_ArrayValue(modes, null, 1));
            Assert.Equal("1 - Import", RA_Tools.Get_ArrayValue(modes, "1", 1));
            Assert.Equal("", RA_Tools.Get_ArrayValue(modes, "9", 1));
            Assert.Equal("3 - Administrator", Get_UserValue.User_Level("3"));

            ComboBoxEdit combo = new ComboBoxEdit();
            // Binding without an index selects the first entry and sets F1 as the close-up key.
            RA_ArrayClass.Bind_Array(combo, modes);
            Assert.Equal(2, combo.Properties.Items.Count);
            Assert.Equal(0, combo.SelectedIndex);
            Assert.Equal(Keys.F1, combo.Properties.CloseUpKey.Key);
        }

        [Fact]
        public void InputControlGroup_SwitchesOnAndOff()
        {
            TextEdit code = new TextEdit { Name = "Code" };
            CheckEdit active = new CheckEdit { Name = "Active" };
            // The instance is discarded; the test relies only on constructing it before the static
            // Add_Control and SetEnable_OnOff calls.
            new RA_InputControl.Set_InputControl();
            RA_InputControl.Set_InputControl.Add_Control(code);
            RA_InputControl.Set_InputControl.Add_Control(active);
            // A second control with the same Name is added. The assertions show the group still
            // switches code and active both ways.
            RA_InputControl.Set_InputControl.Add_Control(new TextEdit { Name = "Code" });

            RA_InputControl.Set_InputControl.SetEnable_OnOff(false);
            Assert.False(code.Enabled);
            Assert.False(active.Enabled);
            RA_InputControl.Set_InputControl.SetEnable_OnOff(true);
            Assert.True(code.Enabled);
            Assert.True(active.Enabled);
        }
    }
}

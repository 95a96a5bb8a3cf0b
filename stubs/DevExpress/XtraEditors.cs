// Stand-in for DevExpress.XtraEditors (commercial, not served here): each editor is a plain
// WinForms control that keeps its value, and its Properties hold the settings it is given.
using System;
using System.Collections;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.Controls
{
    public enum SearchMode { OnlyInPopup, AutoComplete, AutoFilter }

    public enum HeaderClickMode { Sorting, AutoSearch }

    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }

    public class CheckedListBoxItem
    {
        public CheckedListBoxItem(object value) { Description = Convert.ToString(value); }

        public string Description { get; }
        public CheckState CheckState { get; internal set; }

        public override string ToString() => Description;
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem
    {
        private bool readOnly;

        // the editor that owns these settings applies them to its control
        internal Action Changed = delegate { };

        public bool ReadOnly { get { return readOnly; } set { readOnly = value; Changed(); } }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceDisabled { get; } = new AppearanceObject();
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        private CharacterCasing characterCasing;

        public CharacterCasing CharacterCasing { get { return characterCasing; } set { characterCasing = value; Changed(); } }
    }

    public class RepositoryItemLookUpEdit : RepositoryItemTextEdit
    {
        /// <summary>
        /// These lookup settings are only stored here and change nothing on screen, whereas
        /// DevExpress applies them to the dropdown.
        /// </summary>
        public int DropDownRows { get; set; }
        public SearchMode SearchMode { get; set; }
        public int AutoSearchColumnIndex { get; set; }
        public HeaderClickMode HeaderClickMode { get; set; }
        public int PopupWidth { get; set; }
        public TextEditStyles TextEditStyle { get; set; }
        public KeyShortcut CloseUpKey { get; set; }
        public object DataSource { get; set; }
        public string ValueMember { get; set; }
    }

    public class RepositoryItemComboBox
    {
        internal RepositoryItemComboBox(ComboBox owner) { Items = owner.Items; }

        public ComboBox.ObjectCollection Items { get; }
        public KeyShortcut CloseUpKey { get; set; }
    }
}

namespace DevExpress.XtraEditors
{
    public class TextEdit : TextBox
    {
        public TextEdit()
        {
            Properties = CreateProperties();
            Properties.Changed = () => { ReadOnly = Properties.ReadOnly; CharacterCasing = Properties.CharacterCasing; };
        }

        internal virtual RepositoryItemTextEdit CreateProperties() => new RepositoryItemTextEdit();

        public RepositoryItemTextEdit Properties { get; }
        /// <summary>
        /// The stub turns any value into its text, so reading this back gives a string; DevExpress
        /// keeps EditValue as the object that was set.
        /// </summary>
        public object EditValue { get { return Text; } set { Text = Convert.ToString(value); } }
        public string ToolTip { get; set; }
    }

    public class DateEdit : TextEdit
    {
        public DateTime DateTime
        {
            get { DateTime value; return DateTime.TryParse(Text, out value) ? value : DateTime.MinValue; }
            set { Text = value.ToShortDateString(); }
        }
    }

    public class TimeEdit : TextEdit { }

    public class LookUpEdit : TextEdit
    {
        internal override RepositoryItemTextEdit CreateProperties() => new RepositoryItemLookUpEdit();

        public new RepositoryItemLookUpEdit Properties => (RepositoryItemLookUpEdit)base.Properties;

        // the row of the data source whose value member equals EditValue
        public object GetSelectedDataRow()
        {
            IList rows = (Properties.DataSource as IListSource)?.GetList() ?? Properties.DataSource as IList;
            if (rows == null) return null;
            // The row is matched against Text, because the stub keeps one string for both value
            // and display. In DevExpress a lookup's Text shows the display member, while its
            // EditValue holds the value member.
            return rows.Cast<object>().FirstOrDefault(row =>
                Convert.ToString(TypeDescriptor.GetProperties(row)[Properties.ValueMember].GetValue(row)) == Text);
        }
    }

    public class ComboBoxEdit : ComboBox
    {
        public ComboBoxEdit() { Properties = new RepositoryItemComboBox(this); }

        public RepositoryItemComboBox Properties { get; }
    }

    public class CheckEdit : CheckBox
    {
        public CheckEdit() { Properties.Changed = () => AutoCheck = !Properties.ReadOnly; }

        public RepositoryItem Properties { get; } = new RepositoryItem();
    }

    // the program adds a RadioButton for each choice to Controls
    public class RadioGroup : Panel
    {
        public RadioGroup()
        {
            Properties.Changed = () => { foreach (RadioButton button in Buttons) button.AutoCheck = !Properties.ReadOnly; };
        }

        public RepositoryItem Properties { get; } = new RepositoryItem();

        private RadioButton[] Buttons => Controls.OfType<RadioButton>().ToArray();

        public int SelectedIndex
        {
            get { return Array.FindIndex(Buttons, button => button.Checked); }
            set { Buttons[value].Checked = true; }
        }
    }

    // the program adds CheckedListBoxItems to Items; each follows its check box
    public class CheckedListBoxControl : CheckedListBox
    {
        protected override void OnItemCheck(ItemCheckEventArgs e)
        {
            base.OnItemCheck(e);
            ((CheckedListBoxItem)Items[e.Index]).CheckState = e.NewValue;
        }
    }
}

/*
 * Runs a WinForms MDI window whose single button creates an entry form and hands it to the
 * library's tab-opening call. The entry form lays out six labelled editors and registers the code
 * and description editors with the mandatory-field checker. It fills the currency lookup from an
 * in-memory table once the library has applied its lookup settings. On Save it runs the mandatory
 * check and the numeric rate check, and only when both pass it prints the values, read back
 * through the library's getters, as one console line.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using SolvoRio.Library_Resources;

namespace EntryExample
{
    /// <summary>
    /// An MDI main window whose one button opens the currency entry form.
    /// </summary>
    public class MainForm : Form
    {
        public MainForm()
        {
            Text = "SolvoRio.Library_Resources example";
            Size = new Size(640, 480);
            IsMdiContainer = true;
            Button open = new Button { Text = "Currency Entry", Dock = DockStyle.Top };
            open.Click += (sender, e) =>
            {
                // The form goes in as a Form variable passed by ref, so the call may replace this
                // reference.
                Form entry = new EntryForm();
                RA_OpenWinForm.OpenTabForm(this, "Currency Entry", ref entry, WinForm_Style.SingleTabPage);
            };
            Controls.Add(open);
        }

        [STAThread]
        public static void Main()
        {
            Application.Run(new MainForm());
        }
    }

    /// <summary>
    /// Entry form: checked by the library, and on Save one line of the values read back to standard output.
    /// </summary>
    public class EntryForm : Form
    {
        private readonly TextEdit code = new TextEdit { Name = "Code" };
        private readonly TextEdit description = new TextEdit { Name = "Description" };
        private readonly TextEdit rate = new TextEdit { Name = "Rate" };
        private readonly DateEdit date = new DateEdit { Name = "Date" };
        private readonly LookUpEdit currency = new LookUpEdit { Name = "Currency" };
        private readonly CheckEdit active = new CheckEdit { Name = "Active", Text = "Active" };
        private readonly InputFields_NotEmpty mandatory;
        /// <summary>
        /// Not readonly because Save passes it by ref, which C# forbids for a readonly field
        /// outside the constructor.
        /// </summary>
        private DXValidationProvider validator;

        public EntryForm()
        {
            Name = "frmEntry";
            Size = new Size(360, 300);
            validator = new DXValidationProvider(this);
            mandatory = new InputFields_NotEmpty(this);

            // Each editor's Name doubles as its label text. Row i puts the label at y = 15 + 30i
            // and the editor at y = 12 + 30i; for Rate (i = 2) that gives 75 and 72.
            Control[] inputs = { code, description, rate, date, currency, active };
            for (int i = 0; i < inputs.Length; i++)
            {
                Controls.Add(new Label { Text = inputs[i].Name, Location = new Point(12, 15 + i * 30), Width = 90 });
                inputs[i].Location = new Point(110, 12 + i * 30);
                inputs[i].Width = 200;
                Controls.Add(inputs[i]);
            }
            mandatory.AddControl(code);
            mandatory.AddControl(description);

            DataTable currencies = new DataTable();
            currencies.Columns.Add("Code");
            currencies.Columns.Add("Description");
            currencies.Rows.Add("MYR", "Ringgit");
            currencies.Rows.Add("SGD", "Singapore Dollar");
            currencies.Rows.Add("USD", "US Dollar");
            // The library's lookup settings are applied first, and then the table and value member
            // are set, so the stored value is the three-letter code.
            RA_LookupPara.Set_PropertiesValue(ref currency);
            currency.Properties.DataSource = currencies;
            currency.Properties.ValueMember = "Code";

            // The button sits one row below the last editor, at y = 12 + 6 × 30 = 192.
            Button save = new Button { Text = "Save", Location = new Point(110, 12 + inputs.Length * 30) };
            save.Click += (sender, e) => Save();
            Controls.Add(save);
        }

        private void Save()
        {
            bool valid = mandatory.CheckAll_InputFields();
            // The &= operator does not short-circuit, so the rate check still runs when the
            // mandatory check has already failed.
            valid &= RA_InputFields.NumericInput_Value(ref validator, rate, Number_Style.PositiveOnly, Precision_Style.FourPrecision);
            if (!valid)
            {
                return;
            }
            Console.WriteLine("Code={0} Description={1} Rate={2} Date={3:dd/MM/yyyy} Currency={4} Active={5}",
                RA_InputEditor.Get_StringValue(code), RA_InputEditor.Get_StringValue(description),
                RA_InputEditor.Get_NumericValue(rate), RA_InputEditor.Get_DateValue(date),
                RA_LookupEditor.Currency(currency), RA_InputEditor.Get_CheckValue(active));
        }
    }
}

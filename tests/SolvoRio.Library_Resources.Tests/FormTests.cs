/*
 * Runs the MDI form-opening helpers against a fresh container form that each test shows in its
 * constructor and that xUnit disposes after the test. Each RA_OpenWinForm call is paired with its
 * RA_Tools.Win_Form counterpart, and both are expected to behave alike. When a call finds a
 * matching form already open, it sets the ref argument to null and no new child appears. Which
 * form counts as a match depends on the call and on WinForm_Style: in single-tab mode the form
 * Name decides, and in multi-tab mode the label decides.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SolvoRio.Library_Resources.Tests
{
    /// <summary>
    /// MDI child forms: open once, activate, close prompts.
    /// </summary>
    public class FormTests : System.IDisposable
    {
        private readonly Form main = new Form { IsMdiContainer = true };

        public FormTests() { main.Show(); }

        public void Dispose() { main.Dispose(); }

        private Form[] Children() => main.MdiChildren;

        [Fact]
        public void OpenTabForm_OpensOnceThenActivates()
        {
            Form entry = new Form { Name = "frmCurrency" };
            // The label is trimmed and becomes the child's Text.
            RA_OpenWinForm.OpenTabForm(main, " Currency ", ref entry, WinForm_Style.SingleTabPage);
            Assert.Same(entry, Assert.Single(Children()));
            Assert.Equal("Currency", entry.Text);

            Form again = new Form { Name = "frmCurrency" };
            // A form with the same Name in SingleTabPage mode is not opened again, so again comes
            // back null and there is still one child.
            RA_OpenWinForm.OpenTabForm(main, "Currency 2", ref again, WinForm_Style.SingleTabPage);
            Assert.Null(again);
            Assert.Single(Children());

            Form other = new Form { Name = "frmCurrency" };
            RA_Tools.Win_Form.Open_TabForm(main, "Currency 2", ref other, WinForm_Style.MultiTabPage);
            Assert.NotNull(other);
            Assert.Equal(2, Children().Length);
            Form sameLabel = new Form { Name = "frmOther" };
            // In MultiTabPage mode a different Name with an already used label "Currency 2" still
            // counts as open.
            RA_Tools.Win_Form.Open_TabForm(main, "Currency 2", ref sameLabel, WinForm_Style.MultiTabPage);
            Assert.Null(sameLabel);
        }

        [Fact]
        public void OpenWinFormAndOpenFormSingle_MatchTheirLabels()
        {
            Form first = new Form { Text = "Vessel" };
            RA_OpenWinForm.OpenWinForm(main, "Vessel", ref first);
            Form second = new Form();
            // OpenWinForm matches by label, so " Vessel " trimmed finds the first form.
            RA_Tools.Win_Form.Open_WinForm(main, " Vessel ", ref second);
            Assert.Null(second);
            Assert.Single(Children());

            Form single = new Form { Name = "frmPort", Text = "Port" };
            // OpenFormSingle keeps the form's own Text, "Port", instead of the label. In
            // MultiTabPage mode at 815 the label becomes the Text.
            RA_OpenWinForm.OpenFormSingle(main, "Port List", ref single, WinForm_Style.SingleTabPage);
            Assert.Equal("Port", single.Text);
            Form again = new Form { Name = "frmPort" };
            RA_Tools.Win_Form.OpenForm_Single(main, "Other", ref again, WinForm_Style.SingleTabPage);
            Assert.Null(again);

            Form multi = new Form { Name = "frmPort" };
            RA_Tools.Win_Form.OpenForm_Single(main, "Port 2", ref multi, WinForm_Style.MultiTabPage);
            Assert.Equal("Port 2", multi.Text);
            Assert.Equal(3, Children().Length);
        }

        [Fact]
        public void OpenSecondForm_ActivatesOrReplacesTheOpenOne()
        {
            Form parent = new Form { Name = "frmJob" };
            RA_OpenWinForm.OpenWinForm(main, "Job", ref parent);
            Form detail = new Form { Name = "frmDetail" };
            // The detail form is expected to join the parent's MDI container, main.
            RA_OpenWinForm.OpenSecondForm(ref detail, "Detail", parent, ClosePrevouisForm.No);
            Assert.Same(main, detail.MdiParent);
            Assert.Equal("Detail", detail.Text);

            Form again = new Form { Name = "frmDetail" };
            RA_Tools.Win_Form.Open_SecondForm(ref again, "Detail", parent, ClosePrevouisForm.No);
            Assert.Null(again);

            Form replace = new Form { Name = "frmDetail" };
            // ClosePrevouisForm.Yes disposes the open detail and opens the replacement, so there
            // are two children: the job and the replacement.
            RA_Tools.Win_Form.Open_SecondForm(ref replace, "", parent, ClosePrevouisForm.Yes);
            Assert.True(detail.IsDisposed);
            Assert.Contains(replace, Children());
            Assert.Equal(2, Children().Length);
        }

        [Fact]
        public void NOpenSecondForm_OpensUpToTheMaximumTabs()
        {
            Form parent = new Form { Name = "frmJob" };
            RA_OpenWinForm.OpenWinForm(main, "Job", ref parent);
            // GlobalParameter.MaximumTab is static and set here. With a limit of 2, four attempts
            // leave invoices 1 to 3 open, and each label becomes the form's Name.
            GlobalParameter.MaximumTab = 2;
            for (int i = 1; i <= 4; i++)
            {
                Form invoice = new Form { Name = "frmInvoice" };
                RA_OpenWinForm.NOpenSecondForm(ref invoice, "frmInvoice" + i, parent, ClosePrevouisForm.No);
            }
            Assert.Equal(new[] { "frmInvoice1", "frmInvoice2", "frmInvoice3" }, Children().Select(f => f.Name).Where(n => n != "frmJob").OrderBy(n => n));

            GlobalParameter.MaximumTab = 3;
            Form open = new Form { Name = "frmInv" };
            // With the limit raised to 3, "frmInvoice2" is already open. No returns null, and Yes
            // replaces it, leaving the child count at 4.
            RA_Tools.Win_Form.NOpen_SecondForm(ref open, "frmInvoice2", parent, ClosePrevouisForm.No);
            Assert.Null(open);
            Form replace = new Form { Name = "frmInv" };
            RA_Tools.Win_Form.NOpen_SecondForm(ref replace, "frmInvoice2", parent, ClosePrevouisForm.Yes);
            Assert.Equal("frmInvoice2", replace.Text);
            Assert.Equal(4, Children().Length);
        }

        [Fact]
        public void CloseScreen_AsksFirst()
        {
            bool close = false;
            // Close_Screen is expected to show a box captioned "Confirmation". Yes returns true,
            // and No returns false, also with a custom message.
            Assert.Equal("Confirmation", Dialogs.Answer(DialogResult.Yes, () => close = RA_Tools.Win_Form.Close_Screen()));
            Assert.True(close);
            Dialogs.Answer(DialogResult.No, () => close = RA_Tools.Win_Form.Close_Screen("Unsaved changes"));
            Assert.False(close);
        }
    }
}

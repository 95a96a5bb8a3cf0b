/*
 * Opens child forms inside an MDI parent without creating duplicates. Each method first scans the
 * existing MDI children for a match, by form Name or by trimmed caption depending on the method
 * and the WinForm_Style. A match is activated, unless the caller asks for it to be closed, and the
 * caller's childForm is set to null through the ref parameter, so callers can tell their new
 * instance was not shown. Otherwise the new form gets its caption and parent and is shown. The
 * second-form methods start from a form that is itself an MDI child and search its siblings.
 */
using System;
using System.Windows.Forms;

using SolvoRio.Library_Resources;

namespace SolvoRio.Library_Resources
{
   public class RA_OpenWinForm
    {
        //Tab Form
       //Page may be multiple or Single
        public static void OpenTabForm(Object MainForm, string FormLabel, ref Form childForm, WinForm_Style FType)
        {
            Form pForm = (Form) MainForm;

            foreach (Form chld in pForm.MdiChildren)
            {
                // SingleTabPage matches on Name, allowing one open form per Name; any other style
                // matches on the trimmed caption, so the same form can be opened once for each
                // label.
                if (WinForm_Style.SingleTabPage == FType)
                {
                    if (chld.Name == childForm.Name)
                    {
                        chld.Activate();
                        childForm = null;
                        return;
                    }
                    else
                    { continue; }
                }
                else
                {
                    if (chld.Text.Trim() == FormLabel.Trim())
                    {
                        chld.Activate();
                        childForm = null;
                        return;
                    }
                    else
                    { continue; }
                }
            }

            childForm.Text = FormLabel.Trim();
            
            childForm.MdiParent = pForm;
            childForm.Show();

            // If the form ends up disabled once it is shown, it is closed again straight away.
            if (childForm.Enabled !=true)
            {
                childForm.Close();
            }
            
        }

        /// <summary>
        /// Matches by caption only and, unlike OpenTabForm, leaves the child's caption unchanged.
        /// </summary>
        public static void OpenWinForm(Object MainForm,string FormLabel,ref Form childForm)
        {
            Form pForm = (Form)MainForm;

            foreach (Form chld in pForm.MdiChildren)
            {
                if (chld.Text.Trim() == FormLabel.Trim())
                {
                    chld.Activate();
                    childForm = null;
                    return;
                }
                else
                { continue; }
            }

            childForm.MdiParent = pForm;
            childForm.Show();
        }

        //code for winform 2 to call on single instances
        public static void OpenSecondForm(ref Form childForm, string FormLabel, Form parentForm, ClosePrevouisForm CloseForm_Yes)
        {
            try
            {
                // MdiChildren returns an array, so closing a match inside the loop does not
                // disturb the iteration; with ClosePrevouisForm.Yes every match is closed and the
                // new form opens in its place.
                foreach (Form FrmChild in parentForm.MdiParent.MdiChildren)
                {
                    if (FrmChild.Name == childForm.Name)
                    {
                            if (ClosePrevouisForm.Yes == CloseForm_Yes)
                            {
                                FrmChild.Close();
                            }
                            else
                            {
                                FrmChild.Activate();
                                childForm = null;
                                return;
                            }
                    }
                }

                // An empty label keeps the child's own caption.
                if (FormLabel != "")
                { childForm.Text = FormLabel.Trim(); }

                childForm.MdiParent = parentForm.MdiParent;
                childForm.Show();
            }
            catch (Exception ex)
            {
                // Errors, including a parentForm that has no MdiParent, are shown in a message box
                // instead of being thrown.
                MessageBox.Show("Frm Error:" + "\n" + ex.Message);
            }
        }

        //code for winform 2 to call on multiple instances
        public static void NOpenSecondForm(ref Form childForm, string FormLabel, Form parentForm, ClosePrevouisForm CloseForm_Yes)
        {
            try
            {
                int openMore = 0;
                foreach (Form FrmChild in parentForm.MdiParent.MdiChildren)
                {
                    // Counts siblings whose Name contains the child's Name. With MaximumTab 3,
                    // three such forms still allow a fourth to open, while four stop here without
                    // showing anything and without nulling childForm.
                    if (FrmChild.Name.IndexOf(childForm.Name) > -1)
                    {
                        openMore++;
                    }
                }

                if (openMore > GlobalParameter.MaximumTab)
                {
                    return;
                }

                

                foreach (Form FrmChild in parentForm.MdiParent.MdiChildren)
                {
                    // Instances are identified by label here, because each one opened below is
                    // renamed to its label.
                    if (FrmChild.Name == FormLabel)
                    {
                            if (ClosePrevouisForm.Yes == CloseForm_Yes)
                            {
                                FrmChild.Close();
                            }
                            else
                            {
                                FrmChild.Activate();
                                childForm = null;
                                return;
                            }
                    }
                }

                if (FormLabel != "")
                    { childForm.Text = FormLabel.Trim(); }

                childForm.Name = FormLabel;
                childForm.MdiParent = parentForm.MdiParent;
                childForm.Show();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Frm Error:" + "\n" + ex.Message);
            }
        }

        public static void OpenFormSingle(Object MainForm, string FormLabel, ref Form childForm, WinForm_Style FType)
        {
            Form pForm = (Form)MainForm;
            foreach (Form chld in pForm.MdiChildren)
            {
                if (WinForm_Style.SingleTabPage == FType)
                {
                    if (chld.Name == childForm.Name)
                    {
                        chld.Activate();
                        childForm = null;
                        return;
                    }
                    else
                    { continue; }
                }
                else
                {
                    if (chld.Text.Trim() == FormLabel.Trim())
                    {
                        chld.Activate();
                        childForm = null;
                        return;
                    }
                    else
                    { continue; }
                }

            }
            // Only MultiTabPage forms take the label as their caption; a SingleTabPage form keeps
            // its own.
            if (WinForm_Style.MultiTabPage == FType)
            {
                childForm.Text = FormLabel.Trim();
            }

            childForm.MdiParent = pForm;
            childForm.Show();

            if (childForm.Enabled != true)
            {
                childForm.Close();
            }

        }

    }
}

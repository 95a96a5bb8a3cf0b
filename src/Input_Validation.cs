/*
 * Validates that registered editors hold a value, through a DevExpress DXValidationProvider with
 * an IsNotBlank rule. Controls are kept in a dictionary keyed by Name, and registering one also
 * subscribes to its Leave event. Each exit from a registered control therefore triggers a check,
 * which refocuses the control on failure and reports the result through OnControlLeaveEvent.
 * CheckAll_InputFields walks the whole dictionary, stops at the first blank control and focuses
 * it. Use the container constructor, or assign Dtvalidator before checking, because the
 * parameterless constructor creates no provider.
 */
using System;
using System.Collections.Generic;

using DevExpress.XtraEditors.DXErrorProvider;

namespace SolvoRio.Library_Resources
{
    public class InputFields_Validation
    {

        #region VariableName
        DXValidationProvider dtvalidator = null;

        Dictionary<string, System.Windows.Forms.Control> _list
                 = new Dictionary<string, System.Windows.Forms.Control>();
        #endregion VariableName

        #region Constructor

        public InputFields_Validation(System.Windows.Forms.ContainerControl container)
        {
            dtvalidator = new DXValidationProvider(container);
        }

        public DXValidationProvider Dtvalidator
        {
            set { dtvalidator = value; }
        }

        /// <summary>
        /// Fires after each single-control check with the control and its pass result; the bulk
        /// check in CheckAll_InputFields never fires it.
        /// </summary>
        public event OnControlLeaveDlg OnControlLeaveEvent;

        public delegate void OnControlLeaveDlg(object sender, bool valid);

        public InputFields_Validation()
        {
            _list.Clear();
        }


        #endregion Constructor

        //input control

        public void AddControl(System.Windows.Forms.Control inputCtrl)
        {
            string val = inputCtrl.Name;

            if (!_list.ContainsKey(val))
            {
                _list.Add(val, inputCtrl);
                inputCtrl.Leave += inputCtrl_Leave;
            }
        }

        private void inputCtrl_Leave(object sender, EventArgs e)
        {
            CheckControl((System.Windows.Forms.Control)(sender));
        }

        public void ClearList()
        {
            foreach (var item in _list) item.Value.Leave -= inputCtrl_Leave;
            _list.Clear();
        }

        public void CheckControl(System.Windows.Forms.Control inputCtrl)
        {
            bool bValid = false;

            // A control not registered under this Name is skipped, and no event is raised for it.
            if (_list.ContainsKey(inputCtrl.Name))
            {
                if (!(bValid = ExecuteChecking(inputCtrl)))
                {
                    inputCtrl.Focus();
                }
                OnControlLeaveEvent?.Invoke(inputCtrl, bValid);
            }
        }

        private bool ExecuteChecking(System.Windows.Forms.Control inputCtrl)
        {
            bool bVal = false;

            ConditionValidationRule rule = new ConditionValidationRule();
            rule.ConditionOperator = ConditionOperator.IsNotBlank;
            rule.ErrorText = "Enter Mandatory .. Please enter a value";

            dtvalidator.SetValidationRule(inputCtrl, rule);

            bVal = dtvalidator.Validate(inputCtrl);

            return bVal;
        }

        public bool CheckAll_InputFields()
        {
            bool _check = true;

            foreach (var item in _list)
            {
                // Returns false at the first failing control, so later controls are not validated
                // in that pass.
                if (!ExecuteChecking(item.Value))
                {

                    item.Value.Focus();
                    _check = false;
                    break;
                }
            }

            return _check;
        }

    }
}

/*
 * Drives the multi-company PO close process. It creates the process adapter, binds the adapter's
 * ClosePOMultiCompanyParam table to the ReportParam view, and passes the base procedure's hooks
 * straight to the adapter: run, submit to agent, defaults and task definitions. TransactionLoad
 * must run first, because every hook uses the adapter it creates. After load, agent loading or
 * GetDefaults, loadParms forces SrcCompany back to the session's company. Both company columns are
 * marked read-only in the data, and TrgCompany is filled from the external company lookup.
 */
using System;
using Ice.Lib.Framework;
using System.Data;
using Ice.Lib.ExtendedProperties;
using Ice.Lib.Customization;
using Erp.Adapters;
using System.Linq;
using Lib = Ice.Lib.Framework;
using Erp.UI.Proc.ClosePOMultiCompany.Resources;

namespace Erp.UI.Proc.ClosePOMultiCompany
{
    /// <summary>
    /// Description for Transaction.
    /// </summary>
    public class Transaction : Ice.Lib.Framework.EpiProcedureTrans
    {
        #region Transaction Header Code
        /// <summary>
        /// Created in TransactionLoad and null before then, so every adapter override below depends
        /// on load having run.
        /// </summary>
        ClosePOMultiCompanyAdapter adapter;

        public Transaction(System.Object Sender)
            : base(Sender)
        {
        }

        public override void TransactionLoad()
        {

            // The adapter must exist before the view is bound, because the binding uses its
            // ProcData table.
            adapter = new ClosePOMultiCompanyAdapter(this);
            base.PreTransactionLoad(this);
            //register the view components with the transaction
            base.loadEpiDataView(ReportParmsView, "ReportParam", adapter.ProcData.ClosePOMultiCompanyParam, false);

            // Connects to the business object before any parameter rows are requested.
            adapter.BOConnect();
            GetNewParameters();

            // loadParms indexes the current row, so it is skipped when the view has no rows.
            if (ReportParmsView.dataView.Count > 0)
            {
                loadParms();
            }

            // Unlike the guarded call above, this write assumes at least one parameter row exists.
            ReportParmsView.dataView[ReportParmsView.Row]["SrcCompany"] = CoreSession.CompanyID;

            setExtendProps();
        }

        private void setExtendProps()
        {
            // Read-only is set through extended properties on the table columns, yet
            // LookupExtCompany still writes TrgCompany directly into the row.
            adapter.ProcData.ClosePOMultiCompanyParam.Columns["SrcCompany"].ExtendedProperties["ReadOnly"] = true;
            adapter.ProcData.ClosePOMultiCompanyParam.Columns["TrgCompany"].ExtendedProperties["ReadOnly"] = true;
        }

        protected override void OnButtonClick(string EpiBinding)
        {

            // The value is the EpiBinding of the clicked control, and any binding other than these
            // two is ignored.
            switch (EpiBinding)
            {
                case "ReportParam.ExtCompanyList":
                    LookupExtCompany();
                    break;

                case "ProcParam.Submit":
                    RunDirect("Submit");
                    break;
            }



        }

        protected override string adapterGetTokenList(string tokenDataType)
        {
            return adapter.GetTokenList(tokenDataType);
        }

        protected override void adapterRunDirect()
        {
            adapter.RunDirect();
        }

        protected override void adapterSubmitToAgent(string agentID, long angetSchedNum, int agentTaskNum)
        {
            adapter.SubmitToAgent(agentID, angetSchedNum, agentTaskNum);
        }

        protected override void adapterClearDataSets()
        {
            // A failure while clearing is shown to the user instead of being passed up to the
            // caller.
            try
            {
                adapter.clearData();
            }
            catch (Exception ex)
            {
                Ice.Lib.ExceptionBox.Show(ex);
            }
        }

        protected override Boolean adapterGetNewParameters()
        {
            this.clearFilters();
            return adapter.GetNewParameters();
        }

        protected override void adapterGetParamsFromAgent(string agentID, long angetSchedNum, int agentTaskNum)
        {
            adapter.GetParamsFromAgent(agentID, angetSchedNum, agentTaskNum);
            // Whatever SrcCompany the agent task held is replaced with the session company
            // whenever a row exists.
            if (ReportParmsView.dataView.Count > 0)
            {
                loadParms();
            }
        }

        public string GetWarning()
        {
            return Strings.Warning;
        }

        private void BeginEdit()
        {
        }
        private void EndEdit(System.Data.DataRow dr)
        {
            dr.EndEdit();
        }

        private void EndEdit(System.Data.DataRowView dr)
        {
            dr.EndEdit();
        }

        private void clearFilters()
        {
        }

        public void loadParms()
        {
            this.clearFilters();
            // For example, a row loaded with SrcCompany X while the session company is Y ends up
            // with Y.
            ReportParmsView.dataView[ReportParmsView.Row]["SrcCompany"] = CoreSession.CompanyID;
        }

        #endregion

        #region Code included from the Base Designer.

        public override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }
        #endregion

        protected override void adapterGetParamTaskDef()
        {
            adapter.GetParamTaskDef();
        }

        protected override void adapterSaveProcessTask()
        {
            adapter.SaveProcessTask();
        }

        /// <summary>
        /// Retrieves the parameters most recently used for this process.
        /// </summary>
        /// <returns>Boolean indicating if the operation was successful.</returns>
        public Boolean GetDefaults()
        {
            // The adapter's result is returned unchanged, even when no row came back.
            Boolean result = adapter.GetDefaults();

            if (ReportParmsView.dataView.Count > 0)
            {
                loadParms();
                // Notify tells the bound controls that the current row changed, so they pick up
                // the rewritten SrcCompany.
                ReportParmsView.Notify(new Ice.Lib.Framework.EpiNotifyArgs(this, ReportParmsView.Row, ReportParmsView.Column));
            }
            return result;
        }

        /// <summary>
        /// Saves the parameters to the ProcessParam table.
        /// </summary>
        /// <returns>Boolean indicating if the operation was successful.</returns>
        public Boolean SaveDefaults()
        {
            return adapter.SaveDefaults();
        }

        /// <summary>
        /// Remove the default Parameter set from the processParam table
        /// </summary>
        /// <param name="paramSetID">The ID of the parameter set</param>
        /// <returns>Boolean indicating if the operation was successful.</returns>
        public Boolean RemoveDefaults(String paramSetID)
        {         
            return adapter.RemoveDefaults(paramSetID);
        }

        private bool LookupExtCompany()
        {
            DataSet ds;
            bool cancelFlag = false;

            // Limits the lookup to external companies whose TransferMethod is DIRECT or
            // SERVICEBUS.
            string wc = "TransferMethod = 'DIRECT' OR TransferMethod = 'SERVICEBUS'";

            try
            {
                // Opens the ExtCompanyAdapter search with the filter above, and cancelFlag is
                // returned by ref.
                ds = Ice.UI.FormFunctions.SearchFunctions.listLookup(this, "ExtCompanyAdapter", ref cancelFlag, true, wc, false);

                // A true cancelFlag is treated as a completed selection, and only the first
                // returned row's ExtCompanyID is copied into TrgCompany, so any further selected
                // rows are not used.
                if (cancelFlag)
                {
                    ReportParmsView.dataView[ReportParmsView.Row]["TrgCompany"] = ds.Tables[0].Rows[0]["ExtCompanyID"];
                    ReportParmsView.Notify(new Ice.Lib.Framework.EpiNotifyArgs(this, ReportParmsView.Row, ReportParmsView.Column));
                }
            }
            catch (Exception ex)
            {
                Ice.Lib.ExceptionBox.Show(ex);
            }
            // OnButtonClick does not use this return value.
            return cancelFlag;
        }
    }
}

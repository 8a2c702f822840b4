/*
 * Typed parameter set for the Close PO Multi-Company process. It is a dataset with one table,
 * ClosePOMultiCompanyParam, whose columns carry the source and target companies, the
 * external-company list, and the process-set task (ProcessID, ProcessTaskNum) that the parameters
 * are saved to or loaded from.
 */
using System.Data;

namespace Erp.Proc
{
    /// <summary>
    /// Parameters of the Close PO Multi-Company process: one row in ClosePOMultiCompanyParam.
    /// </summary>
    public class ClosePOMultiCompanyDataSet : DataSet
    {
        public ClosePOMultiCompanyDataSet()
        {
            this.DataSetName = "ClosePOMultiCompanyDataSet";
            this.Tables.Add(new ClosePOMultiCompanyParamDataTable());
        }

        public ClosePOMultiCompanyParamDataTable ClosePOMultiCompanyParam
        {
            get { return (ClosePOMultiCompanyParamDataTable)this.Tables["ClosePOMultiCompanyParam"]; }
        }

        public class ClosePOMultiCompanyParamDataTable : DataTable
        {
            public ClosePOMultiCompanyParamDataTable()
                : base("ClosePOMultiCompanyParam")
            {
                this.Columns.Add("SrcCompany", typeof(string));
                this.Columns.Add("TrgCompany", typeof(string));
                this.Columns.Add("ExtCompanyList", typeof(string));
                this.Columns.Add("ProcessID", typeof(string));
                // Typed int, but a row added without a value holds DBNull here, which is why
                // readers such as GetParamTaskDef test "is int" and fall back to 0.
                this.Columns.Add("ProcessTaskNum", typeof(int));
            }
        }
    }
}

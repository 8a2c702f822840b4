/*
 * Builds the process transaction bound to this launch, then the form that receives that
 * transaction.
 */
namespace Ice.Lib.App
{
    public class Launch : Ice.Lib.Framework.EpiBaseLaunch
    {
        protected override void InitializeLaunch()
        {
            this.lTrans = new Erp.UI.Proc.ClosePOMultiCompany.Transaction(this);
            this.lForm = new Erp.UI.Proc.ClosePOMultiCompany.ClosePOMultiCompanyForm(lTrans);
        }
    }
}

namespace Erp.UI.Proc.ClosePOMultiCompany.Resources
{
    /// <summary>
    /// Custom Strings class.  This is where we define static methods to aggregate calls to .Net string resouce manager.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("Ice.Explorer.SingleFileGenerators.StringsDesignerGenerator", "3.0.1.0")]
    [System.Diagnostics.DebuggerNonUserCode]
    internal class Strings : Ice.Resources.StringsBase<Strings>
    {
        protected Strings()
        {
        }

        /// <summary>
        /// CompaniesNotEmpty
        /// </summary>
        internal static string CompaniesNotEmpty
        {
            get
            {
                return Ice.Resources.StringsBase<Strings>.GetString("CompaniesNotEmpty", new object[0]);
            }
        }

        /// <summary>
        /// InvalidParameters
        /// </summary>
        internal static string InvalidParameters
        {
            get
            {
                return Ice.Resources.StringsBase<Strings>.GetString("InvalidParameters", new object[0]);
            }
        }

        /// <summary>
        /// Warning
        /// </summary>
        internal static string Warning
        {
            get
            {
                return Ice.Resources.StringsBase<Strings>.GetString("Warning", new object[0]);
            }
        }

    }
}

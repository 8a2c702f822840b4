/*
 * Keeps one parameter dataset on the client and forwards it to a remote process proxy for loading,
 * running, scheduling and saving defaults. BOConnect must succeed before any other server call,
 * because only it creates the proxy, using the session exposed by the sender given to the
 * constructor. Load methods merge server results into the same dataset that the run and save
 * methods later send back, so callers edit ProcData between those calls. Each bool method returns
 * true on success and lets failures escape as exceptions.
 */
using System;

namespace Erp.Adapters
{
    public class ClosePOMultiCompanyAdapter
    {
        /// <summary>
        /// Null until BOConnect succeeds; each server wrapper after BOConnect dereferences it.
        /// </summary>
        Erp.Proxy.Proc.ClosePOMultiCompanyImpl procBO;
        /// <summary>
        /// Created once in the constructor and never reassigned, so a reference taken from ProcData
        /// stays the live dataset across Clear and Merge.
        /// </summary>
        Erp.Proc.ClosePOMultiCompanyDataSet procData; 
        object sender;
        /// <summary>
        /// Set only after the proxy is created, so a failed connect leaves it false and can be
        /// retried.
        /// </summary>
        bool isConnected;

        public ClosePOMultiCompanyAdapter(object Sender)
        {
            this.procData = new Erp.Proc.ClosePOMultiCompanyDataSet();
            this.sender = Sender;
            this.isConnected = false;
            
        }

        public Erp.Proc.ClosePOMultiCompanyDataSet ProcData
        {
            get { return procData; }
        }
        public object Sender
        {
            get { return this.sender; }
        }

        public void clearData()
        {
            this.procData.Clear();
        }

        /// <summary>
        /// Connects to Business Object
        /// </summary>
        public bool BOConnect()
        {
            // Repeat calls keep the existing proxy instead of creating another one.
            if (this.isConnected)
            {
                return true;
            }
            
            bool procBOConnect = true;
            try
            {
                // The null check runs first so GetType is never called on null; the sender must
                // also implement an interface named ILaunch and expose a non-null Session,
                // otherwise the invalidSender exception is thrown.
                if ((sender != null) &&
                    sender.GetType().GetInterface("ILaunch") != null &&
                    ((Ice.Lib.Framework.ILaunch)sender).Session != null)
                {
                    Ice.Core.Session session = (Ice.Core.Session)((Ice.Lib.Framework.ILaunch)sender).Session;
                    procBO = Ice.Lib.Framework.WCFServiceSupport.CreateImpl<Erp.Proxy.Proc.ClosePOMultiCompanyImpl>(session, Erp.Proxy.Proc.ClosePOMultiCompanyImpl.UriPath);
                }
                else
                {
                    throw new System.ApplicationException(Ice.Lib.Framework.EpiString.GetString("invalidSender"));
                }
                this.isConnected = true;
            }
            catch (Exception ex)
            {
                procBOConnect = false;
                throw ex;
            }
            return procBOConnect;
        }

        public bool GetNewParameters()
        {
            bool result = true;
            Erp.Proc.ClosePOMultiCompanyDataSet ds;
            try
            {
                // Clearing before the server call means a failed call leaves procData empty,
                // unlike GetParamsFromAgent, which clears only after its call returns.
                this.procData.Clear();
                ds = this.procBO.GetNewParameters();
                // MissingSchemaAction.Ignore drops any tables or columns in the result that
                // procData's schema does not define.
                this.procData.Merge(ds, false, System.Data.MissingSchemaAction.Ignore);
            }
            catch
            {
                result = false;
                throw;
            }
            return result;
        }
        public bool GetParamsFromAgent(string agentID, Int64 angetSchedNum, int agentTaskNum)
        {
            bool result = true;
            Erp.Proc.ClosePOMultiCompanyDataSet ds;
            try
            {
                ds = this.procBO.GetParamsFromAgent(agentID, angetSchedNum, agentTaskNum);
                // Agent parameters replace whatever procData holds, also when no row is loaded yet.
                this.procData.Clear();
                this.procData.Merge(ds, false, System.Data.MissingSchemaAction.Ignore);
            }
            catch
            {
                result = false;
                throw;
            }
            return result;
        }
        public string GetTokenList(string tokenDataType)
        {
            string result = "";
            try
            {
                // Passes tokenDataType through and returns the proxy's string as is.
                result = this.procBO.GetTokenList(tokenDataType);
            }
            catch
            {
                throw;
            }
            return result;
        }
        public bool RunDirect()
        {
            bool result = true;
            try
            {
                // Sends the current procData, so parameters should be loaded and edited before
                // this call.
                this.procBO.RunDirect(this.procData);
            }
            catch
            {
                result = false;
                throw;
            }
            return result;
        }
        public bool SubmitToAgent(string agentID, Int64 angetSchedNum, int agentTaskNum)
        {
            bool result = true;
            try
            {
                // SaveProcessTask passes the same fixed process name, so both calls identify the
                // same process to the server.
                this.procBO.SubmitToAgent(this.procData, agentID, angetSchedNum, agentTaskNum, "Erp.UIProc.ClosePOMultiCompany");
            }
            catch
            {
                result = false;
                throw;
            }
            return result;
        }
        public bool SaveProcessTask()
        {
            bool result = true;
            try
            {
                this.procBO.SaveProcessTask("Erp.UIProc.ClosePOMultiCompany",this.procData);
            }
            catch
            {
                result = false;
                throw;
            }
            return result;
        }
        public bool GetParamTaskDef()
        {
            bool result = true;
            try
            {
                // Works on procData directly; unlike the load methods, no Clear or Merge happens
                // here.
                this.procBO.GetParamTaskDef(this.procData);
            }
            catch
            {
                result = false;
                throw;
            }
            return result;
        }
        public bool SaveDefaults()
        {
            bool result = true;
            try
            {
                this.procBO.SaveDefaults(this.procData);
            }
            catch
            {
                result = false;
                throw;
            }
            return result;
        }
        public bool GetDefaults()
        {
            bool result = true;
            try
            {
                this.procBO.GetDefaults(this.procData);
            }
            catch
            {
                result = false;
                throw;
            }
            return result;
        }
        public bool RemoveDefaults(string paramSetID)
        {
            bool result = true;
            try
            {
                // Only the parameter set ID is sent; procData is not touched.
                this.procBO.RemoveDefaults(paramSetID);
            }
            catch
            {
                result = false;
                throw;
            }
            return result;
        }
    }
}

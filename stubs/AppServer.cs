// Stand-in for the ERP application server and its service proxy (not to be had here): an in-memory
// server reached through the session, and the Close PO Multi-Company process service on it. Every
// dataset that crosses to the server is copied, as it would be over the wire.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Erp.Proc;
using Ice.Common;

namespace Erp.Proxy
{
    public class StoredTask
    {
        public string Owner;
        public long SchedNum;
        public int TaskNum;
        public string TaskIdentifier;
        public ClosePOMultiCompanyDataSet Params;
    }

    /// <summary>
    /// Keeps every run, agent task, process task, default and token only in memory, so nothing
    /// outlives the process, unlike a real application server, which keeps them in its database.
    /// </summary>
    public class AppServer
    {
        public AppServer()
        {
            foreach (string column in new[] { "Company", "ExtCompanyID", "Name", "TransferMethod" })
                ExtCompanies.Columns.Add(column, typeof(string));
        }

        /// <summary>The external companies of every company (Company, ExtCompanyID, Name, TransferMethod).</summary>
        public DataTable ExtCompanies { get; } = new DataTable("ExtCompany");
        public List<ClosePOMultiCompanyDataSet> Runs { get; } = new List<ClosePOMultiCompanyDataSet>();
        public List<StoredTask> AgentTasks { get; } = new List<StoredTask>();
        public List<StoredTask> ProcessTasks { get; } = new List<StoredTask>();
        public Dictionary<string, ClosePOMultiCompanyDataSet> Defaults { get; } = new Dictionary<string, ClosePOMultiCompanyDataSet>();
        public Dictionary<string, string> Tokens { get; } = new Dictionary<string, string>();

        /// <summary>The rows that a search adapter lists for a company.</summary>
        public DataTable GetList(string adapterName, string company)
        {
            if (adapterName != "ExtCompanyAdapter") throw new BusinessObjectException("No search for " + adapterName + ".");
            DataTable list = ExtCompanies.Clone();
            foreach (DataRow row in ExtCompanies.Rows.Cast<DataRow>().Where(r => r["Company"].ToString() == company))
                list.ImportRow(row);
            return list;
        }
    }
}

namespace Erp.Proxy.Proc
{
    public class ClosePOMultiCompanyImpl
    {
        public const string UriPath = "Erp/Proc/ClosePOMultiCompany.svc";
        readonly Ice.Core.Session session;

        /// <summary>
        /// uriPath is ignored and calls go straight to the session's in-memory server, unlike the
        /// real proxy, which addresses the service by it.
        /// </summary>
        public ClosePOMultiCompanyImpl(Ice.Core.Session session, string uriPath) { this.session = session; }

        AppServer Server { get { return session.Server; } }

        static ClosePOMultiCompanyDataSet Copy(ClosePOMultiCompanyDataSet ds)
        {
            ClosePOMultiCompanyDataSet copy = new ClosePOMultiCompanyDataSet();
            copy.Merge(ds);
            copy.AcceptChanges();
            return copy;
        }

        static int Next(IEnumerable<StoredTask> tasks) { return tasks.Select(t => t.TaskNum).DefaultIfEmpty(0).Max() + 1; }

        static DataRow Row(ClosePOMultiCompanyDataSet ds)
        {
            if (ds.ClosePOMultiCompanyParam.Rows.Count == 0) throw new BusinessObjectException("No parameters.");
            return ds.ClosePOMultiCompanyParam.Rows[0];
        }

        string DefaultsKey(string paramSetID) { return session.CompanyID + "/" + session.UserID + "/" + paramSetID; }

        public ClosePOMultiCompanyDataSet GetNewParameters()
        {
            ClosePOMultiCompanyDataSet ds = new ClosePOMultiCompanyDataSet();
            ds.ClosePOMultiCompanyParam.Rows.Add("", "", "", "", 0);
            ds.AcceptChanges();
            return ds;
        }

        /// <summary>
        /// Only records a copy of the parameters in Runs and closes no purchase order, unlike the
        /// real process, which does the closing on the server.
        /// </summary>
        public void RunDirect(ClosePOMultiCompanyDataSet ds)
        {
            Row(ds);
            Server.Runs.Add(Copy(ds));
        }

        public void SubmitToAgent(ClosePOMultiCompanyDataSet ds, string agentID, long agentSchedNum, int agentTaskNum, string taskIdentifier)
        {
            Row(ds);
            if (agentTaskNum == 0) agentTaskNum = Next(Server.AgentTasks.Where(t => t.Owner == agentID && t.SchedNum == agentSchedNum));
            Server.AgentTasks.Add(new StoredTask { Owner = agentID, SchedNum = agentSchedNum, TaskNum = agentTaskNum, TaskIdentifier = taskIdentifier, Params = Copy(ds) });
        }

        public ClosePOMultiCompanyDataSet GetParamsFromAgent(string agentID, long agentSchedNum, int agentTaskNum)
        {
            StoredTask task = Server.AgentTasks.LastOrDefault(t => t.Owner == agentID && t.SchedNum == agentSchedNum && t.TaskNum == agentTaskNum);
            if (task == null) throw new BusinessObjectException("Agent task " + agentID + "/" + agentSchedNum + "/" + agentTaskNum + " not found.");
            return Copy(task.Params);
        }

        /// <summary>Stores the parameters as the next task of the row's process set, and writes its number into the row.</summary>
        public void SaveProcessTask(string taskIdentifier, ClosePOMultiCompanyDataSet ds)
        {
            DataRow row = Row(ds);
            string processID = row["ProcessID"].ToString();
            row["ProcessTaskNum"] = Next(Server.ProcessTasks.Where(t => t.Owner == processID));
            Server.ProcessTasks.Add(new StoredTask { Owner = processID, TaskNum = (int)row["ProcessTaskNum"], TaskIdentifier = taskIdentifier, Params = Copy(ds) });
        }

        /// <summary>Fills the parameters from the task named by the row's ProcessID and ProcessTaskNum.</summary>
        public void GetParamTaskDef(ClosePOMultiCompanyDataSet ds)
        {
            DataRow row = Row(ds);
            string processID = row["ProcessID"].ToString();
            int taskNum = row["ProcessTaskNum"] is int num ? num : 0;
            StoredTask task = Server.ProcessTasks.LastOrDefault(t => t.Owner == processID && t.TaskNum == taskNum);
            if (task == null) throw new BusinessObjectException("Process task " + processID + "/" + taskNum + " not found.");
            ds.Clear();
            ds.Merge(task.Params);
        }

        public void SaveDefaults(ClosePOMultiCompanyDataSet ds)
        {
            Row(ds);
            Server.Defaults[DefaultsKey("")] = Copy(ds);
        }

        public void GetDefaults(ClosePOMultiCompanyDataSet ds)
        {
            ClosePOMultiCompanyDataSet saved;
            ds.Clear();
            ds.Merge(Server.Defaults.TryGetValue(DefaultsKey(""), out saved) ? saved : GetNewParameters());
        }

        public void RemoveDefaults(string paramSetID)
        {
            Server.Defaults.Remove(DefaultsKey(paramSetID));
        }

        public string GetTokenList(string tokenDataType)
        {
            string tokens;
            return Server.Tokens.TryGetValue(tokenDataType, out tokens) ? tokens : "";
        }
    }
}

// Stand-in for the ERP client framework's Ice.Lib.Framework (the client shell that loads process
// plug-ins; not to be had here): launch, transactions, data views, the base form, panels and the
// Epi controls, with only the members that the plug-in calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinToolbars;

namespace Ice.Lib.Framework
{
    public interface ILaunch
    {
        object Session { get; }
    }

    /// <summary>How the shell starts a plug-in: set Session, then Run.</summary>
    public abstract class EpiBaseLaunch : ILaunch
    {
        protected EpiTransaction lTrans;
        protected EpiBaseForm lForm;

        public object Session { get; set; }
        public EpiTransaction Transaction { get { return lTrans; } }

        protected abstract void InitializeLaunch();

        /// <summary>Builds the transaction and form, loads the transaction and shows the form with the launch options.</summary>
        public EpiBaseForm Run(object launchFormOpts)
        {
            InitializeLaunch();
            lTrans.TransactionLoad();
            lForm.LaunchFormOpts = launchFormOpts;
            lForm.Show();
            return lForm;
        }
    }

    public class ReportArgs
    {
        public string agentID { get; set; }
        public long angetSchedNum { get; set; }
        public int agentTaskNum { get; set; }
    }

    public class ProcessArgs
    {
        public string processCompany { get; set; }
        public string processSystemCode { get; set; }
        public string processID { get; set; }
        public int taskNum { get; set; }
    }

    public class Win2WebArgs { }

    public enum TransactionEvent { None, BeforeTransactionInsertMethodEvent, ClosingEvent }

    public class EpiNotifyArgs : EventArgs
    {
        public EpiNotifyArgs(object sender, int row, string column)
        {
            Sender = sender;
            Row = row;
            Column = column;
        }
        public object Sender { get; }
        public int Row { get; }
        public string Column { get; }
    }

    public class EpiDataView
    {
        public DataView dataView;
        public event EventHandler<EpiNotifyArgs> EpiViewNotification;
        /// <summary>
        /// Always 0 when the view has rows and -1 when it has none, so every caller works on the
        /// first row, whereas the framework's view follows the current row, which can be set.
        /// </summary>
        public int Row { get { return dataView != null && dataView.Count > 0 ? 0 : -1; } }
        /// <summary>
        /// Always empty, so notifications carry no column, unlike the framework's view, which
        /// reports its current column.
        /// </summary>
        public string Column { get { return ""; } }
        public void Notify(EpiNotifyArgs args) { EpiViewNotification?.Invoke(this, args); }
    }

    public class EpiTransaction : ILaunch
    {
        public EpiTransaction(object sender) { Sender = sender; }

        public object Sender { get; }
        public object Session { get { return ((ILaunch)Sender).Session; } }
        public Ice.Core.Session CoreSession { get { return (Ice.Core.Session)Session; } }
        public UltraStatusPanel StatusPanel { get; set; }
        public TransactionEvent CurrentEvent { get; private set; }
        public Dictionary<string, EpiDataView> EpiDataViews { get; } = new Dictionary<string, EpiDataView>();

        public virtual void TransactionLoad() { }
        public void PreTransactionLoad(EpiTransaction trans) { EpiDataViews.Clear(); }

        public void loadEpiDataView(EpiDataView view, string name, DataTable table, bool readOnly)
        {
            view.dataView = new DataView(table);
            EpiDataViews[name] = view;
        }

        public void SetCurrentEvent(TransactionEvent evt) { CurrentEvent = evt; }

        /// <summary>Adds a row to the view named by the binding path.</summary>
        public void GetNewRecord(string path)
        {
            EpiDataView view = EpiDataViews[path.Split('.')[0]];
            view.dataView.AddNew().EndEdit();
            view.Notify(new EpiNotifyArgs(this, view.Row, view.Column));
        }

        public virtual void Delete()
        {
            throw new NotSupportedException("A process form has no records to delete.");
        }

        protected virtual void OnButtonClick(string EpiBinding) { }
        internal void ButtonClick(string epiBinding) { OnButtonClick(epiBinding); }

        protected void SetStatus(string text)
        {
            if (StatusPanel != null) StatusPanel.Text = text;
        }

        public virtual void Dispose(bool disposing) { }
    }

    /// <summary>The transaction of a process form: its parameter view and the runs through the adapter hooks.</summary>
    public abstract class EpiProcedureTrans : EpiTransaction
    {
        protected EpiProcedureTrans(object sender) : base(sender) { }

        public EpiDataView ReportParmsView { get; } = new EpiDataView();
        /// <summary>The shell's task agent and schedule that Submit hands the process to.</summary>
        public string AgentID { get; set; } = "SystemTaskAgent";
        public long AgentSchedNum { get; set; }

        protected abstract string adapterGetTokenList(string tokenDataType);
        protected abstract void adapterRunDirect();
        protected abstract void adapterSubmitToAgent(string agentID, long angetSchedNum, int agentTaskNum);
        protected abstract void adapterClearDataSets();
        protected abstract bool adapterGetNewParameters();
        protected abstract void adapterGetParamsFromAgent(string agentID, long angetSchedNum, int agentTaskNum);
        protected abstract void adapterGetParamTaskDef();
        protected abstract void adapterSaveProcessTask();

        bool Call(Action call, string done)
        {
            try
            {
                call();
                ReportParmsView.Notify(new EpiNotifyArgs(this, ReportParmsView.Row, ReportParmsView.Column));
                if (done != null) SetStatus(done);
                return true;
            }
            catch (Exception ex)
            {
                Ice.Lib.ExceptionBox.Show(ex);
                return false;
            }
        }

        public bool GetNewParameters()
        {
            bool result = false;
            return Call(() => result = adapterGetNewParameters(), null) && result;
        }

        public bool GetParamsFromAgent(string agentID, long angetSchedNum, int agentTaskNum)
        {
            return Call(() => adapterGetParamsFromAgent(agentID, angetSchedNum, agentTaskNum), null);
        }

        /// <summary>Names the task in the parameter row, then has the adapter fill the row from it.</summary>
        public bool GetParamTaskDef(string processCompany, string processSystemCode, string processID, int taskNum)
        {
            return Call(() =>
            {
                DataRowView row = ReportParmsView.dataView[ReportParmsView.Row];
                row["ProcessID"] = processID;
                row["ProcessTaskNum"] = taskNum;
                adapterGetParamTaskDef();
            }, null);
        }

        public bool SaveProcessTask()
        {
            return Call(adapterSaveProcessTask, "Saved as a process set task");
        }

        /// <summary>"Submit" hands the process to the task agent; any other action runs it now.</summary>
        public bool RunDirect(string action)
        {
            if (action == "Submit")
                return Call(() => adapterSubmitToAgent(AgentID, AgentSchedNum, 0), "Submitted to the task agent");
            return Call(adapterRunDirect, action + ": process completed");
        }

        public override void Dispose(bool disposing)
        {
            if (disposing) adapterClearDataSets();
            base.Dispose(disposing);
        }
    }

    public class EpiRetrievalSequencer
    {
        public EpiRetrievalSequencer(EpiTransaction trans) { Transaction = trans; }
        public EpiTransaction Transaction { get; }
    }

    public static class EpiString
    {
        static readonly Dictionary<string, string> strings = new Dictionary<string, string>
        {
            { "invalidSender", "The sender is not a launch with a session." },
            { "EventDeregError", "Could not detach the events of " },
        };

        public static string GetString(string key)
        {
            string text;
            return strings.TryGetValue(key, out text) ? text : key;
        }
    }

    public static class WCFServiceSupport
    {
        /// <summary>Makes the service proxy of type T for the session.</summary>
        public static T CreateImpl<T>(Ice.Core.Session session, string uriPath)
        {
            return (T)Activator.CreateInstance(typeof(T), session, uriPath);
        }
    }

    public static class FormFunctions
    {
        public static string GetActiveSheetKey(EpiDockManagerPanel panel) { return panel.EpiSelectedSheet; }
    }

    /// <summary>The shell's base form: toolbar routing, binding of Epi controls and the Submit button.</summary>
    public class EpiBaseForm : Form
    {
        readonly EpiTransaction trans;
        readonly List<EpiTextBox> boundBoxes = new List<EpiTextBox>();

        public EpiBaseForm() { }

        public EpiBaseForm(EpiTransaction trans)
        {
            this.trans = trans;
            if (trans is EpiProcedureTrans)
            {
                EpiButton submit = new EpiButton { Name = "btnSubmit", Text = "Submit", EpiBinding = "ProcParam.Submit", Dock = DockStyle.Bottom };
                Controls.Add(submit);
            }
        }

        public string EpiGuid { get; set; }
        public object LaunchFormOpts { get; set; }

        protected void SetupToolbarImages(UltraToolbarsManager manager)
        {
            manager.ToolClick += (s, e) =>
            {
                switch (e.Tool.Key)
                {
                    case "NewTool": OnClickNew(); break;
                    case "SaveTool": OnClickSave(); break;
                    case "DeleteTool": OnClickDelete(); break;
                    case "UndoTool": OnClickUndo(); break;
                    case "ClearTool": OnClickClear(); break;
                    case "ExitTool": Close(); break;
                    default: OnClickMiscTool(e.Tool.Key); break;
                }
            };
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            OnFormLoaded();
        }

        /// <summary>Binds every Epi control whose EpiBinding is View.Column, then shows the data.</summary>
        protected virtual void OnFormLoaded()
        {
            Bind(this);
            SetDisplay();
        }

        void Bind(Control parent)
        {
            foreach (Control control in parent.Controls)
            {
                if (control is EpiButton button)
                    button.Transaction = trans;
                else if (control is EpiTextBox box && trans != null && box.Bind(trans))
                    boundBoxes.Add(box);
                Bind(control);
            }
        }

        protected virtual void SetDisplay()
        {
            foreach (EpiTextBox box in boundBoxes) box.RefreshValue();
        }

        protected virtual void OnClickNew(string newButtonText) { }
        protected virtual void OnClickNew() { }
        protected virtual void OnClickUndo() { }
        protected virtual void OnClickSave() { }
        protected virtual void OnClickDelete() { }
        protected virtual void OnClickClear() { }
        protected virtual void OnClickMiscTool(string ToolKey) { }

        protected override void OnClosing(CancelEventArgs e)
        {
            base.OnClosing(e);
            if (!e.Cancel && trans != null) trans.Dispose(true);
        }
    }

    public class EpiBasePanel : UserControl
    {
        public string EpiGuid { get; set; }
    }

    public class EpiDockManagerPanel : EpiBasePanel
    {
        protected Infragistics.Win.UltraWinDock.UltraDockManager baseDockManager = new Infragistics.Win.UltraWinDock.UltraDockManager();
        public string EpiSelectedSheet { get; set; }
    }

    public class EpiGroupBox : GroupBox, ISupportInitialize
    {
        public string EpiGuid { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class EpiLabel : Label
    {
        public string EpiGuid { get; set; }
        public Infragistics.Win.Appearance Appearance { get; set; }
    }

    /// <summary>A click goes to the transaction's OnButtonClick with the button's EpiBinding.</summary>
    public class EpiButton : Button
    {
        public string EpiGuid { get; set; }
        public string EpiBinding { get; set; }
        public string DBColumn { get; set; }
        internal EpiTransaction Transaction { get; set; }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            Transaction?.ButtonClick(EpiBinding);
        }
    }

    /// <summary>Shows its bound column of the view's current row, read-only where the column says so, and writes edits back.</summary>
    public class EpiTextBox : TextBox, ISupportInitialize
    {
        EpiDataView view;
        string column;
        bool refreshing;

        public string EpiGuid { get; set; }
        public string EpiBinding { get; set; }
        public string DBColumn { get; set; }
        public string EpiLabel { get; set; }
        public Infragistics.Win.Appearance Appearance { get; set; }
        public void BeginInit() { }
        public void EndInit() { }

        internal bool Bind(EpiTransaction trans)
        {
            string[] parts = (EpiBinding ?? "").Split('.');
            if (parts.Length != 2 || !trans.EpiDataViews.TryGetValue(parts[0], out view)) return false;
            column = parts[1];
            view.EpiViewNotification += (s, e) => RefreshValue();
            view.dataView.ListChanged += (s, e) => RefreshValue();
            return true;
        }

        internal void RefreshValue()
        {
            refreshing = true;
            DataColumn col = view.dataView.Table.Columns[column];
            ReadOnly = col.ExtendedProperties["ReadOnly"] is bool readOnly && readOnly;
            Text = view.Row < 0 ? "" : view.dataView[view.Row][column].ToString();
            refreshing = false;
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (refreshing || view == null || view.Row < 0 || ReadOnly) return;
            DataRowView row = view.dataView[view.Row];
            if (row[column].ToString() == Text) return;
            row[column] = Text;
            row.EndEdit();
        }
    }

    public class EpiStyleSettings
    {
        public bool ApplyToChildren { get; set; }
        public string StyleSetCategory { get; set; }
    }

    /// <summary>
    /// A plain Control that shows and lists nothing, unlike the framework's combo, which drops down
    /// a list of rows.
    /// </summary>
    public class EpiUltraComboPlus : Control
    {
        public string EpiGuid { get; set; }
        public bool ChangesRows { get; set; }
        public EpiStyleSettings EpiStyleSettings { get; set; }
    }

    /// <summary>
    /// A plain Control that shows no rows, whatever EpiBinding names, unlike the framework's grid,
    /// which shows the bound view's rows.
    /// </summary>
    public class EpiUltraGrid : Control
    {
        public string EpiBinding { get; set; }
    }
}

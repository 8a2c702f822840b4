// Stand-in for the rest of the ERP client framework (not to be had here): the session, message
// boxes, the list lookup, the report tool bar adjustment, the strings base and the business object
// exception, with only the members that the plug-in calls.
using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Resources;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;

namespace Ice.Core
{
    /// <summary>A signed-in user of a company, and the application server the session reaches.</summary>
    public class Session
    {
        public Session(string companyID, string userID, Erp.Proxy.AppServer server)
        {
            CompanyID = companyID;
            UserID = userID;
            Server = server;
        }
        public string CompanyID { get; }
        public string UserID { get; }
        public Erp.Proxy.AppServer Server { get; }
    }
}

namespace Ice.Common
{
    public class BusinessObjectException : Exception
    {
        public BusinessObjectException(string message) : base(message) { }
    }
}

namespace Ice.Resources
{
    /// <summary>Reads T's own embedded resources (named after T) and formats them.</summary>
    public abstract class StringsBase<T>
    {
        static readonly ResourceManager resources = new ResourceManager(typeof(T));

        public static string GetString(string name, object[] args)
        {
            return string.Format(CultureInfo.CurrentCulture, resources.GetString(name, CultureInfo.CurrentUICulture), args);
        }
    }
}

namespace Ice.Lib
{
    public static class EpiMessageBox
    {
        public static DialogResult Show(string text) { return Show(text, ""); }

        public static DialogResult Show(string text, string caption)
        {
            using (Form box = new Form())
            {
                box.Text = caption;
                box.ClientSize = new Size(380, 120);
                box.FormBorderStyle = FormBorderStyle.FixedDialog;
                box.StartPosition = FormStartPosition.CenterParent;
                Button ok = new Button { Name = "btnOK", Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
                box.Controls.Add(new Label { Name = "lblMessage", Text = text, Dock = DockStyle.Fill, Padding = new Padding(10) });
                box.Controls.Add(ok);
                box.AcceptButton = ok;
                return box.ShowDialog();
            }
        }
    }

    public static class ExceptionBox
    {
        public static void Show(Exception ex) { EpiMessageBox.Show(ex.Message, "Error"); }
    }
}

namespace Ice.Lib.Report
{
    public static class EpiReportFunctions
    {
        /// <summary>
        /// Hides the record tools that a process form can't use and adds the shell's process tools to
        /// the File menu, before its Exit.
        /// </summary>
        public static void AdjustReportToolBar(UltraToolbarsManager manager)
        {
            foreach (string key in new[] { "NewTool", "SaveTool", "DeleteTool", "UndoTool" })
                if (manager.Tools[key] != null) manager.Tools[key].SharedProps.Visible = false;
            PopupMenuTool file = (PopupMenuTool)manager.Tools["FileMenu"];
            int at = file.Tools["ExitTool"] == null ? file.Tools.Count : file.Tools.IndexOf(file.Tools["ExitTool"]);
            foreach (var (key, caption) in new[] { ("ClearTool", "C&lear"), ("DefSaveTool", "Save &Defaults"),
                ("DefGetTool", "&Get Defaults"), ("DefRemoveTool", "&Remove Defaults"), ("ProcessTool", "Save as Process &Set Task") })
            {
                ButtonTool tool = new ButtonTool(key);
                tool.SharedProps.Caption = caption;
                manager.Tools.Add(tool);
                file.Tools.Insert(at++, tool);
            }
        }
    }
}

namespace Ice.UI.FormFunctions
{
    public static class SearchFunctions
    {
        /// <summary>
        /// Lists the server's rows for the adapter, filtered by the where clause, in a dialog. OK with a
        /// row chosen returns the chosen rows in Tables[0] and sets recSelected; Cancel clears it.
        /// </summary>
        public static DataSet listLookup(object sender, string adapterName, ref bool recSelected, bool singleSelect, string whereClause, bool notUsed)
        {
            Ice.Core.Session session = (Ice.Core.Session)((Ice.Lib.Framework.ILaunch)sender).Session;
            DataTable rows = session.Server.GetList(adapterName, session.CompanyID);
            using (Form dialog = new Form())
            {
                dialog.Name = "lookup";
                dialog.Text = "Search";
                dialog.ClientSize = new Size(460, 260);
                dialog.StartPosition = FormStartPosition.CenterParent;
                DataGridView grid = new DataGridView
                {
                    Name = "grid", Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false,
                    SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = !singleSelect,
                    AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
                    DataSource = new DataView(rows) { RowFilter = whereClause },
                };
                FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 32, FlowDirection = FlowDirection.RightToLeft };
                Button cancel = new Button { Name = "btnCancel", Text = "Cancel", DialogResult = DialogResult.Cancel };
                Button ok = new Button { Name = "btnOK", Text = "OK", DialogResult = DialogResult.OK };
                buttons.Controls.AddRange(new Control[] { cancel, ok });
                dialog.Controls.Add(grid);
                dialog.Controls.Add(buttons);
                dialog.AcceptButton = ok;
                dialog.CancelButton = cancel;
                DataTable chosen = rows.Clone();
                recSelected = dialog.ShowDialog() == DialogResult.OK && grid.SelectedRows.Count > 0;
                if (recSelected)
                    foreach (DataGridViewRow row in grid.SelectedRows)
                        chosen.ImportRow(((DataRowView)row.DataBoundItem).Row);
                DataSet result = new DataSet();
                result.Tables.Add(chosen);
                return result;
            }
        }
    }
}

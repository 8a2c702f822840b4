/*
 * Drives the Close PO Multi-Company process form through the Ui helper, which launches it against
 * an app server seeded with external companies. Each test clicks File tools, buttons or the target
 * company lookup as a user would, then checks the form's company fields and the runs and tasks the
 * server recorded. Tests that reopen saved work store a task with one Ui, then open a second Ui on
 * the same server with launch arguments naming that task. Every Ui is disposed so its form is
 * closed.
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Erp.Proc;
using Ice.Lib.Framework;
using Xunit;

public class JobTests
{
    /// <summary>
    /// Builds a parameter dataset holding a single row: the given source and target, then two empty
    /// strings and a zero for the remaining columns.
    /// </summary>
    static ClosePOMultiCompanyDataSet Params(string source, string target)
    {
        var ds = new ClosePOMultiCompanyDataSet();
        ds.ClosePOMultiCompanyParam.Rows.Add(source, target, "", "", 0);
        return ds;
    }

    /// <summary>
    /// Calls the proxy service directly with the Ui's session and not through the form, so a task
    /// can be stored before a form that reads it is opened.
    /// </summary>
    static Erp.Proxy.Proc.ClosePOMultiCompanyImpl Service(Ui ui) { return new Erp.Proxy.Proc.ClosePOMultiCompanyImpl(ui.Session, ""); }

    [Fact]
    public void OpenShowsSessionCompanyAndReadOnlyFields()
    {
        using (var ui = new Ui())
        {
            Assert.Equal("Close PO Multi-Company", ui.Form.Text);
            Assert.Equal("MAIN", ui.Source);
            Assert.True(ui.Box("txtSrcCompany").ReadOnly);
            Assert.Equal("", ui.Target);
            Assert.True(ui.Box("txtTrgCompany").ReadOnly);
            // On open, Generate must be both available and enabled, while New is hidden.
            ToolStripItem generate = ui.FileTool("GenerateTool");
            Assert.True(generate.Available && generate.Enabled);
            Assert.Equal("&Generate", generate.Text);
            Assert.False(ui.FileTool("NewTool").Available);
        }
    }

    [Fact]
    public void LookupOffersDirectAndServiceBusCompaniesAndCancelKeepsTarget()
    {
        using (var ui = new Ui())
        {
            // The server also holds NORTH under MAIN with type FILE, and SOUTH under company
            // OTHER, but neither is expected in the list; only EAST and WEST are.
            Assert.Equal(new[] { "EAST", "WEST" }, ui.PickTarget("WEST"));
            Assert.Equal("WEST", ui.Target);

            // Cancelling a second lookup must leave the target chosen before it unchanged.
            Ui.Answer(() => ui.ClickButton("btnTrgCompanyLookup"), dialog => Ui.Find<Button>(dialog, "btnCancel").PerformClick());
            Assert.Equal("WEST", ui.Target);
        }
    }

    [Fact]
    public void GenerateRunsTheProcessWithBothCompanies()
    {
        using (var ui = new Ui())
        {
            ui.PickTarget("EAST");
            ui.Click("GenerateTool");
            // Single() fails unless exactly one process run was recorded.
            DataRow run = ui.Server.Runs.Single().ClosePOMultiCompanyParam.Rows[0];
            Assert.Equal("MAIN", run["SrcCompany"]);
            Assert.Equal("EAST", run["TrgCompany"]);
            // Only checks that the status panel shows some text after the run, not what it says.
            Assert.NotEqual("", ((Infragistics.Win.UltraWinStatusBar.UltraStatusBar)ui.Form.Controls.Find("baseStatusBar", true)[0]).Panels["sbpStatus"].Text);
        }
    }

    [Fact]
    public void GenerateWithoutTargetWarnsAndRunsNothing()
    {
        using (var ui = new Ui())
        {
            string caption = null, text = null;
            // The Generate click blocks in the modal warning, so the callback copies the caption
            // and message text before closing it and letting the click return.
            Ui.Answer(() => ui.Click("GenerateTool"), dialog =>
            {
                caption = dialog.Text;
                text = Ui.Find<Label>(dialog, "lblMessage").Text;
                dialog.Close();
            });
            Assert.Equal("Invalid Parameters", caption);
            Assert.Equal("Source Company and Target Company must not be empty.", text);
            // With an empty target, no run may reach the server.
            Assert.Empty(ui.Server.Runs);
        }
    }

    [Fact]
    public void SubmitQueuesAnAgentTask()
    {
        using (var ui = new Ui())
        {
            ui.PickTarget("WEST");
            ui.ClickButton("btnSubmit");
            var task = ui.Server.AgentTasks.Single();
            Assert.Equal("SystemTaskAgent", task.Owner);
            // The first agent task on a fresh server is numbered 1.
            Assert.Equal(1, task.TaskNum);
            Assert.Equal("Erp.UIProc.ClosePOMultiCompany", task.TaskIdentifier);
            Assert.Equal("WEST", task.Params.ClosePOMultiCompanyParam.Rows[0]["TrgCompany"]);
        }
    }

    [Fact]
    public void ReopeningAnAgentTaskShowsItsTargetAndTheSessionCompany()
    {
        var server = Ui.NewServer();
        // The task is stored with source OTHER so the reopened form can show that the source is
        // not taken from the task.
        using (var first = new Ui(null, server))
            Service(first).SubmitToAgent(Params("OTHER", "WEST"), "SystemTaskAgent", 0, 0, "Erp.UIProc.ClosePOMultiCompany");
        // Both Uis share one server, so this form can read agent task 1 written by the first.
        using (var ui = new Ui(new ReportArgs { agentID = "SystemTaskAgent", angetSchedNum = 0, agentTaskNum = 1 }, server))
        {
            Assert.Equal("WEST", ui.Target);
            Assert.Equal("MAIN", ui.Source);

            // A separate adapter on the same transaction reads the task back, showing the stored
            // parameters themselves carry WEST.
            var fresh = new Erp.Adapters.ClosePOMultiCompanyAdapter(ui.Launch.Transaction);
            fresh.BOConnect();
            fresh.GetParamsFromAgent("SystemTaskAgent", 0, 1);
            Assert.Equal("WEST", fresh.ProcData.ClosePOMultiCompanyParam.Rows[0]["TrgCompany"]);
        }
    }

    [Fact]
    public void AServerErrorReachesTheUserAsAMessage()
    {
        string caption = null;
        Ui ui = null;
        // Agent task 9 was never submitted to this fresh server, and the error dialog is modal, so
        // the constructor runs inside Answer and only returns once the dialog is closed.
        Ui.Answer(() => ui = new Ui(new ReportArgs { agentID = "SystemTaskAgent", agentTaskNum = 9 }), dialog =>
        {
            caption = dialog.Text;
            dialog.Close();
        });
        using (ui)
        {
            Assert.Equal("Error", caption);
            Assert.Equal("MAIN", ui.Source);
            // After the error the form stays open, and the source still shows the session company.
            Assert.False(ui.Form.IsDisposed);
        }
    }

    [Fact]
    public void ProcessToolSavesAProcessSetTask()
    {
        using (var ui = new Ui())
        {
            ui.PickTarget("EAST");
            ui.Click("ProcessTool");
            var task = ui.Server.ProcessTasks.Single();
            Assert.Equal(1, task.TaskNum);
            Assert.Equal("EAST", task.Params.ClosePOMultiCompanyParam.Rows[0]["TrgCompany"]);
        }
    }

    [Fact]
    public void ReopeningAProcessSetTaskShowsItsParameters()
    {
        var server = Ui.NewServer();
        using (var first = new Ui(null, server))
        {
            var ds = Params("MAIN", "EAST");
            // This ProcessID matches the processID given in the launch arguments below.
            ds.ClosePOMultiCompanyParam.Rows[0]["ProcessID"] = "NIGHTLY";
            Service(first).SaveProcessTask("Erp.UIProc.ClosePOMultiCompany", ds);
        }
        var args = new ProcessArgs { processCompany = "MAIN", processSystemCode = "ERP", processID = "NIGHTLY", taskNum = 1 };
        using (var ui = new Ui(args, server))
            Assert.Equal("EAST", ui.Target);
    }

    [Fact]
    public void DefaultsAreSavedRestoredAndRemoved()
    {
        using (var ui = new Ui())
        {
            ui.PickTarget("EAST");
            // Saves EAST, switches to WEST, and expects Get to bring EAST back; Remove then resets
            // the target to empty, while the source stays MAIN throughout.
            ui.Click("DefSaveTool");
            ui.PickTarget("WEST");
            ui.Click("DefGetTool");
            Assert.Equal("EAST", ui.Target);
            Assert.Equal("MAIN", ui.Source);
            ui.Click("DefRemoveTool");
            Assert.Equal("", ui.Target);
            Assert.Equal("MAIN", ui.Source);
        }
    }

    [Fact]
    public void GetDefaultsWithNoneSavedShowsNewParameters()
    {
        using (var ui = new Ui())
        {
            ui.PickTarget("WEST");
            // With no defaults saved, Get gives fresh parameters, the same as Clear.
            ui.Click("DefGetTool");
            Assert.Equal("", ui.Target);
            Assert.Equal("MAIN", ui.Source);
        }
    }

    [Fact]
    public void ClearShowsNewParameters()
    {
        using (var ui = new Ui())
        {
            ui.PickTarget("WEST");
            ui.Click("ClearTool");
            Assert.Equal("", ui.Target);
            Assert.Equal("MAIN", ui.Source);
        }
    }

    [Fact]
    public void ExitClosesTheFormAndClearsItsData()
    {
        using (var ui = new Ui())
        {
            ui.Click("ExitTool");
            Assert.False(ui.Form.Visible);
            // Exit must hide the form and leave no rows in the transaction's report parameter
            // view.
            Assert.Equal(0, ((EpiProcedureTrans)ui.Launch.Transaction).ReportParmsView.dataView.Count);
        }
    }
}

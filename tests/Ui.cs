/*
 * Hosts the process form for tests: builds an app server with external companies, opens a session
 * as company MAIN, and launches the form through Launch.Run with optional agent or process
 * arguments. Tools and buttons are clicked with PerformClick followed by DoEvents. Modal dialogs
 * are answered by a timer that polls the open forms while the blocking action runs. PickTarget
 * combines both to choose a company in the lookup.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Ice.Lib.Framework;
using Xunit;

/// <summary>Opens the process form as the shell does and works it as a user would.</summary>
sealed class Ui : IDisposable
{
    public readonly Erp.Proxy.AppServer Server;
    public readonly Ice.Core.Session Session;
    public readonly Ice.Lib.App.Launch Launch;
    public readonly EpiBaseForm Form;

    public Ui(object launchOptions = null, Erp.Proxy.AppServer server = null)
    {
        // Passing in an existing server lets this Ui read tasks that an earlier Ui saved.
        Server = server ?? NewServer();
        Session = new Ice.Core.Session("MAIN", "manager", Server);
        Launch = new Ice.Lib.App.Launch { Session = Session };
        Form = Launch.Run(launchOptions);
        // Processes messages queued while the form loaded before tests read its fields.
        Application.DoEvents();
    }

    public static Erp.Proxy.AppServer NewServer()
    {
        var server = new Erp.Proxy.AppServer();
        // MAIN gets one DIRECT, one SERVICEBUS and one FILE company, and OTHER gets one, so lookup
        // tests can check which of them are listed.
        server.ExtCompanies.Rows.Add("MAIN", "EAST", "East Trading", "DIRECT");
        server.ExtCompanies.Rows.Add("MAIN", "WEST", "West Supply", "SERVICEBUS");
        server.ExtCompanies.Rows.Add("MAIN", "NORTH", "North Imports", "FILE");
        server.ExtCompanies.Rows.Add("OTHER", "SOUTH", "South Works", "DIRECT");
        return server;
    }

    /// <summary>
    /// Single() fails the test when the name matches no control or more than one.
    /// </summary>
    public TextBox Box(string name) { return (TextBox)Form.Controls.Find(name, true).Single(); }
    public string Source { get { return Box("txtSrcCompany").Text; } }
    public string Target { get { return Box("txtTrgCompany").Text; } }

    /// <summary>The File menu's tool of that key.</summary>
    public ToolStripItem FileTool(string key)
    {
        // Tools are found by key under the FileMenu item of the single MenuStrip named MainMenu.
        var menu = (ToolStripMenuItem)Form.Controls.Find("MainMenu", true).OfType<MenuStrip>().Single().Items["FileMenu"];
        return menu.DropDownItems[key];
    }

    public void Click(string fileTool) { FileTool(fileTool).PerformClick(); Application.DoEvents(); }

    public void ClickButton(string name) { ((Button)Form.Controls.Find(name, true).Single()).PerformClick(); Application.DoEvents(); }

    /// <summary>Runs the action that opens a modal dialog, and answers the dialog when it shows.</summary>
    public static void Answer(Action open, Action<Form> answer)
    {
        bool answered = false;
        // A Windows Forms timer ticks on the UI thread, so it still fires inside the message loop
        // of a modal ShowDialog started by open().
        var timer = new Timer { Interval = 50 };
        timer.Tick += (s, e) =>
        {
            // Takes the last visible modal form as the newest dialog; until one appears, each tick
            // does nothing.
            Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
            if (dialog == null) return;
            // Stopping first keeps later ticks from answering the same dialog again.
            timer.Stop();
            answered = true;
            answer(dialog);
        };
        timer.Start();
        try { open(); }
        finally { timer.Dispose(); }
        // Fails when open() returned without a modal dialog ever being shown.
        Assert.True(answered, "no dialog was shown");
    }

    public static T Find<T>(Form dialog, string name) where T : Control { return (T)dialog.Controls.Find(name, true).Single(); }

    /// <summary>Chooses the target company in the lookup as a user would; returns the companies it listed.</summary>
    public string[] PickTarget(string extCompanyID)
    {
        string[] listed = null;
        Answer(() => ClickButton("btnTrgCompanyLookup"), dialog =>
        {
            var grid = Find<DataGridView>(dialog, "grid");
            listed = grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["ExtCompanyID"].Value.ToString()).ToArray();
            // Clearing first leaves only the requested row selected; Single() fails if that ID is
            // missing or listed twice.
            grid.ClearSelection();
            grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["ExtCompanyID"].Value.ToString() == extCompanyID).Selected = true;
            Find<Button>(dialog, "btnOK").PerformClick();
        });
        return listed;
    }

    public void Dispose()
    {
        // Close is skipped for a form that is already disposed; Dispose runs either way.
        if (!Form.IsDisposed) Form.Close();
        Form.Dispose();
    }
}

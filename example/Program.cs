// The short host program: signs in (company and user from the arguments, MAIN and manager by
// default), loads the external companies from ExtCompanies.csv beside it into the in-memory app
// server, and opens the process form through its Launch as the client shell would.
using System;
using System.IO;
using System.Windows.Forms;

static class Program
{
    [STAThread]
    static void Main(string[] args)
    {
        Erp.Proxy.AppServer server = new Erp.Proxy.AppServer();
        string data = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ExtCompanies.csv");
        foreach (string line in File.ReadAllLines(data))
            if (!line.StartsWith("Company,") && line.Trim().Length > 0)
                server.ExtCompanies.Rows.Add(line.Split(','));
        Ice.Core.Session session = new Ice.Core.Session(args.Length > 0 ? args[0] : "MAIN", args.Length > 1 ? args[1] : "manager", server);
        Ice.Lib.App.Launch launch = new Ice.Lib.App.Launch { Session = session };
        Application.Run(launch.Run(null));
    }
}

// The host's part, and no more: makes the session from the settings (the employee from the first
// argument or App.config, the server stand-in's data file from App.config), marks the client as
// handheld, hands the session to the form's launch and runs the form until it closes.
using System;
using System.Configuration;
using System.Windows.Forms;
using Ice.Core;
using Ice.Lib.Framework;

static class Program
{
    [STAThread]
    static void Main(string[] args)
    {
        string employee = args.Length > 0 ? args[0] : ConfigurationManager.AppSettings["EmployeeID"];
        var session = new Session
        {
            EmployeeID = string.IsNullOrEmpty(employee) ? null : employee,
            Client = Session.ClientType.HandHeld,
            DataFile = ConfigurationManager.AppSettings["DataFile"],
        };
        EpiBaseForm form = new Ice.Lib.App.Launch().Start(session);
        if (form != null)
            Application.Run(form);
    }
}

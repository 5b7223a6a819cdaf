// Stand-in for the client framework's session (Ice.Core): what the host hands the form when it
// loads it. The employee and the client type come from the host's settings.
namespace Ice.Core
{
    public class Session
    {
        public enum ClientType { Default, HandHeld }
        public enum Module { ProjectManagement }

        public string EmployeeID { get; set; }
        public ClientType Client { get; set; }
        /// <summary>The data file that the server stand-in (Erp.Proxy.BO.DataStore) works on.</summary>
        public string DataFile { get; set; }

        /// <summary>Licence check. The stand-in has no licence server, so no module is ever licensed.</summary>
        public bool ModuleLicensed(Module module)
        {
            return false;
        }
    }
}

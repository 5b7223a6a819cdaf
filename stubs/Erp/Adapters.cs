// Stand-in for the server's client adapters (Erp.Adapters). They work in-process on the session's
// store (Erp.Proxy.BO.DataStore): every answer is worked out from its data and the values passed in.
// The row that a Default call fills is the labor detail that the client has added (RowMod "A").
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using Erp.BO;
using Erp.Proxy.BO;
using Ice.Core;
using Ice.Lib;
using Ice.Lib.Framework;
using Ice.Lib.Searches;

namespace Erp.Adapters
{
    public class ErpAdapter : EpiBaseAdapter
    {
        readonly EpiTransaction trans;
        protected DataStore Store;

        public ErpAdapter(object sender)
        {
            trans = (EpiTransaction)sender;
        }

        /// <summary>Joins the session's store; throws when its data file can't be read.</summary>
        public void BOConnect()
        {
            Store = DataStore.Join((Session)trans.Session);
        }

        protected IEnumerable<DataRow> Rows(string table)
        {
            return Store.Data.Tables[table].Rows.Cast<DataRow>();
        }

        /// <summary>The first row of the table whose columns (space-separated) hold the values.</summary>
        protected DataRow Find(string table, string columns, params object[] values)
        {
            string[] names = columns.Split(' ');
            return Rows(table).FirstOrDefault(row => names.Select((name, i) => row[name].Equals(values[i])).All(equal => equal));
        }

        /// <summary>The "BaseList" where clause of the options as a DataTable filter.</summary>
        protected DataRow[] Search(string table, SearchOptions opts)
        {
            string where = (string)opts.WhereClauses["BaseList"];
            return Store.Data.Tables[table].Select(Regex.Replace(where, @"=\s*yes\b", "= true"));
        }
    }

    public class LaborAdapter : ErpAdapter
    {
        LaborHedListDataSet list;

        public LaborAdapter(object sender) : base(sender)
        {
        }

        public LaborDataSet LaborData { get; } = new LaborDataSet();

        DataRow Row => LaborData.LaborDtl.Rows.Cast<DataRow>().First(row => (string)row["RowMod"] == "A");

        public DataSet GetList(SearchOptions opts, out bool morePages)
        {
            morePages = false;
            list = new LaborHedListDataSet();
            foreach (DataRow hed in Search("LaborHed", opts))
                list.LaborHedList.LoadDataRow(hed.ItemArray, true);
            return list;
        }

        public void ClearList()
        {
            list?.Clear();
        }

        public void ClearData()
        {
            LaborData.Clear();
        }

        /// <summary>Loads the labor header and its details; throws when there is no such header.</summary>
        public void GetByID(int laborHedSeq)
        {
            DataRow hed = Find("LaborHed", "LaborHedSeq", laborHedSeq);
            if (hed == null)
                throw new InvalidOperationException("Labor header " + laborHedSeq + " was not found.");
            LaborData.Clear();
            LaborData.LaborHed.ImportRow(hed);
            foreach (DataRow dtl in Rows("LaborDtl").Where(dtl => dtl["LaborHedSeq"].Equals(laborHedSeq)))
                LaborData.LaborDtl.ImportRow(dtl);
            LaborData.AcceptChanges();
        }

        /// <summary>Adds a new active detail of that labor type for the header's employee.</summary>
        public void StartActivity(int laborHedSeq, string laborType)
        {
            DataRow hed = LaborData.LaborHed.Rows.Cast<DataRow>().First(row => row["LaborHedSeq"].Equals(laborHedSeq));
            DataRow dtl = LaborData.LaborDtl.NewRow();
            dtl["LaborHedSeq"] = laborHedSeq;
            dtl["EmployeeNum"] = hed["EmployeeNum"];
            dtl["LaborType"] = laborType;
            dtl["ActiveTrans"] = true;
            dtl["RowMod"] = "A";
            LaborData.LaborDtl.Rows.Add(dtl);
        }

        /// <summary>Marks the row when another employee is active on the job.</summary>
        public bool DefaultJobNum(string jobNum)
        {
            if (Find("JobHead", "JobNum", jobNum) == null)
                return Refuse("Job " + jobNum + " is not valid.");
            DataRow row = Row;
            row["MultipleEmployees"] = Rows("LaborDtl").Any(dtl => (bool)dtl["ActiveTrans"] && dtl["JobNum"].Equals(jobNum) && !dtl["EmployeeNum"].Equals(row["EmployeeNum"]));
            return true;
        }

        public bool IsValidAssembly(string jobNum, int assemblySeq)
        {
            return Find("JobAsmbl", "JobNum AssemblySeq", jobNum, assemblySeq) != null;
        }

        public bool DefaultAssemblySeq(int assemblySeq)
        {
            return IsValidAssembly((string)Row["JobNum"], assemblySeq);
        }

        /// <summary>Fills the row's op code and resource group from the job's operation.</summary>
        public bool DefaultOprSeq(int oprSeq, out string message)
        {
            DataRow row = Row;
            DataRow oper = Find("JobOper", "JobNum AssemblySeq OprSeq", row["JobNum"], row["AssemblySeq"], oprSeq);
            message = oper == null ? "Operation " + oprSeq + " is not on job " + row["JobNum"] + ", assembly " + row["AssemblySeq"] + "." : "";
            if (oper == null)
                return false;
            row["OpCode"] = oper["OpCode"];
            row["ResourceGrpID"] = oper["ResourceGrpID"];
            return true;
        }

        public bool DefaultOpCode(string opCode, out string message)
        {
            return Known("OpMaster", "OpCode", opCode, "Operation code", out message);
        }

        public bool DefaultWCCode(string resourceGrpID, out string message)
        {
            return Known("ResourceGroup", "ResourceGrpID", resourceGrpID, "Resource group", out message);
        }

        /// <summary>Asks, in the message, whether to go on with a resource of another group than the row's.</summary>
        public bool CheckResourceGroup(string resourceID, out string message)
        {
            DataRow resource = Find("Resource", "ResourceID", resourceID);
            string group = (string)Row["ResourceGrpID"];
            message = resource != null && group != "" && !resource["ResourceGrpID"].Equals(group)
                ? "Resource " + resourceID + " belongs to resource group " + resource["ResourceGrpID"] + ", not " + group + ". Continue?"
                : "";
            return true;
        }

        /// <summary>Sets the row's resource group to the resource's.</summary>
        public bool DefaultResourceID(string resourceID)
        {
            DataRow resource = Find("Resource", "ResourceID", resourceID);
            if (resource == null)
                return Refuse("Resource " + resourceID + " is not valid.");
            Row["ResourceGrpID"] = resource["ResourceGrpID"];
            return true;
        }

        public bool DefaultRoleCd(string roleCd)
        {
            return Find("RoleCd", "RoleCd", roleCd) != null || Refuse("Role code " + roleCd + " is not valid.");
        }

        public bool DefaultTimeTypCd(string timeTypCd, out string message)
        {
            bool known = Known("TimeType", "TimeTypCd", timeTypCd, "Time type", out message);
            return known || Refuse(message);
        }

        /// <summary>Warns when the new activity's operation is already complete.</summary>
        public void CheckWarnings(ref string message)
        {
            DataRow oper = Operation();
            if (oper != null && (bool)oper["OpComplete"])
                message = "Operation " + oper["OprSeq"] + " of job " + oper["JobNum"] + " is already complete. Continue?";
        }

        /// <summary>True, with a message, when the new activity's operation needs a first article inspection.</summary>
        public bool CheckFirstArticleWarning(ref string message)
        {
            DataRow oper = Operation();
            if (oper == null || !(bool)oper["FirstArticle"])
                return false;
            message = "Operation " + oper["OprSeq"] + " of job " + oper["JobNum"] + " needs a first article inspection. Continue?";
            return true;
        }

        /// <summary>Stores the new details with the next detail numbers and writes the data file; a detail with no job is refused.</summary>
        public void Update()
        {
            List<DataRow> added = LaborData.LaborDtl.Rows.Cast<DataRow>().Where(row => (string)row["RowMod"] == "A").ToList();
            if (added.Any(row => (string)row["JobNum"] == ""))
                throw new InvalidOperationException("A job number is required.");
            foreach (DataRow dtl in added)
            {
                dtl["LaborDtlSeq"] = Rows("LaborDtl").Select(row => (int)row["LaborDtlSeq"]).DefaultIfEmpty(0).Max() + 1;
                dtl["RowMod"] = "";
                Store.Data.Tables["LaborDtl"].ImportRow(dtl);
            }
            Store.Save();
            LaborData.AcceptChanges();
        }

        DataRow Operation()
        {
            DataRow row = Row;
            return Find("JobOper", "JobNum AssemblySeq OprSeq", row["JobNum"], row["AssemblySeq"], row["OprSeq"]);
        }

        bool Known(string table, string column, string value, string what, out string message)
        {
            bool known = Find(table, column, value) != null;
            message = known ? "" : what + " " + value + " is not valid.";
            return known;
        }

        static bool Refuse(string message)
        {
            EpiMessageBox.Show(message);
            return false;
        }
    }

    public class EmpBasicAdapter : ErpAdapter
    {
        public EmpBasicAdapter(object sender) : base(sender)
        {
        }

        public EmpBasicListDataSet EmpBasicList { get; } = new EmpBasicListDataSet();

        /// <summary>Lists the employees that match the options' where clause.</summary>
        public void InvokeSearch(SearchOptions opts)
        {
            EmpBasicList.Clear();
            foreach (DataRow emp in Search("EmpBasic", opts))
                EmpBasicList.EmpBasicList.ImportRow(emp);
        }
    }

    public class JobEntryAdapter : ErpAdapter
    {
        public JobEntryAdapter(object sender) : base(sender)
        {
        }

        public JobEntryDataSet JobEntryData { get; } = new JobEntryDataSet();
    }

    public class JobAsmSearchAdapter : ErpAdapter
    {
        public JobAsmSearchAdapter(object sender) : base(sender)
        {
        }

        /// <summary>Whether the job has that assembly.</summary>
        public bool GetByID(string jobNum, int assemblySeq)
        {
            return Find("JobAsmbl", "JobNum AssemblySeq", jobNum, assemblySeq) != null;
        }
    }

    public class JobOperSearchAdapter : ErpAdapter
    {
        public JobOperSearchAdapter(object sender) : base(sender)
        {
        }
    }

    public class ResourceAdapter : ErpAdapter
    {
        public ResourceAdapter(object sender) : base(sender)
        {
        }
    }

    public class ResourceGroupAdapter : ErpAdapter
    {
        public ResourceGroupAdapter(object sender) : base(sender)
        {
        }

        public ResourceGroupDataSet ResourceGroupData { get; } = new ResourceGroupDataSet();
    }

    public class OpMasterAdapter : ErpAdapter
    {
        public OpMasterAdapter(object sender) : base(sender)
        {
        }

        public OpMasterDataSet OpMasterData { get; } = new OpMasterDataSet();
    }
}

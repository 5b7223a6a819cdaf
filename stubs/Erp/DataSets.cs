// Stand-in for the server's datasets (Erp.BO) as the client adapters hand them out: only the
// tables and members that the form's transaction reads.
using System;
using System.Data;
using Erp.Proxy.BO;

namespace Erp.BO
{
    /// <summary>
    /// Each dataset builds its tables through DataStore.Define, so their columns and defaults match
    /// the store's tables of the same name. The two list tables keep their own names but take
    /// LaborHed's and EmpBasic's columns. LaborDtl also gets a RowMod column, defaulting to "",
    /// which the store's schema lacks.
    /// </summary>
    public class LaborDataSet : DataSet
    {
        public LaborDataSet()
        {
            Tables.Add(DataStore.Define(new DataTable(), "LaborHed"));
            Tables.Add(DataStore.Define(new DataTable(), "LaborDtl"));
            LaborDtl.Columns.Add("RowMod").DefaultValue = "";
        }

        public DataTable LaborHed => Tables["LaborHed"];
        public DataTable LaborDtl => Tables["LaborDtl"];
    }

    public class JobEntryDataSet : DataSet
    {
        public JobEntryDataSet()
        {
            Tables.Add(DataStore.Define(new DataTable(), "JobHead"));
            Tables.Add(DataStore.Define(new DataTable(), "JobAsmbl"));
        }

        public DataTable JobHead => Tables["JobHead"];
        public DataTable JobAsmbl => Tables["JobAsmbl"];
    }

    public class ResourceGroupDataSet : DataSet
    {
        public ResourceGroupDataSet()
        {
            Tables.Add(DataStore.Define(new DataTable(), "ResourceGroup"));
        }

        public DataTable ResourceGroup => Tables["ResourceGroup"];
    }

    public class OpMasterDataSet : DataSet
    {
        public OpMasterDataSet()
        {
            Tables.Add(DataStore.Define(new DataTable(), "OpMaster"));
        }

        public DataTable OpMaster => Tables["OpMaster"];
    }

    public class EmpBasicListDataSet : DataSet
    {
        public EmpBasicListDataSet()
        {
            Tables.Add(DataStore.Define(new EmpBasicListDataTable { TableName = "EmpBasicList" }, "EmpBasic"));
        }

        public EmpBasicListDataTable EmpBasicList => (EmpBasicListDataTable)Tables["EmpBasicList"];
    }

    public class EmpBasicListDataTable : DataTable
    {
        public int Count => Rows.Count;
        public DataRow this[int index] => Rows[index];
    }

    public class LaborHedListDataSet : DataSet
    {
        public LaborHedListDataSet()
        {
            Tables.Add(DataStore.Define(new LaborHedListDataTable { TableName = "LaborHedList" }, "LaborHed"));
        }

        public LaborHedListDataTable LaborHedList => (LaborHedListDataTable)Tables["LaborHedList"];
    }

    public class LaborHedListDataTable : DataTable
    {
        public LaborHedListRow this[int index] => (LaborHedListRow)Rows[index];

        protected override Type GetRowType() => typeof(LaborHedListRow);

        protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new LaborHedListRow(builder);
    }

    public class LaborHedListRow : DataRow
    {
        internal LaborHedListRow(DataRowBuilder builder) : base(builder)
        {
        }

        public int LaborHedSeq => (int)this["LaborHedSeq"];
    }
}

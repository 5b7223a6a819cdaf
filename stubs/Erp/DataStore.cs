// Stand-in for the application server's data (Erp.Proxy.BO): one store a session, read from the
// XML data file that the session names and written back to it on save. The schema holds only
// the tables and columns that the adapters use.
using System;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using Ice.Core;

namespace Erp.Proxy.BO
{
    public class DataStore
    {
        static readonly ConditionalWeakTable<Session, DataStore> joined = new ConditionalWeakTable<Session, DataStore>();

        // A table a line: its name, then its columns; ":int" and ":bool" type a column, the rest are text.
        static readonly string[] schema =
        {
            "EmpBasic EmpID Name",
            "LaborHed LaborHedSeq:int EmployeeNum ActiveTrans:bool",
            "LaborDtl LaborHedSeq:int LaborDtlSeq:int EmployeeNum LaborType JobNum AssemblySeq:int OprSeq:int OpCode ResourceGrpID ResourceID RoleCd TimeTypCd ActiveTrans:bool MultipleEmployees:bool MultipleEmployeesText DisPrjRoleCd:bool DisTimeTypCd:bool",
            "JobHead JobNum",
            "JobAsmbl JobNum AssemblySeq:int",
            "JobOper JobNum AssemblySeq:int OprSeq:int OpCode ResourceGrpID OpComplete:bool FirstArticle:bool",
            "Resource ResourceID ResourceGrpID",
            "ResourceGroup ResourceGrpID",
            "OpMaster OpCode",
            "RoleCd RoleCd",
            "TimeType TimeTypCd",
        };

        readonly string path;
        public readonly DataSet Data = new DataSet("Data");

        DataStore(string path)
        {
            this.path = path;
            foreach (string line in schema)
                Data.Tables.Add(Define(new DataTable(), line.Split(' ')[0]));
            Data.ReadXml(path, XmlReadMode.IgnoreSchema);
            // The file leaves out what holds the default, which ReadXml reads as null.
            foreach (DataTable table in Data.Tables)
                foreach (DataRow row in table.Rows)
                    foreach (DataColumn column in table.Columns.Cast<DataColumn>().Where(row.IsNull))
                        row[column] = column.DefaultValue;
            Data.AcceptChanges();
        }

        /// <summary>The session's store, read from its data file the first time; throws when the file can't be read.</summary>
        public static DataStore Join(Session session)
        {
            return joined.GetValue(session, s => new DataStore(s.DataFile));
        }

        /// <summary>Gives the table the name and the columns of the store's table of that name; new rows hold 0, false or "".</summary>
        public static T Define<T>(T table, string name) where T : DataTable
        {
            if (table.TableName == "")
                table.TableName = name;
            foreach (string spec in schema.First(line => line.StartsWith(name + " ")).Split(' ').Skip(1))
            {
                string[] parts = spec.Split(':');
                Type type = parts.Length == 1 ? typeof(string) : parts[1] == "int" ? typeof(int) : typeof(bool);
                table.Columns.Add(parts[0], type).DefaultValue = type == typeof(string) ? "" : Activator.CreateInstance(type);
            }
            return table;
        }

        public void Save()
        {
            Data.AcceptChanges();
            Data.WriteXml(path);
        }
    }
}

/*
 * Drives a form that starts a setup activity on a labor detail row. TransactionLoad creates and
 * connects the adapters, wraps their tables in named data views, hooks the LaborDtl column events,
 * builds the row rules and reads the session employee. GetActiveLaborHedSeq finds the employee's
 * active labor header, and StartActivity loads that header and adds a detail row, shown through a
 * filter on RowMod 'A'. Edits to key LaborDtl columns go through ColumnChanging, which passes each
 * proposed value to an adapter default call and rejects the value by throwing when that call
 * fails. Update runs warning prompts before saving, and Dispose unhooks the column handlers.
 */
using Ice.Lib;
using Ice.Lib.Framework;
using Ice.Lib.Searches;
using System.Data;
using System;
using System.Windows.Forms;
using Erp.BO;
using System.Text;
using Ice.Core;
using System.Collections;

namespace Erp.UI.App.HHStartSetupActivityEntry
{
    /// <summary>
    /// Represents the logic for the start setup activity form
    /// </summary>
    public class StartSetupTransaction : EpiTransaction
    {
        #region Private Fields
        
        /// <summary>
        /// Owns the LaborHed and LaborDtl tables behind hedView and startView, and carries every
        /// start, default, check and save call; it stays null until TransactionLoad runs.
        /// </summary>
        Erp.Adapters.LaborAdapter laborAdapter;
        Erp.Adapters.JobEntryAdapter jobAdapter;
        Erp.Adapters.JobEntryAdapter assmAdapter;
        Erp.Adapters.JobEntryAdapter oprAdapter;
        Erp.Adapters.ResourceGroupAdapter rgAdapter;
        Erp.Adapters.EmpBasicAdapter empBasicAdapter;
        Erp.Adapters.ResourceAdapter resAdapter;
        Erp.Adapters.JobAsmSearchAdapter jAsmAdapter;
        Erp.Adapters.JobOperSearchAdapter jOprAdapter;
        Erp.Adapters.ResourceGroupAdapter resourceGroupAdapter;
        Erp.Adapters.OpMasterAdapter opMasterAdapter;
        /// <summary>
        /// While true, every case in LaborDtl_ColumnChanging returns before validating, so values
        /// written by code skip the adapter default calls; BeginEdit sets it and both EndEdit
        /// overloads clear it.
        /// </summary>
        bool codeChangeData = false;

        /// <summary>
        /// Wraps LaborDtl and is registered as "Start"; the row rules, the RowMod filter and the
        /// JobNum manual setting all apply to this view.
        /// </summary>
        EpiDataView startView = new EpiDataView();
        EpiDataView hedView = new EpiDataView();
        EpiDataView jobView = new EpiDataView();
        EpiDataView assmView = new EpiDataView();
        EpiDataView employeeView = new EpiDataView();
        EpiDataView resourceView = new EpiDataView();
        EpiDataView opMaster = new EpiDataView();
        
        /// <summary>
        /// Built by hand in TransactionLoad with EmpID, EmpName and RowIdent columns and one row,
        /// which afterEmpBasicSearch overwrites in place.
        /// </summary>
        System.Data.DataTable employeeTable = new System.Data.DataTable();

        private string _empID = "";
        private string _jobNumber = "";
	        
        private Infragistics.Win.UltraWinToolbars.RootToolsCollection _tc;

        #endregion

        #region Public Properties

        /// <summary>
        /// Only stores and returns the toolbar tools collection; nothing in this class reads it.
        /// </summary>
        public Infragistics.Win.UltraWinToolbars.RootToolsCollection TC
        {
            get { return _tc; }
            set { _tc = value; }
        }

        public Erp.Adapters.LaborAdapter LaborAdapters { get { return laborAdapter; } }
        public EpiDataView StartView { get { return startView; } }
        public EpiDataView HedView { get { return hedView; } }
        public EpiDataView JobView { get { return jobView; } }
        public EpiDataView AssmView { get { return assmView; } }
        public string EmployeeID { get { return _empID; } set { _empID = value; } }
        public string JobNumber { get { return _jobNumber; } set { _jobNumber = value; } }
        /// <summary>
        /// Gives the JobNum of the current start row, or an empty string when Row is -1.
        /// </summary>
        public string KeyField {get{if (startView.Row > -1){ return StartView.dataView[startView.Row]["JobNum"].ToString();}else{return "";}}}
        /// <summary>
        /// Gives "No Row" rather than an empty string when Row is -1, so a caller can tell a
        /// missing row apart from a row whose RowMod is empty.
        /// </summary>
        public string RowMod{get{if (startView.Row > -1){return StartView.dataView[startView.Row]["RowMod"].ToString();}else{return "No Row";}}}
        #endregion
	
        #region Events
        public delegate void BoundMultipleEmployeesTextHandler(string multipleEmployees);
        public event BoundMultipleEmployeesTextHandler MultipleEmployeesText;
        /// <summary>
        /// Chooses the text from the row count of the underlying LaborDtl table, which counts every
        /// row whatever RowFilter is set on startView, and passes an empty string when the table
        /// has no rows.
        /// </summary>
        protected void OnMultipleEmployeesText()
        {
            string text;
            if (startView.dataView.Table.Rows.Count > 0)
                text = EpiString.GetString("MultipleEmployees");
            else
                text = string.Empty;
            MultipleEmployeesText(text);

        }
        #endregion
	
        #region EpiTransaction Overrides (Constructor, process views, row rules, etc.)

        /// <summary>
        /// Does nothing beyond the base constructor; adapters, views, handlers and rules are all
        /// set up in TransactionLoad.
        /// </summary>
        public StartSetupTransaction(object Sender) : base(Sender)
        {
        }

        private bool startViewHasRow()
        {
            // Both checks are needed: a view can hold rows while no current row is selected (Row
            // is -1).
            return (startView.dataView.Count > 0) && (startView.Row > -1);
        }

        /// <summary>
        /// After this call, programmatic writes to the validated LaborDtl columns skip
        /// ColumnChanging checks until one of the EndEdit overloads runs.
        /// </summary>
        public void BeginEdit()
        {
            codeChangeData = true;
        }

        private void EndEdit(DataRow dr)
        {
            // Commits the row's pending edit first, then turns validation back on.
            dr.EndEdit();
            codeChangeData = false;
        }

        private void EndEdit(DataRowView dr)
        {
            dr.EndEdit();
            codeChangeData = false;
        }

       /// <summary>
        /// Push status text and disables some UI controls
        /// while a long-running operation is in progress.  
        /// Must call .Dispose() when finished to pop status and enable UI controls.
        /// </summary>
        private StatusDisposer PushRetrieving()
        {
            // ColumnChanging wraps this in using blocks, so the status text pops even when a
            // UIException is thrown inside.
            return PushDisposableStatusText(EpiString.GetString(
                "retrievingData"), true);
        }

        /// <summary>
        /// Blanks the "Like" extended property on every LaborDtl column; it needs laborAdapter to
        /// exist, so TransactionLoad calls it after the adapters are built.
        /// </summary>
        private void RemoveContextMenus()
        {
            // This to remove the shortcut menu from the LaborDtl columns.
            for (int i = 0; i < laborAdapter.LaborData.LaborDtl.Columns.Count; i++)
                laborAdapter.LaborData.LaborDtl.Columns[i].ExtendedProperties["Like"] = string.Empty;
        }

        public void ClearDataset()
        {
            // Undoes the BoldDisabled setting placed on JobNum by LaborDtl_ColumnChanged, then
            // empties the adapter's data and list and notifies all views so bound controls show
            // the empty state.
            startView.ClearManualRowProp("JobNum");
            laborAdapter.ClearData();
            laborAdapter.ClearList();
            NotifyAll();
        }

        public bool StartActivity(string hed)
        {
            // hed must be numeric text, such as the value from GetActiveLaborHedSeq; the parse
            // happens before either try block, so a parse failure is not shown through
            // ExceptionBox.
            int hedSeq = int.Parse(hed);
            try
            {
                // The header is loaded first; if this fails, the second block is never reached and
                // false is returned.
                laborAdapter.GetByID(hedSeq);
                hedView.Notify(new EpiNotifyArgs(this, 0, EpiTransaction.NotifyType.Initialize));
            }
            catch(Exception ex)
            {
                ExceptionBox.Show(ex);
                return false;
            }
            try
            {
                laborAdapter.StartActivity(hedSeq,"S");
                // Notifies an added row at the last index, e.g. with three existing details and
                // one new one the index is 3.
                StartView.Notify(new EpiNotifyArgs(this, startView.dataView.Count - 1, EpiTransaction.NotifyType.AddRow));
                // The filter hides previously saved detail rows so only added rows are visible; it
                // stays on the view after this method returns.
                startView.dataView.RowFilter = "RowMod = 'A'";
                // Re-initializes at index 0 because filtering re-indexes the view: in the example
                // above, the new row moves from index 3 to index 0.
                startView.Notify(new EpiNotifyArgs(this, 0, EpiTransaction.NotifyType.Initialize));
            }
            catch(Exception ex)
            {
                ExceptionBox.Show(ex);
                return false;
            }
            return true; 
        }

		
        public string GetActiveLaborHedSeq()
        {
            // Returns the first matching LaborHedSeq as text, or an empty string when no active
            // header is found or the search throws; a caller passing that empty string to
            // StartActivity would fail in int.Parse.
            string laborHedSeq = string.Empty;
            try
            {
                Hashtable props = new Hashtable();
                // Single quotes in the employee id are doubled so the id stays inside the quoted
                // literal, e.g. O'Neil becomes 'O''Neil'.
                props.Add("BaseList", "EmployeeNum = '" + this.EmployeeID.Replace("'","''") + "' and ActiveTrans = yes");

                SearchOptions opts = SearchOptions.CreateRuntimeSearch(props);
                opts.DataSetMode = DataSetMode.ReadOnlyDataSet;
                bool morePages = false;

                // Only the first row of the first page is used; morePages is read but never
                // checked.
                LaborHedListDataSet ds = (LaborHedListDataSet)laborAdapter.GetList(opts, out morePages);
                if(ds.LaborHedList.Rows.Count > 0)
                {
                    laborHedSeq = ds.LaborHedList[0].LaborHedSeq.ToString();
                }
                else
                {
                    Ice.Lib.EpiMessageBox.Show(EpiString.GetString("notClockingMsg"));
                    laborHedSeq = string.Empty;
                }
            }
            catch(Exception ex)
            {
                ExceptionBox.Show(ex);
                laborHedSeq = string.Empty;
            }
            return laborHedSeq;

        }

        /// <summary>
        /// Returns the adapter's message only when the check returns true, and an empty string
        /// otherwise, so Update reads an empty result as "nothing to confirm".
        /// </summary>
        private string CheckFirstArticleWarning()
        {
            string outMessage = "";
            bool check = laborAdapter.CheckFirstArticleWarning(ref outMessage);
            if(check == true)
            {
                 return outMessage;
            }
            else return "";       
        } 

        public bool Update()
        {
            // With no pending changes, the save is skipped and the call counts as successful.
            if (!laborAdapter.LaborData.HasChanges())
                return true;
            // Pushed before the try so that every exit inside it, including the two cancel
            // returns, passes through the finally that pops it.
            PushStatusText(EpiString.GetString("savingData"), true);
            
            try
            {
                // The prompts run only when the last active view is startView; saves started from
                // other views go straight to the adapter.
                if (LastView == startView)
                {
                    string message = "";
                    laborAdapter.CheckWarnings(ref message);
                    // The general warning cancels the save only on No, while the first-article
                    // prompt below cancels on any answer other than Yes.
                    if((message!="") &&  (EpiMessageBox.Show(message, EpiString.GetString("Warning"), MessageBoxButtons.YesNo) == DialogResult.No))
                        return false;
                    message = CheckFirstArticleWarning();
                    if ((message != "") && (EpiMessageBox.Show(message, "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes))
                        return false;
                }
                laborAdapter.Update();
                // Notifies the current row and column so bound controls reflect values returned by
                // the save.
                startView.Notify(new EpiNotifyArgs(this, startView.Row, startView.Column));
                
            }
            catch (Exception ex)
            {
                ExceptionBox.Show(ex);
                return false;
            }
            finally
            {
                PopStatus();
            }

            return true;

        }
        
        
        /// <summary>
        ///  Sets session variables.  Called from TransactionLoad.
        /// </summary>
        private void GetSessionInfo()
        {
            Ice.Core.Session session = (Ice.Core.Session)Session;
            
            //Get the EmployeeID  
            EmployeeID = session.EmployeeID;
            
            // Loading continues after this message, so later searches run with the missing id.
            if (EmployeeID == null || EmployeeID.Length == 0)
            {
                Ice.Lib.EpiMessageBox.Show(EpiString.GetString("NoEmpID"));
            }
        }

        #endregion

        #region Event Methods
        
        /// <summary>
        /// An exception thrown from a ColumnChanging handler propagates out of the column
        /// assignment, so the proposed value is never stored; each case uses UIException for that.
        /// Columns not listed in the switch pass without checks.
        /// </summary>
        private void LaborDtl_ColumnChanging(object sender, DataColumnChangeEventArgs e)
        {
            e.Row.EndEdit();
            int seq;
            string jobNum, opCode, rgID, resourceID, outMessage;
            
            const string JOB_NUM = "JobNum";
            const string OPR_SEQ = "OprSeq";
            const string ASSSEQ = "AssemblySeq";
            const string OPCODE = "OpCode";
            const string WCCODE = "ResourceGrpID";
            const string RESOURCECODE = "ResourceID";
            const string ROLECD = "RoleCd";
            const string TIMETYPCD = "TimeTypCd";

            switch (e.Column.ColumnName)
            {
                    
                case JOB_NUM:
                    //Check if code has initiated change
                    if (codeChangeData == true)
                        return;
                    // JobNumber is stored before defaultJob runs and is kept even when the value
                    // is rejected; defaultAssSeq later reads this field.
                    JobNumber = e.ProposedValue.ToString();
                    // Clearing the job is accepted without any default call and without raising
                    // MultipleEmployeesText.
                    if (JobNumber == string.Empty)  
                        return;

                     if (defaultJob(JobNumber) == false)
                          throw new UIException();
                    OnMultipleEmployeesText();
                    break;
                    
                case OPR_SEQ:
                    //Check if code has initiated change
                     if(codeChangeData == true)
                         return;
                     
                     try
                     { 
                          // Text such as "10" becomes 10; text such as "abc" makes Convert throw,
                          // which is shown and then turned into a UIException that rejects the
                          // value.
                          seq = Convert.ToInt32(e.ProposedValue.ToString());
                     }
                     catch (Exception ex)
                     {
                         ExceptionBox.Show(ex);
                          throw new UIException();
                     }
                     if(defaultOprSeq(seq) == false)
                         throw new UIException();
                     OnMultipleEmployeesText();    
                    break;

                case ASSSEQ:
                    //Check if code has initiated change
                     if(codeChangeData == true)
                         return;

                     // Reads the job already stored on the current row, not a proposed value, so
                     // this case needs startView.Row to be 0 or more.
                     jobNum = startView.dataView[startView.Row]["JobNum"].ToString();
                     try
                     { 
                          seq = Convert.ToInt32(e.ProposedValue.ToString());
                     }
                     catch (Exception ex)
                     {
                         ExceptionBox.Show(ex);
                          throw new UIException();
                     }

                     // The assembly must pass the adapter's validity check before defaultAssSeq
                     // looks it up again through jAsmAdapter.
                     if(laborAdapter.IsValidAssembly(jobNum,seq)==false)
                         throw new UIException();
                    
                     if(defaultAssSeq(seq) == false)
                         throw new UIException();
                     OnMultipleEmployeesText();
                    break;

                case OPCODE:
                    //Check if code has initiated change
                    if(codeChangeData == true)
                        return;

                    opCode = e.ProposedValue.ToString();
                    if (defaultOpCode(opCode) == false)
                        throw new UIException();
                    
                    break;

                case WCCODE:
                    //Check if code has initiated change
                    if(codeChangeData == true)
                        return;
                    
                    rgID = e.ProposedValue.ToString();
                    if (defaultWcCode(rgID)==false)
                        throw new UIException(); 
                    break;

                case RESOURCECODE:
                    //Check if code has initiated change
                    if(codeChangeData == true)
                        return;

                    resourceID = e.ProposedValue.ToString();
                    // checkResourceGrp may ask the user first; a No answer rejects the value
                    // before any resource defaults are applied.
                    if (checkResourceGrp(resourceID)==false)
                         throw new UIException();

                    if(defaultResourceID(resourceID) == false)
                        throw new UIException();
                    break;
                    
                case ROLECD:
                    //Check if code has initiated change
                    if (codeChangeData == true)
                        return;
                    
                    // The status text pops when the using block ends, even if DefaultRoleCd
                    // returns false and the exception is thrown.
                    using (PushRetrieving())
                    {
                        if (laborAdapter.DefaultRoleCd(e.ProposedValue.ToString()) == false)
                            throw new UIException();
                    }
                    break;

                case TIMETYPCD:
                    //Check if code has initiated change
                    if (codeChangeData == true)
                        return;

                    using (PushRetrieving())
                    {
                        // The message returned by DefaultTimeTypCd is not read after the call.
                        outMessage = string.Empty;
                        if (laborAdapter.DefaultTimeTypCd(e.ProposedValue.ToString(), out outMessage) == false)
                            throw new UIException();
                    }
                    break;

            }
        }

        private void LaborDtl_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            // Runs after the value is stored, so the JobNum read below already holds the new job.
            e.Row.EndEdit();
            const string JOB_NUM = "JobNum";
            
            String NewJobNum;
            switch (e.Column.ColumnName)
            {
                    
                case JOB_NUM:
                    // Reads the JobNum of row 0 of startView, not of e.Row; an empty value leaves
                    // the JobNum control unlocked.
                    NewJobNum = startView.dataView[0]["JobNum"].ToString();
                    if (NewJobNum == "")
                        return;
                    // Locks JobNum as bold and disabled once a job is set; ClearDataset is the one
                    // place here that clears this setting.
                    startView.SetCurrentRowPropertyManually("JobNum", SettingStyle.BoldDisabled);
                    startView.Notify(new EpiNotifyArgs(this, startView.Row, EpiTransaction.NotifyType.Initialize));
                    break;
            }
        }

        //Validation methods
        private bool defaultOpCode(String opCode)
        {
            bool retval = true;
            string outMessage = default(string);
            // The adapter's result alone decides acceptance; any message it returns is shown
            // whether the result is true or false.
            retval = laborAdapter.DefaultOpCode(opCode, out outMessage);
            if (String.IsNullOrEmpty(outMessage) == false)
            {
				Ice.Lib.EpiMessageBox.Show(outMessage);
			}
            return retval;
        }
        private bool defaultWcCode(String wcCode)
        {
            bool retval = true;
            string outMessage = default(string);
                // Same pattern as defaultOpCode: the message is informational and the adapter's
                // result decides.
                retval = laborAdapter.DefaultWCCode(wcCode, out outMessage);
            if (String.IsNullOrEmpty(outMessage) == false)
            {
                Ice.Lib.EpiMessageBox.Show(outMessage);
            }
            return retval;
        }

        private bool defaultAssSeq(Int32 assSeq)
        {
            bool result = true;
            try
            {
                // Uses the JobNumber field stored by the JobNum case rather than the row's value;
                // only when the assembly is found are the assembly defaults applied.
                if (jAsmAdapter.GetByID(this.JobNumber, assSeq))
                {
                    result = laborAdapter.DefaultAssemblySeq(assSeq);
                }
                else
                {
                    result = false;
                }
            }
            catch
            {
                result = false;
            }
            return result;
        }

        private bool defaultOprSeq(Int32 oprSeq)
        {
            bool retval = true;
			string outMessage = "";
			// Same pattern as defaultOpCode: any message is shown, and the adapter's boolean
			// decides acceptance.
			retval = laborAdapter.DefaultOprSeq(oprSeq, out outMessage);        
			if (String.IsNullOrEmpty(outMessage) == false)
			{
				Ice.Lib.EpiMessageBox.Show(outMessage);
			}
            return retval;
        }

        private bool defaultJob(String jobNum)
        {
            // Thin pass-through; ColumnChanging throws when this returns false.
            return laborAdapter.DefaultJobNum(jobNum);
        }

        private bool defaultResourceID(String rg)
        {
            return laborAdapter.DefaultResourceID(rg);
        }

        /// <summary>
        /// Can only turn the adapter's result to false: when a message comes back and the user
        /// answers No, the result is false; a Yes keeps whatever the adapter returned, so an
        /// adapter false with a Yes answer still rejects.
        /// </summary>
        private bool checkResourceGrp(String rg)
        {
            bool retval = true;
			string outMessage = "";
            // Title, buttons and icon of the prompt come from the "warningMsg" dialog entry.
            EpiString.DialogInfo dialogInfo = EpiString.GetDialogInfo("warningMsg");

            retval = laborAdapter.CheckResourceGroup(rg,out outMessage);
            
			if (String.IsNullOrEmpty(outMessage) == false && EpiMessageBox.Show(outMessage, dialogInfo.Title, dialogInfo.Buttons, dialogInfo.Icon) == System.Windows.Forms.DialogResult.No)
			{
				retval = false;
			}
            return retval;
        }
        
        public bool InvokeEmpSearch()
        {
            Hashtable props = new Hashtable();
            // A null EmployeeID is treated as empty, and single quotes are doubled as in
            // GetActiveLaborHedSeq.
            props.Add("BaseList", "EmpID = '" + (EmployeeID ?? string.Empty).Replace("'", "''") +"'");
            SearchOptions opts = SearchOptions.CreateRuntimeSearch(props);
            opts.DataSetMode = DataSetMode.ReadOnlyDataSet;
            
            return InvokeEmpSearch(opts);
        } 

        public bool InvokeEmpSearch(SearchOptions opts)
        {
            // The caller's options are used unchanged; the result depends only on whether the
            // search list has rows afterwards.
            empBasicAdapter.InvokeSearch(opts);

            return afterEmpBasicSearch();
        }

        /// <summary>
        /// Copies the first match into the single employee row; the result is true only when a match was found.
        /// </summary>
        private bool afterEmpBasicSearch()
        {
            bool retval = false;

            if (empBasicAdapter.EmpBasicList.EmpBasicList.Count > 0)
            {
                // Writes into row 0, which TransactionLoad always adds, and takes the name from
                // the list's Name column into EmpName.
                employeeView.dataView[0]["EmpID"] = empBasicAdapter.EmpBasicList.EmpBasicList[0]["EmpID"].ToString();
                employeeView.dataView[0]["EmpName"] = empBasicAdapter.EmpBasicList.EmpBasicList[0]["Name"].ToString();
                retval = true;
            }
            else
            {
                retval = false;
            }

            return retval;
        }

        #endregion

        #region Cleanup
        public override void Dispose(bool disposing)
        {

            if (disposing)
            {
                //Cleanup event handlers
                try
                {
                    // Removes the two handlers added in TransactionLoad; removing a handler that
                    // was never added has no effect.
                    laborAdapter.LaborData.LaborDtl.ColumnChanged -= new DataColumnChangeEventHandler(LaborDtl_ColumnChanged);
                    laborAdapter.LaborData.LaborDtl.ColumnChanging -= new DataColumnChangeEventHandler(LaborDtl_ColumnChanging); 
                }
                catch
                {
                    // Reached when laborAdapter or its data is unavailable; the message appends
                    // this transaction's Name, and base.Dispose still runs afterwards.
                    Ice.Lib.EpiMessageBox.Show(EpiString.GetString("EventDeregError") + this.Name);
                }
            }
            base.Dispose(disposing);
        }
        #endregion
        
        public override void TransactionLoad()
        {

            // Every adapter is created before any connects, so Dispose can reach laborAdapter even
            // if a connect fails.
            laborAdapter = new Erp.Adapters.LaborAdapter(this);
            jobAdapter = new Erp.Adapters.JobEntryAdapter(this);
            assmAdapter = new Erp.Adapters.JobEntryAdapter(this);
            oprAdapter = new Erp.Adapters.JobEntryAdapter(this);
            rgAdapter = new Erp.Adapters.ResourceGroupAdapter(this);
            empBasicAdapter = new Erp.Adapters.EmpBasicAdapter(this);
            resAdapter = new Erp.Adapters.ResourceAdapter(this);
            jAsmAdapter = new Erp.Adapters.JobAsmSearchAdapter(this);
            jOprAdapter = new Erp.Adapters.JobOperSearchAdapter(this);
            resourceGroupAdapter = new Erp.Adapters.ResourceGroupAdapter(this);
            opMasterAdapter = new Erp.Adapters.OpMasterAdapter(this);

            try
            {
                laborAdapter.BOConnect();
                jobAdapter.BOConnect();
                assmAdapter.BOConnect();
                oprAdapter.BOConnect();
                rgAdapter.BOConnect();
                empBasicAdapter.BOConnect();
                resAdapter.BOConnect();
                jAsmAdapter.BOConnect();
                jOprAdapter.BOConnect();
                resourceGroupAdapter.BOConnect();
                opMasterAdapter.BOConnect();
            }
            catch (Exception ex)
            {
                // On any connect failure, loading stops here: no views are registered, no handlers
                // are hooked, and no rules are built.
                ExceptionBox.Show(ex);
                return;
            }

            //Header View
            hedView.dataView = new DataView(laborAdapter.LaborData.LaborHed);
            Add("Hed", hedView);

            //Detail Views
            startView.dataView = new DataView(laborAdapter.LaborData.LaborDtl);
            Add("Start", startView);

            resourceView.dataView = new DataView(resourceGroupAdapter.ResourceGroupData.ResourceGroup);
            Add("Resource", resourceView);

			opMaster.dataView = new DataView(opMasterAdapter.OpMasterData.OpMaster);
            Add("OpMaster", opMaster);

            // jobView and assmView are not registered with Add; they are reachable only through
            // the JobView and AssmView properties.
            jobView.dataView = new DataView(jobAdapter.JobEntryData.JobHead);
            assmView.dataView = new DataView(jobAdapter.JobEntryData.JobAsmbl);
            
		    //setup the empty employee view
            employeeTable.Columns.Add("EmpID");
            employeeTable.Columns.Add("EmpName");
            employeeTable.Columns.Add("RowIdent");
            employeeView.dataView = new DataView(employeeTable);
            Add("Emp", employeeView);
            
            // The single row has RowIdent 1, and afterEmpBasicSearch always writes into index 0 of
            // this view.
            DataRow row = employeeView.dataView.Table.NewRow();
            row["EmpID"] = "";
            row["EmpName"] = "";
            row["RowIdent"] = 1;
            employeeView.dataView.Table.Rows.Add(row);

            // From here on, every write to a listed LaborDtl column passes through validation
            // unless codeChangeData is set.
            laborAdapter.LaborData.LaborDtl.ColumnChanging += new DataColumnChangeEventHandler(LaborDtl_ColumnChanging);
            laborAdapter.LaborData.LaborDtl.ColumnChanged += new DataColumnChangeEventHandler(LaborDtl_ColumnChanged);

            setupRowRules();

            GetSessionInfo();

            RemoveContextMenus();
            ViewChangeAsRowChange = false;
            AutomateAttachments = false; //since Multi-Trans prevents it

        }

        /// <summary>
        /// All rules go on startView. An empty JobNum disables the five key columns so a job is
        /// entered first. An OprSeq of 0 locks ResourceGrpID and OpCode. The role and time-type
        /// columns are disabled by the license check and by the per-row DisPrjRoleCd and
        /// DisTimeTypCd flags.
        /// </summary>
        private void setupRowRules()
        {
            //Disable Columns
            startView.AddRowRule(new RowRule("JobNum", RuleCondition.Equals, "",
                    RuleAction.DisableColumns(this, "Start", new string[] { "AssemblySeq", "OprSeq", "ResourceID", "ResourceGrpID", "OpCode" })));

            // Multiple Employee text message
			RowRule multipleEmployeesRule = new RowRule("MultipleEmployeesText", RuleCondition.Equals, string.Empty);
            // Makes the MultipleEmployees label visible when the row's MultipleEmployeesText
            // column equals an empty string.
            multipleEmployeesRule.AddAction(RuleAction.AddControlSettings(this,"Start.MultipleEmployees", SettingStyle.LabelVisible));
            startView.AddRowRule(multipleEmployeesRule);

            RuleAction ruleWCCode = RuleAction.AddControlSettings(this, "Start.ResourceGrpID", SettingStyle.BoldDisabled);
            RuleAction ruleOpCode = RuleAction.AddControlSettings(this, "Start.OpCode", SettingStyle.BoldDisabled);
            RowRule oprSeqRule = new RowRule("OprSeq", RuleCondition.Equals, 0);
            oprSeqRule.AddAction(ruleWCCode);
            oprSeqRule.AddAction(ruleOpCode);
            startView.AddRowRule(oprSeqRule);

            //Disable Role and Time Type columns when Project Management is not licensed
            Ice.Core.Session session = (Ice.Core.Session)Session;
            if (!session.ModuleLicensed(Ice.Core.Session.Module.ProjectManagement))
            {
                // Compares the constant true with true, so the rule applies to every row; it is
                // added only when Project Management is not licensed.
                RowRule licenseRule = new RowRule(true, RuleCondition.Equals, true);
                licenseRule.AddAction(RuleAction.DisableColumns(this, "Start", new string[] { "RoleCd", "TimeTypCd" }));
                startView.AddRowRule(licenseRule);
            }

            // Per-row flag: when DisPrjRoleCd is true, only RoleCd is disabled, independent of the
            // license rule above.
            RowRule roleRule = new RowRule("DisPrjRoleCd", RuleCondition.Equals, true);
            roleRule.AddAction(RuleAction.DisableColumns(this, "Start", new string[] { "RoleCd" }));
            startView.AddRowRule(roleRule);

            RowRule timeTypeRule = new RowRule("DisTimeTypCd", RuleCondition.Equals, true);
            timeTypeRule.AddAction(RuleAction.DisableColumns(this, "Start", new string[] { "TimeTypCd" }));
            startView.AddRowRule(timeTypeRule);
        }
    }

    
}

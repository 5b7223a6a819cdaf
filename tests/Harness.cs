/*
 * Hosts the form for one test. It writes the given records to a temporary data file, opens a
 * session on that file as the given employee on a hand-held client, then launches and shows the
 * form. It also offers helpers that type into boxes, press keys and read the bound row. Message
 * boxes go through the static EpiMessageBox.Answer, which the constructor sets and Dispose clears;
 * because every harness shares that one field, each harness must be disposed before the next is
 * built.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Erp.UI.App.HHStartSetupActivityEntry;
using Ice.Core;
using Ice.Lib;
using Ice.Lib.Framework;

namespace Tests
{
    /// <summary>Runs the form as the host does: a session on a data file the test makes, the launch, the form shown.
    /// Message boxes are answered through the stand-in's seam: from Answers, else Yes or OK.</summary>
    public sealed class Harness : IDisposable
    {
        // Employee 100 is clocked in, 101 is not, 102 is active on job 1000. Operation 20 of job 1000 is
        // complete; operation 10 of its assembly 1 needs a first article inspection.
        public const string Data = @"<Data>
<EmpBasic><EmpID>100</EmpID><Name>Ann</Name></EmpBasic>
<LaborHed><LaborHedSeq>1</LaborHedSeq><EmployeeNum>100</EmployeeNum><ActiveTrans>true</ActiveTrans></LaborHed>
<LaborHed><LaborHedSeq>2</LaborHedSeq><EmployeeNum>101</EmployeeNum><ActiveTrans>false</ActiveTrans></LaborHed>
<LaborHed><LaborHedSeq>3</LaborHedSeq><EmployeeNum>102</EmployeeNum><ActiveTrans>true</ActiveTrans></LaborHed>
<LaborDtl><LaborHedSeq>3</LaborHedSeq><LaborDtlSeq>7</LaborDtlSeq><EmployeeNum>102</EmployeeNum><JobNum>1000</JobNum><ActiveTrans>true</ActiveTrans></LaborDtl>
<JobHead><JobNum>1000</JobNum></JobHead><JobHead><JobNum>2000</JobNum></JobHead>
<JobAsmbl><JobNum>1000</JobNum><AssemblySeq>0</AssemblySeq></JobAsmbl><JobAsmbl><JobNum>1000</JobNum><AssemblySeq>1</AssemblySeq></JobAsmbl>
<JobAsmbl><JobNum>2000</JobNum><AssemblySeq>0</AssemblySeq></JobAsmbl>
<JobOper><JobNum>1000</JobNum><AssemblySeq>0</AssemblySeq><OprSeq>10</OprSeq><OpCode>SAW</OpCode><ResourceGrpID>CUT</ResourceGrpID></JobOper>
<JobOper><JobNum>1000</JobNum><AssemblySeq>0</AssemblySeq><OprSeq>20</OprSeq><OpCode>WELD</OpCode><ResourceGrpID>FAB</ResourceGrpID><OpComplete>true</OpComplete></JobOper>
<JobOper><JobNum>1000</JobNum><AssemblySeq>1</AssemblySeq><OprSeq>10</OprSeq><OpCode>WELD</OpCode><ResourceGrpID>FAB</ResourceGrpID><FirstArticle>true</FirstArticle></JobOper>
<Resource><ResourceID>SAW1</ResourceID><ResourceGrpID>CUT</ResourceGrpID></Resource>
<Resource><ResourceID>WELD1</ResourceID><ResourceGrpID>FAB</ResourceGrpID></Resource>
<ResourceGroup><ResourceGrpID>CUT</ResourceGrpID></ResourceGroup><ResourceGroup><ResourceGrpID>FAB</ResourceGrpID></ResourceGroup>
<OpMaster><OpCode>SAW</OpCode></OpMaster><OpMaster><OpCode>WELD</OpCode></OpMaster>
</Data>";

        /// <summary>
        /// Each harness gets its own file, so anything a save writes is checked by reading that
        /// file again.
        /// </summary>
        public readonly string DataFile = Path.GetTempFileName();
        /// <summary>
        /// Collects every message box text in the order shown, whatever the box's buttons.
        /// </summary>
        public readonly List<string> Messages = new List<string>();
        /// <summary>
        /// Queued answers are used in order, one for each message box.
        /// </summary>
        public readonly Queue<DialogResult> Answers = new Queue<DialogResult>();
        public readonly EpiBaseForm Form;
        public readonly StartSetupTransaction Trans;

        public Harness(string employee = "100", string data = Data)
        {
            File.WriteAllText(DataFile, data);
            // The answer is set before the launch so that messages raised while the form starts
            // are captured too.
            EpiMessageBox.Answer = (text, caption, buttons, icon) =>
            {
                Messages.Add(text);
                // With one No queued, the first box gets No. After that a Yes/No question gets Yes
                // and any other box gets OK.
                return Answers.Count > 0 ? Answers.Dequeue() : buttons == MessageBoxButtons.YesNo ? DialogResult.Yes : DialogResult.OK;
            };
            Form = new Ice.Lib.App.Launch().Start(new Session { EmployeeID = employee, Client = Session.ClientType.HandHeld, DataFile = DataFile });
            // Start can return null; then nothing is shown and Trans stays null.
            if (Form == null)
                return;
            // DoEvents lets the form's load and any queued window messages run before the test
            // continues.
            Form.Show();
            Application.DoEvents();
            // The form can close itself while it loads, and then Trans stays null. Otherwise the
            // transaction is reached through the data view bound to txtJob.
            if (!Form.IsDisposed)
                Trans = (StartSetupTransaction)((IEpiBound)Box("txtJob")).View.Transaction;
        }

        /// <summary>
        /// Searches nested controls too. Indexing the first match throws when no control has that
        /// name.
        /// </summary>
        public Control Find(string name) => Form.Controls.Find(name, true)[0];
        /// <summary>
        /// Reads the column from the start view's current row, so it follows whichever row the form
        /// has made current.
        /// </summary>
        public object Row(string column) => Trans.StartView.dataView[Trans.StartView.Row][column];
        public EpiTextBox Box(string name) => (EpiTextBox)Find(name);
        /// <summary>The control that has the focus, inside the panels.</summary>
        public Control Focused
        {
            get
            {
                // ActiveControl can be a panel or other nested container. The loop descends until
                // it reaches a control with no active child, and falls back to the form if nothing
                // is active.
                Control focused = Form.ActiveControl;
                while (focused is ContainerControl container && container.ActiveControl != null)
                    focused = container.ActiveControl;
                return focused ?? Form;
            }
        }

        /// <summary>
        /// A form that was only hidden also counts as closed.
        /// </summary>
        public bool Closed => Form.IsDisposed || !Form.Visible;

        /// <summary>Types into the box and leaves it for the next one, as a user does.</summary>
        public void Type(string box, string text)
        {
            EpiTextBox target = Box(box);
            target.Focus();
            target.Text = text;
            // Moving the focus on, instead of calling validation directly, makes the box validate
            // as it does when a user tabs away.
            Form.SelectNextControl(target, true, true, true, true);
            Application.DoEvents();
        }

        /// <summary>A key pressed where the focus is.</summary>
        public void Press(Keys key)
        {
            Control focused = Focused;
            // The message carries the key code and goes to PreProcessMessage, so the form's key
            // handling sees it as it would a real key press.
            Message message = Message.Create(focused.Handle, 0x100, (IntPtr)(int)key, IntPtr.Zero);
            focused.PreProcessMessage(ref message);
            Application.DoEvents();
        }

        public void Dispose()
        {
            if (Form != null && !Form.IsDisposed)
                Form.Close();
            // Cleared so that a later harness does not write into this one's lists or queue.
            EpiMessageBox.Answer = null;
            File.Delete(DataFile);
        }
    }
}

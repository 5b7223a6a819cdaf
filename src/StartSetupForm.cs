/*
 * Runs a hand-held start-setup activity screen. Launch creates the StartSetupTransaction and
 * builds the form only when the transaction has an employee ID; otherwise it aborts the launch.
 * The form hooks the embedded panel's Close, Save and Clear buttons and the transaction's
 * multiple-employees event, maps F2 and F5 to save and clear, and unhooks all of these on dispose.
 * On load it runs an employee search and asks for an active labor header sequence: with one it
 * starts that activity, and without one it closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using Ice.Lib;
using System.Data;
using System.Windows.Forms;
using Ice.Lib.Framework;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinDock;
using Ice.Core;

namespace Erp.UI.App.HHStartSetupActivityEntry
{
    public class StartSetupForm : Ice.Lib.Framework.EpiBaseForm
    {
        private Infragistics.Win.UltraWinStatusBar.UltraStatusBar baseStatusBar;
        private DataTable dtWorkflowType;
        private Infragistics.Win.UltraWinDock.DockableWindow dockableWindow1;
        private Ice.Lib.Framework.EpiUltraComboPlus navControl;
        private StartSetupTransaction trans;
        private MainPanel mainPanel1;

        //Constructor for TESTING, samples, debugging and avoiding design mode errors [RUNTIME ONLY]
        public StartSetupForm(Ice.Lib.Framework.Win2WebArgs args)
        {
            InitializeComponent();
        }


        //Constructor for DESIGN-TIME and RUNTIME - passing in transaction object
        public StartSetupForm(Ice.Lib.Framework.EpiTransaction iTrans)
            : base(iTrans)
        {
            InitializeComponent();

            //Scale the form for high resolution screens
            ScaleUI.Scale(this);

            // The cast expects a StartSetupTransaction; any other transaction type throws here,
            // before any handler is attached.
            trans = (StartSetupTransaction)iTrans;

            if (trans.PrimaryAdapter != null)
                SearchName = trans.PrimaryAdapter.PrimarySearchForm;

            // The "sbpStatus" panel only exists once InitializeComponent has added it, so this
            // assignment must follow that call.
            trans.StatusPanel = baseStatusBar.Panels["sbpStatus"];

            this.mainPanel1.StartSetupPanel1.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.mainPanel1.StartSetupPanel1.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.mainPanel1.StartSetupPanel1.btnClear.Click += new System.EventHandler(this.btnClear_Click);


            //used so that focus is set to another control when btnClose has focus.
            this.mainPanel1.StartSetupPanel1.btnClose.GotFocus += new System.EventHandler(this.btnClose_GotFocus);

            trans.MultipleEmployeesText += new StartSetupTransaction.BoundMultipleEmployeesTextHandler(trans_MultipleEmployeesText);
            Session objSession = trans.Session as Session;
            if (objSession.Client == Session.ClientType.HandHeld)
            {
                this.SuppressAllContextMenus = true;
            }
         

            dtWorkflowType = new DataTable();
        }//EndConstructorWithParms

        [STAThread]
        private static void Main()
        {
        }

       /// <summary>
       /// Keeps focus off the close button. If a job has been typed, focus goes to the assembly
       /// field; if the job is empty, it goes back to the job field.
       /// </summary>
       private void btnClose_GotFocus(object sender, EventArgs e)
        {
            if(this.mainPanel1.StartSetupPanel1.txtJob.Text != "")
           	this.mainPanel1.StartSetupPanel1.epnAssembly.Focus();
		else
                this.mainPanel1.StartSetupPanel1.txtJob.Focus();
        }


        private void btnClose_Click(object sender, EventArgs e)
        {
            trans.BeginEdit();
            this.Close();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            this.OnClickSave();
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            this.OnClickClear();
        }

        void trans_MultipleEmployeesText(string multipleEmployees)
        {
            mainPanel1.StartSetupPanel1.shpMultipleEmployees.EnabledCaption = multipleEmployees;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // Every handler added in the constructor is removed here. If removal throws,
                    // the form name is shown with the "EventDeregError" text, and base.Dispose
                    // still runs.
                    this.mainPanel1.StartSetupPanel1.btnClose.GotFocus -= new System.EventHandler(this.btnClose_GotFocus);
                    trans.MultipleEmployeesText -= new StartSetupTransaction.BoundMultipleEmployeesTextHandler(trans_MultipleEmployeesText);
                    this.mainPanel1.StartSetupPanel1.btnClear.Click -= new System.EventHandler(this.btnClear_Click);
                    this.mainPanel1.StartSetupPanel1.btnSave.Click -= new System.EventHandler(this.btnSave_Click);
                    this.mainPanel1.StartSetupPanel1.btnClose.Click -= new System.EventHandler(this.btnClose_Click);
                }
                catch
                {
                    EpiMessageBox.Show(EpiString.GetString("EventDeregError") + this.Name);
                }

            }
            base.Dispose(disposing);
        }

        protected override void OnFormLoad()
        {
            this.LoadButtonCaptions();
            // Makes Esc press the close button, which matches the "ESC" line in its caption.
            this.CancelButton = this.mainPanel1.StartSetupPanel1.btnClose;
            // Keys registered here arrive in OnClickHotKey, where only F2 and F5 are acted on.
            this.RegisterHotKey(Shortcut.F2);
            this.RegisterHotKey(Shortcut.F5);

            base.OnFormLoad();
        }

        protected override void OnFormLoaded()
        {
            this.doOnLoadLogic();
            base.OnFormLoaded();
        }

        protected override void OnClickHotKey(Shortcut hotkey)
        {
            try
            {
                // The last control is validated before the hotkey acts. Any exception from this is
                // swallowed, including one from a missing last control, and the hotkey is still
                // handled.
                trans.LastControl.ExternalValidate();
            }
            catch
            {
            }

            switch (hotkey)
            {
                case Shortcut.F2:
                    //Save
                    if (!this.mainPanel1.StartSetupPanel1.btnSave.ReadOnly)
                        this.OnClickSave();
                    break;
                case Shortcut.F5:
                    //Refresh
                    if (!this.mainPanel1.StartSetupPanel1.btnClear.ReadOnly)
                        this.OnClickClear();
                    break;
                default:
                    break;
            }
        }

        protected override void OnClickClear()
        {
            // After the dataset is cleared, the form behaves as on load unless it is closing. A
            // non-empty sequence restarts that activity with focus on the job field; an empty one
            // closes the form.
            trans.ClearDataset();

            if (this.IsClosing == false)
            {
                string seq = trans.GetActiveLaborHedSeq();
                if (seq.Length != 0)
                {
                    trans.StartActivity(seq);
                    mainPanel1.StartSetupPanel1.txtJob.Focus();
                }
                else
                {
                    this.Close();
                }
            }
        }

        protected override void OnClickSave()
        {
            try
            {
                // The form closes only when Update returns true. A false result or any exception
                // leaves it open with the entered data.
                if (trans.Update())
                {
                    this.Close();
                }
            }
            catch
            {
            }
        }

        protected override void LaunchForm(object options)
        {
            base.LaunchForm(options);
        }

        private void LoadButtonCaptions()
        {
            // Each caption holds the localized label with its shortcut key on a second line.
            this.mainPanel1.StartSetupPanel1.btnClose.Text = EpiString.GetString("btnClose") + "\n" + EpiString.GetString("ESC");
            this.mainPanel1.StartSetupPanel1.btnSave.Text = EpiString.GetString("btnSave") + "\n" + "F2";
            this.mainPanel1.StartSetupPanel1.btnClear.Text = EpiString.GetString("btnClear") + "\n" + "F5";
        }

        private void doOnLoadLogic()
        {
            {
                // The employee search runs before the sequence lookup, so the lookup sees the
                // employee it selected.
                trans.InvokeEmpSearch();
                //check to see if the user had open activities or not..
               string seq = trans.GetActiveLaborHedSeq();
                if (seq != "")
                    {
                    trans.StartActivity(seq);
                    mainPanel1.StartSetupPanel1.txtJob.Focus();
                }
                else
                {
                    this.Close();
                }
            }
        }


        private void InitializeComponent()
        {
            Ice.Lib.Framework.EpiStyleSettings epiStyleSettings1 = new Ice.Lib.Framework.EpiStyleSettings();
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel1 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StartSetupForm));
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel2 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel3 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel4 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            this.navControl = new Ice.Lib.Framework.EpiUltraComboPlus();
            this.mainPanel1 = new Erp.UI.App.HHStartSetupActivityEntry.MainPanel();
            this.baseStatusBar = new Infragistics.Win.UltraWinStatusBar.UltraStatusBar();
            this.dockableWindow1 = new Infragistics.Win.UltraWinDock.DockableWindow();
            ((System.ComponentModel.ISupportInitialize)(this.baseStatusBar)).BeginInit();
            this.SuspendLayout();
            // 
            // navControl
            // 
            this.navControl.ChangesRows = true;
            this.navControl.EpiGuid = "cb27bd11-f6d2-44a0-8686-16db4b4cd048";
            epiStyleSettings1.ApplyToChildren = true;
            epiStyleSettings1.StyleSetCategory = "EpiUltraComboPlus";
            this.navControl.EpiStyleSettings = epiStyleSettings1;
            this.navControl.Location = new System.Drawing.Point(-10000, -10000);
            this.navControl.Name = "navControl";
            this.navControl.Size = new System.Drawing.Size(307, 24);
            this.navControl.TabIndex = 37;
            this.navControl.TabStop = false;
            this.navControl.Visible = false;
            // 
            // mainPanel1
            // 
            this.mainPanel1.AutoScroll = true;
            this.mainPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainPanel1.EpiGuid = "65ad0f2d-e5e4-4f95-b7cf-52342f6058f6";
            this.mainPanel1.EpiSelectedSheet = "detail";
            this.mainPanel1.Location = new System.Drawing.Point(0, 0);
            this.mainPanel1.Name = "mainPanel1";
            this.mainPanel1.Size = new System.Drawing.Size(238, 239);
            this.mainPanel1.TabIndex = 1;
            // 
            // baseStatusBar
            // 
            this.baseStatusBar.Location = new System.Drawing.Point(0, 239);
            this.baseStatusBar.Name = "baseStatusBar";
            ultraStatusPanel1.Key = "sbpStatus";
            ultraStatusPanel1.SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Spring;
            resources.ApplyResources(ultraStatusPanel1, "ultraStatusPanel1");
            ultraStatusPanel2.Key = "sbpCompany";
            ultraStatusPanel2.SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Automatic;
            resources.ApplyResources(ultraStatusPanel2, "ultraStatusPanel2");
            ultraStatusPanel3.Key = "sbpDate";
            ultraStatusPanel3.SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Automatic;
            ultraStatusPanel3.Style = Infragistics.Win.UltraWinStatusBar.PanelStyle.Date;
            resources.ApplyResources(ultraStatusPanel3, "ultraStatusPanel3");
            ultraStatusPanel4.Key = "sbpTime";
            ultraStatusPanel4.SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Automatic;
            ultraStatusPanel4.Style = Infragistics.Win.UltraWinStatusBar.PanelStyle.Time;
            resources.ApplyResources(ultraStatusPanel4, "ultraStatusPanel4");
            this.baseStatusBar.Panels.AddRange(new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel[] {
            ultraStatusPanel1,
            ultraStatusPanel2,
            ultraStatusPanel3,
            ultraStatusPanel4});
            this.baseStatusBar.Size = new System.Drawing.Size(238, 20);
            this.baseStatusBar.TabIndex = 0;
            this.baseStatusBar.Visible = false;
            // 
            // dockableWindow1
            // 
            this.dockableWindow1.Location = new System.Drawing.Point(0, 0);
            this.dockableWindow1.Name = "dockableWindow1";
            this.dockableWindow1.TabIndex = 0;
            // 
            // StartSetupForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(238, 259);
            this.ControlBox = false;
            this.Controls.Add(this.navControl);
            this.Controls.Add(this.dockableWindow1);
            this.Controls.Add(this.mainPanel1);
            this.Controls.Add(this.baseStatusBar);
            this.EpiGuid = "f55d2ca2-933c-4cbd-a504-9a65fd5bb298";
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "StartSetupForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            ((System.ComponentModel.ISupportInitialize)(this.baseStatusBar)).EndInit();
            this.ResumeLayout(false);

        }
        
    }//EndStartSetup

}//EndNamespace

namespace Ice.Lib.App
{
    public class Launch : EpiBaseLaunch
    {
        protected override void InitializeLaunch()
        {
            lTrans = new Erp.UI.App.HHStartSetupActivityEntry.StartSetupTransaction(this);


            // Without an employee ID no form is built. The launch is flagged as aborted and the
            // transaction just created is disposed.
            if (((Erp.UI.App.HHStartSetupActivityEntry.StartSetupTransaction)lTrans).EmployeeID != null)
            {
                lForm = new Erp.UI.App.HHStartSetupActivityEntry.StartSetupForm(lTrans);
            }
            else
            {
                this.AbortFormLaunch = true;
                lTrans.Dispose();
            }
        }
    }
}

/*
 * A designer-built WinForms panel for entering a start/setup activity. Its text boxes bind through
 * EpiBinding to columns of a Start view: job, assembly, operation, resource, resource group, op
 * code, role, time type and a multiple-employees indicator. The boxes sit in three group boxes
 * above Save, Clear and Close buttons. No event handlers appear here, so the public buttons and
 * boxes are wired by whatever hosts the panel. Close and Clear set CausesValidation to false, so
 * clicking them does not validate the focused field first.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Ice.Lib.Framework;
using Ice.Lib.Searches;
using Ice.Core;

using Erp.Adapters;
using Erp.Proxy.BO;
using Erp.UI;

namespace Erp.UI.App.HHStartSetupActivityEntry 
{
    /// <summary>
    /// Provides a panel for the Start/Setup window
    /// </summary>
    public class StartSetupPanel : EpiBasePanel
    {
        /// <summary>
        /// Close button
        /// </summary>
        public EpiButton btnClose;
        /// <summary>
        /// Save button
        /// </summary>
        public EpiButton btnSave;
        /// <summary>
        /// Clear button
        /// </summary>
        public EpiButton btnClear;
        /// <summary>
        /// Labels stay private; each bound text box names its label through its EpiLabel string, so
        /// renaming a label means changing that string too.
        /// </summary>
        private EpiLabel lblAssembly;
        private EpiLabel lblJob;
        /// <summary>
        /// Job Number text box
        /// </summary>
        public EpiTextBox txtJob;
        private EpiLabel lblOperation;
        /// <summary>
        /// Resource ID text box
        /// </summary>
        public EpiTextBox txtRescID;
        private EpiLabel lblResID;
        /// <summary>
        /// Multiple Employees shape
        /// </summary>
        public EpiShape shpMultipleEmployees;
        /// <summary>
        /// The start/setup group holds the job, assembly, operation and resource ID boxes, the
        /// override group holds the resource group and op code boxes, and the project group holds
        /// the role and time type boxes.
        /// </summary>
        private EpiGroupBox grpStartSetup;
        private EpiGroupBox grpOverride;
        /// <summary>
        /// Op Code text box
        /// </summary>
        public EpiTextBox txtOpCode;
        private EpiLabel lblOpCode;
        private EpiLabel lblResGrp;
        /// <summary>
        /// Resource Group text box
        /// </summary>
        public EpiTextBox txtResGrp;
        /// <summary>
        /// Assembly Number text box
        /// </summary>
        public EpiTextBox epnAssembly;
        private EpiTextBox epnOperation;
        private EpiGroupBox grpProject;
        /// <summary>
        /// Project Time Type text box
        /// </summary>
        public EpiTextBox txtTimeType;
        /// <summary>
        /// Project Role text box
        /// </summary>
        public EpiTextBox txtProjectRole;
        private EpiLabel lblProjectRole;
        private EpiLabel lblTimeType;
        /// <summary>
        /// InitializeComponent never assigns this, so it stays null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Class constructor
        /// </summary>
        public StartSetupPanel()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Contained components are released only on an explicit Dispose call, not from a
            // finalizer.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // This runs on both paths so the base panel can release its child controls.
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StartSetupPanel));
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            this.grpStartSetup = new Ice.Lib.Framework.EpiGroupBox();
            this.epnAssembly = new Ice.Lib.Framework.EpiTextBox();
            this.epnOperation = new Ice.Lib.Framework.EpiTextBox();
            this.lblOperation = new Ice.Lib.Framework.EpiLabel();
            this.lblJob = new Ice.Lib.Framework.EpiLabel();
            this.txtJob = new Ice.Lib.Framework.EpiTextBox();
            this.txtRescID = new Ice.Lib.Framework.EpiTextBox();
            this.lblResID = new Ice.Lib.Framework.EpiLabel();
            this.lblAssembly = new Ice.Lib.Framework.EpiLabel();
            this.btnClose = new Ice.Lib.Framework.EpiButton();
            this.btnSave = new Ice.Lib.Framework.EpiButton();
            this.btnClear = new Ice.Lib.Framework.EpiButton();
            this.grpOverride = new Ice.Lib.Framework.EpiGroupBox();
            this.txtOpCode = new Ice.Lib.Framework.EpiTextBox();
            this.lblOpCode = new Ice.Lib.Framework.EpiLabel();
            this.lblResGrp = new Ice.Lib.Framework.EpiLabel();
            this.txtResGrp = new Ice.Lib.Framework.EpiTextBox();
            this.shpMultipleEmployees = new Ice.Lib.Framework.EpiShape();
            this.grpProject = new Ice.Lib.Framework.EpiGroupBox();
            this.txtTimeType = new Ice.Lib.Framework.EpiTextBox();
            this.txtProjectRole = new Ice.Lib.Framework.EpiTextBox();
            this.lblProjectRole = new Ice.Lib.Framework.EpiLabel();
            this.lblTimeType = new Ice.Lib.Framework.EpiLabel();
            ((System.ComponentModel.ISupportInitialize)(this.grpStartSetup)).BeginInit();
            this.grpStartSetup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.epnAssembly)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.epnOperation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtJob)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRescID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpOverride)).BeginInit();
            this.grpOverride.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtOpCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtResGrp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpProject)).BeginInit();
            this.grpProject.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtTimeType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProjectRole)).BeginInit();
            this.SuspendLayout();
            // 
            // grpStartSetup
            // 
            this.grpStartSetup.Controls.Add(this.epnAssembly);
            this.grpStartSetup.Controls.Add(this.epnOperation);
            this.grpStartSetup.Controls.Add(this.lblOperation);
            this.grpStartSetup.Controls.Add(this.lblJob);
            this.grpStartSetup.Controls.Add(this.txtJob);
            this.grpStartSetup.Controls.Add(this.txtRescID);
            this.grpStartSetup.Controls.Add(this.lblResID);
            this.grpStartSetup.Controls.Add(this.lblAssembly);
            this.grpStartSetup.EpiGuid = "810241f6-e91e-4112-be62-f77982737f3c";
            this.grpStartSetup.Location = new System.Drawing.Point(6, 0);
            this.grpStartSetup.Name = "grpStartSetup";
            this.grpStartSetup.Size = new System.Drawing.Size(228, 66);
            this.grpStartSetup.TabIndex = 41;
            resources.ApplyResources(this.grpStartSetup, "grpStartSetup");
            // 
            // epnAssembly
            // 
            resources.ApplyResources(appearance1, "appearance1");
            appearance1.ForceApplyResources = "";
            this.epnAssembly.Appearance = appearance1;
            this.epnAssembly.AutoSize = false;
            this.epnAssembly.DBColumn = "AssemblySeq";
            this.epnAssembly.EpiBinding = "Start.AssemblySeq";
            this.epnAssembly.EpiGuid = "8bd3b186-ac85-48bb-b6be-9a7259fbcb61";
            this.epnAssembly.EpiLabel = "lblAssembly";
            this.epnAssembly.Location = new System.Drawing.Point(134, 16);
            this.epnAssembly.Name = "epnAssembly";
            this.epnAssembly.Size = new System.Drawing.Size(28, 20);
            this.epnAssembly.TabIndex = 2;
            // 
            // epnOperation
            // 
            resources.ApplyResources(appearance2, "appearance2");
            appearance2.ForceApplyResources = "";
            this.epnOperation.Appearance = appearance2;
            this.epnOperation.AutoSize = false;
            this.epnOperation.DBColumn = "OprSeq";
            this.epnOperation.EpiBinding = "Start.OprSeq";
            this.epnOperation.EpiGuid = "7fdf0c69-f74d-4064-af92-0ab4470fb92c";
            this.epnOperation.EpiLabel = "lblOperation";
            this.epnOperation.Location = new System.Drawing.Point(193, 16);
            this.epnOperation.Name = "epnOperation";
            this.epnOperation.Size = new System.Drawing.Size(28, 20);
            this.epnOperation.TabIndex = 3;
            // 
            // lblOperation
            // 
            resources.ApplyResources(appearance3, "appearance3");
            appearance3.ForceApplyResources = "";
            this.lblOperation.Appearance = appearance3;
            this.lblOperation.EpiGuid = "86356741-c982-448f-a8ea-db0bd8c2477b";
            this.lblOperation.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblOperation.Location = new System.Drawing.Point(163, 12);
            this.lblOperation.Name = "lblOperation";
            this.lblOperation.Size = new System.Drawing.Size(30, 20);
            this.lblOperation.TabIndex = 43;
            resources.ApplyResources(this.lblOperation, "lblOperation");
            // 
            // lblJob
            // 
            resources.ApplyResources(appearance13, "appearance13");
            appearance13.ForceApplyResources = "";
            this.lblJob.Appearance = appearance13;
            this.lblJob.EpiGuid = "669db113-c384-4076-a32f-4b2ead7ad9a6";
            this.lblJob.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblJob.Location = new System.Drawing.Point(8, 15);
            this.lblJob.Name = "lblJob";
            this.lblJob.Size = new System.Drawing.Size(42, 20);
            this.lblJob.TabIndex = 41;
            resources.ApplyResources(this.lblJob, "lblJob");
            // 
            // txtJob
            // 
            resources.ApplyResources(appearance5, "appearance5");
            appearance5.ForceApplyResources = "";
            this.txtJob.Appearance = appearance5;
            this.txtJob.AutoSize = false;
            this.txtJob.DBColumn = "JobNum";
            this.txtJob.EpiBinding = "Start.JobNum";
            this.txtJob.EpiGuid = "46567b2e-6bc0-4967-be35-a0ec6843838f";
            this.txtJob.EpiKeyField = true;
            this.txtJob.EpiLabel = "lblJob";
            this.txtJob.Location = new System.Drawing.Point(54, 15);
            this.txtJob.Name = "txtJob";
            this.txtJob.Size = new System.Drawing.Size(48, 21);
            this.txtJob.TabIndex = 1;
            // 
            // txtRescID
            // 
            resources.ApplyResources(appearance6, "appearance6");
            appearance6.ForceApplyResources = "";
            this.txtRescID.Appearance = appearance6;
            this.txtRescID.AutoSize = false;
            this.txtRescID.DBColumn = "ResourceID";
            this.txtRescID.EpiBinding = "Start.ResourceID";
            this.txtRescID.EpiGuid = "faf50b73-cc21-479f-a107-63f8f3a66b9f";
            this.txtRescID.EpiLabel = "lblResID";
            this.txtRescID.Location = new System.Drawing.Point(54, 40);
            this.txtRescID.Name = "txtRescID";
            this.txtRescID.Size = new System.Drawing.Size(168, 20);
            this.txtRescID.TabIndex = 5;
            // 
            // lblResID
            // 
            resources.ApplyResources(appearance7, "appearance7");
            appearance7.ForceApplyResources = "";
            this.lblResID.Appearance = appearance7;
            this.lblResID.EpiGuid = "e0492960-6d19-4a06-a312-e08c3c50ed94";
            this.lblResID.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblResID.Location = new System.Drawing.Point(2, 40);
            this.lblResID.Name = "lblResID";
            this.lblResID.Size = new System.Drawing.Size(48, 20);
            this.lblResID.TabIndex = 29;
            resources.ApplyResources(this.lblResID, "lblResID");
            // 
            // lblAssembly
            // 
            resources.ApplyResources(appearance8, "appearance8");
            appearance8.ForceApplyResources = "";
            this.lblAssembly.Appearance = appearance8;
            this.lblAssembly.EpiGuid = "2186be13-e29f-484c-a061-5845c3322ab2";
            this.lblAssembly.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblAssembly.Location = new System.Drawing.Point(98, 14);
            this.lblAssembly.Name = "lblAssembly";
            this.lblAssembly.Size = new System.Drawing.Size(36, 20);
            this.lblAssembly.TabIndex = 42;
            resources.ApplyResources(this.lblAssembly, "lblAssembly");
            // 
            // btnClose
            // 
            this.btnClose.CausesValidation = false;
            this.btnClose.EpiGuid = "b894f034-aeb3-4ee3-9fb9-f589e3bea09e";
            this.btnClose.Location = new System.Drawing.Point(156, 226);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(78, 31);
            this.btnClose.TabIndex = 45;
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            // 
            // btnSave
            // 
            this.btnSave.EpiGuid = "55fe112a-00b1-4eef-b6bf-95e1cba827bb";
            this.btnSave.Location = new System.Drawing.Point(6, 226);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(78, 31);
            this.btnSave.TabIndex = 47;
            this.btnSave.TabStop = false;
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            // 
            // btnClear
            // 
            this.btnClear.CausesValidation = false;
            this.btnClear.EpiGuid = "94930e2f-13b9-4bae-97f4-44e534c40344";
            this.btnClear.Location = new System.Drawing.Point(84, 226);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(72, 31);
            this.btnClear.TabIndex = 46;
            this.btnClear.TabStop = false;
            resources.ApplyResources(this.btnClear, "btnClear");
            this.btnClear.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            // 
            // grpOverride
            // 
            this.grpOverride.Controls.Add(this.txtOpCode);
            this.grpOverride.Controls.Add(this.lblOpCode);
            this.grpOverride.Controls.Add(this.lblResGrp);
            this.grpOverride.Controls.Add(this.txtResGrp);
            this.grpOverride.EpiGuid = "efce2a63-f728-4d48-bb25-feb61ea0f15a";
            this.grpOverride.Location = new System.Drawing.Point(8, 131);
            this.grpOverride.Name = "grpOverride";
            this.grpOverride.Size = new System.Drawing.Size(228, 66);
            this.grpOverride.TabIndex = 43;
            resources.ApplyResources(this.grpOverride, "grpOverride");
            // 
            // txtOpCode
            // 
            resources.ApplyResources(appearance9, "appearance9");
            appearance9.ForceApplyResources = "";
            this.txtOpCode.Appearance = appearance9;
            this.txtOpCode.AutoSize = false;
            this.txtOpCode.DBColumn = "OpCode";
            this.txtOpCode.EpiBinding = "Start.OpCode";
            this.txtOpCode.EpiGuid = "a2e19597-47f2-476a-9df1-f6901fdc66e5";
            this.txtOpCode.EpiLabel = "lblOpCode";
            this.txtOpCode.Location = new System.Drawing.Point(72, 40);
            this.txtOpCode.Name = "txtOpCode";
            this.txtOpCode.Size = new System.Drawing.Size(150, 20);
            this.txtOpCode.TabIndex = 7;
            // 
            // lblOpCode
            // 
            resources.ApplyResources(appearance10, "appearance10");
            appearance10.ForceApplyResources = "";
            this.lblOpCode.Appearance = appearance10;
            this.lblOpCode.EpiGuid = "2c95b18d-0743-463a-af70-20da621e30f1";
            this.lblOpCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblOpCode.Location = new System.Drawing.Point(6, 40);
            this.lblOpCode.Name = "lblOpCode";
            this.lblOpCode.Size = new System.Drawing.Size(60, 20);
            this.lblOpCode.TabIndex = 27;
            resources.ApplyResources(this.lblOpCode, "lblOpCode");
            // 
            // lblResGrp
            // 
            resources.ApplyResources(appearance11, "appearance11");
            appearance11.ForceApplyResources = "";
            this.lblResGrp.Appearance = appearance11;
            this.lblResGrp.EpiGuid = "9beb63f1-6552-4b03-a710-f04a1d9c2b60";
            this.lblResGrp.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblResGrp.Location = new System.Drawing.Point(12, 16);
            this.lblResGrp.Name = "lblResGrp";
            this.lblResGrp.Size = new System.Drawing.Size(54, 20);
            this.lblResGrp.TabIndex = 25;
            resources.ApplyResources(this.lblResGrp, "lblResGrp");
            // 
            // txtResGrp
            // 
            resources.ApplyResources(appearance14, "appearance14");
            appearance14.ForceApplyResources = "";
            this.txtResGrp.Appearance = appearance14;
            this.txtResGrp.AutoSize = false;
            this.txtResGrp.DBColumn = "ResourceGrpID";
            this.txtResGrp.EpiBinding = "Start.ResourceGrpID";
            this.txtResGrp.EpiGuid = "0f9cd062-5c1c-4dbf-ae01-19f704e60a37";
            this.txtResGrp.EpiLabel = "lblResGrp";
            this.txtResGrp.Location = new System.Drawing.Point(72, 16);
            this.txtResGrp.Name = "txtResGrp";
            this.txtResGrp.Size = new System.Drawing.Size(150, 20);
            this.txtResGrp.TabIndex = 6;
            // 
            // shpMultipleEmployees
            // 
            this.shpMultipleEmployees.BackColor = System.Drawing.SystemColors.Control;
            this.shpMultipleEmployees.DBColumn = "MultipleEmployees";
            resources.ApplyResources(this.shpMultipleEmployees, "shpMultipleEmployees");
            this.shpMultipleEmployees.EpiBinding = "Start.MultipleEmployees";
            this.shpMultipleEmployees.EpiGuid = "1423001e-8af1-431d-ba0d-28008ff5f7f7";
            this.shpMultipleEmployees.EpiTransaction = null;
            this.shpMultipleEmployees.Location = new System.Drawing.Point(6, 200);
            this.shpMultipleEmployees.Name = "shpMultipleEmployees";
            this.shpMultipleEmployees.Size = new System.Drawing.Size(228, 21);
            this.shpMultipleEmployees.Status = Ice.Lib.Framework.StatusTypes.Visible;
            this.shpMultipleEmployees.TabIndex = 48;
            // 
            // grpProject
            // 
            this.grpProject.Controls.Add(this.txtTimeType);
            this.grpProject.Controls.Add(this.txtProjectRole);
            this.grpProject.Controls.Add(this.lblProjectRole);
            this.grpProject.Controls.Add(this.lblTimeType);
            this.grpProject.EpiGuid = "e7139a10-d478-458d-84ae-24c5077a87f7";
            this.grpProject.Location = new System.Drawing.Point(7, 65);
            this.grpProject.Name = "grpProject";
            this.grpProject.Size = new System.Drawing.Size(228, 66);
            this.grpProject.TabIndex = 49;
            resources.ApplyResources(this.grpProject, "grpProject");
            // 
            // txtTimeType
            // 
            resources.ApplyResources(appearance17, "appearance17");
            resources.ApplyResources(appearance17.FontData, "appearance17.FontData");
            appearance17.ForceApplyResources = "|FontData";
            this.txtTimeType.Appearance = appearance17;
            this.txtTimeType.AutoSize = false;
            this.txtTimeType.DBColumn = "TimeTypCd";
            this.txtTimeType.EpiBinding = "Start.TimeTypCd";
            this.txtTimeType.EpiGuid = "016f4be6-ff84-4759-a6e5-6801552122b8";
            this.txtTimeType.EpiLabel = "lblTimeType";
            this.txtTimeType.Location = new System.Drawing.Point(72, 39);
            this.txtTimeType.Name = "txtTimeType";
            this.txtTimeType.Size = new System.Drawing.Size(150, 20);
            this.txtTimeType.TabIndex = 47;
            // 
            // txtProjectRole
            // 
            resources.ApplyResources(appearance12, "appearance12");
            resources.ApplyResources(appearance12.FontData, "appearance12.FontData");
            appearance12.ForceApplyResources = "|FontData";
            this.txtProjectRole.Appearance = appearance12;
            this.txtProjectRole.AutoSize = false;
            this.txtProjectRole.DBColumn = "RoleCd";
            this.txtProjectRole.EpiBinding = "Start.RoleCd";
            this.txtProjectRole.EpiGuid = "9251d391-e480-45c7-995f-09f8e5284ab6";
            this.txtProjectRole.EpiLabel = "lblProjectRole";
            this.txtProjectRole.Location = new System.Drawing.Point(72, 17);
            this.txtProjectRole.Name = "txtProjectRole";
            this.txtProjectRole.Size = new System.Drawing.Size(150, 20);
            this.txtProjectRole.TabIndex = 46;
            // 
            // lblProjectRole
            // 
            resources.ApplyResources(appearance15, "appearance15");
            resources.ApplyResources(appearance15.FontData, "appearance15.FontData");
            appearance15.ForceApplyResources = "|FontData";
            this.lblProjectRole.Appearance = appearance15;
            this.lblProjectRole.EpiGuid = "773e1214-ad28-4768-838a-da0627f52c71";
            this.lblProjectRole.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblProjectRole.Location = new System.Drawing.Point(8, 18);
            this.lblProjectRole.Name = "lblProjectRole";
            this.lblProjectRole.Size = new System.Drawing.Size(58, 20);
            this.lblProjectRole.TabIndex = 44;
            resources.ApplyResources(this.lblProjectRole, "lblProjectRole");
            // 
            // lblTimeType
            // 
            resources.ApplyResources(appearance4, "appearance4");
            resources.ApplyResources(appearance4.FontData, "appearance4.FontData");
            appearance4.ForceApplyResources = "|FontData";
            this.lblTimeType.Appearance = appearance4;
            this.lblTimeType.EpiGuid = "60b62c3f-10eb-4757-baca-94d76a61ba90";
            this.lblTimeType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblTimeType.Location = new System.Drawing.Point(6, 39);
            this.lblTimeType.Name = "lblTimeType";
            this.lblTimeType.Size = new System.Drawing.Size(60, 20);
            this.lblTimeType.TabIndex = 45;
            resources.ApplyResources(this.lblTimeType, "lblTimeType");
            // 
            // StartSetupPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.grpProject);
            this.Controls.Add(this.shpMultipleEmployees);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.grpOverride);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.grpStartSetup);
            this.Name = "StartSetupPanel";
            this.Size = new System.Drawing.Size(372, 264);
            this.Controls.SetChildIndex(this.grpStartSetup, 0);
            this.Controls.SetChildIndex(this.btnClose, 0);
            this.Controls.SetChildIndex(this.btnSave, 0);
            this.Controls.SetChildIndex(this.grpOverride, 0);
            this.Controls.SetChildIndex(this.btnClear, 0);
            this.Controls.SetChildIndex(this.shpMultipleEmployees, 0);
            this.Controls.SetChildIndex(this.grpProject, 0);
            ((System.ComponentModel.ISupportInitialize)(this.grpStartSetup)).EndInit();
            this.grpStartSetup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.epnAssembly)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.epnOperation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtJob)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRescID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpOverride)).EndInit();
            this.grpOverride.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtOpCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtResGrp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpProject)).EndInit();
            this.grpProject.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtTimeType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProjectRole)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
	}
}

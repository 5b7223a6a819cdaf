/*
 * Hosts one StartSetupPanel inside the inherited baseDockManager. The designer code wraps the
 * panel in a dockable control pane keyed "detail", docked at the bottom as a tab group. It then
 * places the panel in dockableWindow3, inside the fill-docked windowDockingArea1.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Ice.Lib.Framework;
using Erp.UI.App.HHStartSetupActivityEntry;
using Infragistics.Win.UltraWinDock;


namespace Erp.UI.App.HHStartSetupActivityEntry
{
    public class MainPanel : EpiDockManagerPanel
    {

		private System.ComponentModel.Container components = null;
         /// <summary>
         /// StartSetupForm reaches the panel's buttons and job field through this public field.
         /// </summary>
         public StartSetupPanel StartSetupPanel1;
		private Infragistics.Win.UltraWinDock.WindowDockingArea windowDockingArea1;
		private Infragistics.Win.UltraWinDock.DockableWindow dockableWindow3;

		public MainPanel()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            Infragistics.Win.UltraWinDock.DockAreaPane dockAreaPane1 = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.DockedBottom, new System.Guid("c345b917-f42c-4435-8474-c084fcfb7824"));
            Infragistics.Win.UltraWinDock.DockableControlPane dockableControlPane1 = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("784f4115-8542-47b9-b2ab-9edeb36be633"), new System.Guid("00000000-0000-0000-0000-000000000000"), -1, new System.Guid("c345b917-f42c-4435-8474-c084fcfb7824"), -1);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainPanel));
            this.StartSetupPanel1 = new Erp.UI.App.HHStartSetupActivityEntry.StartSetupPanel();
            this.windowDockingArea1 = new Infragistics.Win.UltraWinDock.WindowDockingArea();
            this.dockableWindow3 = new Infragistics.Win.UltraWinDock.DockableWindow();
            ((System.ComponentModel.ISupportInitialize)(this.baseDockManager)).BeginInit();
            this.windowDockingArea1.SuspendLayout();
            this.dockableWindow3.SuspendLayout();
            this.SuspendLayout();
            // 
            // baseDockManager
            // 
            this.baseDockManager.DefaultGroupSettings.TabLocation = Infragistics.Win.UltraWinDock.Location.Top;
            this.baseDockManager.DefaultGroupSettings.TabStyle = Infragistics.Win.UltraWinTabs.TabStyle.Flat;
            this.baseDockManager.DefaultPaneSettings.ShowCaption = Infragistics.Win.DefaultableBoolean.False;
            dockAreaPane1.ChildPaneStyle = Infragistics.Win.UltraWinDock.ChildPaneStyle.TabGroup;
            dockableControlPane1.Control = this.StartSetupPanel1;
            dockableControlPane1.Key = "detail";
            dockableControlPane1.OriginalControlBounds = new System.Drawing.Rectangle(288, 144, 488, 192);
            dockableControlPane1.Size = new System.Drawing.Size(240, 256);
            resources.ApplyResources(dockableControlPane1, "dockableControlPane1");
            dockAreaPane1.Panes.AddRange(new Infragistics.Win.UltraWinDock.DockablePaneBase[] {
            dockableControlPane1});
            dockAreaPane1.Size = new System.Drawing.Size(372, 264);
            dockAreaPane1.UnfilledSize = new System.Drawing.Size(100, 100);
            this.baseDockManager.DockAreas.AddRange(new Infragistics.Win.UltraWinDock.DockAreaPane[] {
            dockAreaPane1});
            this.StartSetupPanel1.EpiGuid = "81f63481-ed59-4b8d-ad5c-d83041a9d62f";
            this.StartSetupPanel1.Location = new System.Drawing.Point(0, 0);
            this.StartSetupPanel1.Name = "StartSetupPanel1";
            this.StartSetupPanel1.Size = new System.Drawing.Size(372, 264);
            this.StartSetupPanel1.TabDockManager = this.baseDockManager;
            this.StartSetupPanel1.TabIndex = 1;
            // 
            // windowDockingArea1
            // 
            this.windowDockingArea1.Controls.Add(this.dockableWindow3);
            this.windowDockingArea1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.windowDockingArea1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.windowDockingArea1.Location = new System.Drawing.Point(0, 0);
            this.windowDockingArea1.Name = "windowDockingArea1";
            this.windowDockingArea1.Owner = this.baseDockManager;
            this.windowDockingArea1.Size = new System.Drawing.Size(372, 264);
            this.windowDockingArea1.TabIndex = 10020;
            // 
            // dockableWindow3
            // 
            this.dockableWindow3.Controls.Add(this.StartSetupPanel1);
            this.dockableWindow3.Location = new System.Drawing.Point(0, 0);
            this.dockableWindow3.Name = "dockableWindow3";
            this.dockableWindow3.Owner = this.baseDockManager;
            this.dockableWindow3.Size = new System.Drawing.Size(372, 264);
            this.dockableWindow3.TabIndex = 10021;
            // 
            // MainPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.windowDockingArea1);
            this.Name = "MainPanel";
            this.Size = new System.Drawing.Size(372, 264);
            this.Controls.SetChildIndex(this.windowDockingArea1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.baseDockManager)).EndInit();
            this.windowDockingArea1.ResumeLayout(false);
            this.dockableWindow3.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
    }
}

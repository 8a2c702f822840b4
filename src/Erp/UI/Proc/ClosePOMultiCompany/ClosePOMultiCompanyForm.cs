/*
 * Hosts a parameter form that collects a source and a target company and starts a server-side
 * "Generate" run through the shared Transaction. The constructor ties that transaction to the
 * status bar and toolbar images. On load, the form hides the print tools. Launch options from an
 * agent or a process task preload the parameters before base loading runs. The Generate tool first
 * checks that both company fields in the current ReportParmsView row are filled. The other misc
 * tools save, load or remove stored defaults, and grid, clear and delete actions are routed
 * through the transaction instead of the controls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Ice.Lib.Framework;
using Ice.Lib.Controls;
using Ice.UI.FormFunctions;
using Ice.Lib.Searches;
using Ice.Lib.Customization;
using Ice.Lib.ExtendedProps;
using System.Linq;
using Ice.Lib;
using Ice.Contracts;
using Ice.Core;
using Ice.Lib.DashboardAdapter;
using Ice.Lib.Dashboard;
using Ice.Lib.DynamicQuery;
using Ice.Lib.Export;
using Ice.Lib.Framework.DynamicQuery;
using Ice.Lib.Framework.QuerySupport;
using Ice.Lib.Help;
using Ice.Lib.Localization;
using Ice.Lib.Mobile;
using Ice.Lib.Module;
using Ice.Lib.MRP.Controls;
using Ice.Lib.MRP.Extenders;
using Ice.Lib.PersonalProfile;
using Ice.Lib.Profiler;
using Ice.Lib.Report;
using Ice.Lib.RichText;
using Ice.Lib.ScriptRunner;
using Ice.Lib.Shopfloor;
using Ice.Lib.UserFilters;
using Ice.Lib.Utility;
using Ice.UI.protoLib;
using Ice.UI.ProtoLib;
using Ice.UI.Widget;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinDock;
using System.ComponentModel.Design;
using Ice.Lib.Searches.MethodSearchesStubs;
using Erp.Contracts.Proc.ClosePOMultiCompanySvc;
using Ice.Lib.Excel;
using Ice.BO;
using Ice.UI.FormMethods;
using Ice.Lib.Framework.FileTypes.ConfigFile;
using Ice.Lib.Framework.QueryFormatting;
using Ice.Lib.Services;
using Ice.Lib.UserTracking;
using Ice.Lib.BIAdapter;

#region Using References

using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinToolbars;

#endregion

namespace Erp.UI.Proc.ClosePOMultiCompany {
    public class ClosePOMultiCompanyForm : Ice.Lib.Framework.EpiBaseForm {
        #region Designer generated code
        private UltraStatusBar baseStatusBar;
        private UltraDockManager baseDockManager;
        private System.ComponentModel.IContainer components;
        private Ice.Lib.Framework.EpiRetrievalSequencer retrieverSet;
        private Ice.Lib.Framework.EpiUltraComboPlus navControl;
        /// <summary>
        /// Assigned only in the EpiTransaction constructor, and used by nearly every handler below.
        /// </summary>
        private Transaction trans;
        private System.Data.DataTable dtSortBy;
        private UnpinnedTabArea _ScheduleFormUnpinnedTabAreaLeft;
        private UnpinnedTabArea _ScheduleFormUnpinnedTabAreaRight;
        private UnpinnedTabArea _ScheduleFormUnpinnedTabAreaTop;
        private UnpinnedTabArea _ScheduleFormUnpinnedTabAreaBottom;
        private AutoHideControl _ScheduleFormAutoHideControl;
        private MainPanel mainPanel1;
        private DockableWindow dockableWindow1;
        private WindowDockingArea windowDockingArea1;
        private WindowDockingArea windowDockingArea3;
        private UltraToolbarsDockArea _TemplateReportForm_Toolbars_Dock_Area_Left;
        private UltraToolbarsManager baseToolbarsManager;
        private UltraToolbarsDockArea _TemplateReportForm_Toolbars_Dock_Area_Right;
        private UltraToolbarsDockArea _TemplateReportForm_Toolbars_Dock_Area_Bottom;
        private UltraToolbarsDockArea _TemplateReportForm_Toolbars_Dock_Area_Top;
        private System.Data.DataTable dtTokenDate;


        #endregion
        #region Constructors

		/// <summary>
		/// Builds the controls only. It neither passes args to the base nor assigns trans or
		/// retrieverSet.
		/// </summary>
		public ClosePOMultiCompanyForm(Ice.Lib.Framework.Win2WebArgs args)
        {
            InitializeComponent();

        }

        public ClosePOMultiCompanyForm(Ice.Lib.Framework.EpiTransaction iTrans)
            : base(iTrans)
        {
            InitializeComponent();
            trans = (Transaction)iTrans;
            // Must run after InitializeComponent, because the "sbpStatus" panel key is created
            // there.
            trans.StatusPanel = this.baseStatusBar.Panels["sbpStatus"];
            // Toolbar tools exist only once InitializeComponent has added them to
            // baseToolbarsManager, so images can be applied only after it.
            this.SetupToolbarImages(this.baseToolbarsManager);

            this.retrieverSet = new Ice.Lib.Framework.EpiRetrievalSequencer(trans);
            this.dtSortBy = new System.Data.DataTable();
            this.dtTokenDate = new System.Data.DataTable();
		}

        #endregion

        #region Dispose Methods
        /// <summary>
        /// Unhooks the Load handler that InitializeComponent attached. A failure shows a localized
        /// message with the form name, and disposal of components still continues.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if(disposing)
            {
                try
                {
              		this.Load -= new System.EventHandler(this.ReportForm_Load);
                }
                catch
                {
                    Ice.Lib.EpiMessageBox.Show(Ice.Lib.Framework.EpiString.GetString("EventDeregError")+this.Name);
                }
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Designer Function


        /// <summary>
        /// Places mainPanel1 in a dockable window inside a top docking area and parks navControl
        /// hidden at 10000,10000. It also builds a status bar with panels keyed sbpStatus,
        /// sbpCompany, sbpDate and sbpTime, adds three toolbars whose tool keys later handlers look
        /// up by name, and attaches ReportForm_Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Ice.Lib.Framework.EpiStyleSettings epiStyleSettings1 = new Ice.Lib.Framework.EpiStyleSettings();
            UltraStatusPanel ultraStatusPanel1 = new UltraStatusPanel();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ClosePOMultiCompanyForm));
            UltraStatusPanel ultraStatusPanel2 = new UltraStatusPanel();
            UltraStatusPanel ultraStatusPanel3 = new UltraStatusPanel();
            UltraStatusPanel ultraStatusPanel4 = new UltraStatusPanel();
            DockAreaPane dockAreaPane1 = new DockAreaPane(DockedLocation.DockedLeft, new System.Guid("e6f56184-82f5-4962-a792-de4d8c440c00"));
            DockAreaPane dockAreaPane2 = new DockAreaPane(DockedLocation.Floating, new System.Guid("d692bdd4-9062-4439-a297-9d5819261b55"));
            DockableControlPane dockableControlPane1 = new DockableControlPane(new System.Guid("00cb39c0-f3d8-4d8b-a748-1b3ba01514d6"), new System.Guid("e6f56184-82f5-4962-a792-de4d8c440c00"), 0, new System.Guid("d692bdd4-9062-4439-a297-9d5819261b55"), 0);
            UltraToolbar ultraToolbar1 = new UltraToolbar("MainMenu");
            PopupMenuTool popupMenuTool1 = new PopupMenuTool("FileMenu");
            PopupMenuTool popupMenuTool2 = new PopupMenuTool("EditMenu");
            PopupMenuTool popupMenuTool3 = new PopupMenuTool("ViewMenu");
            PopupMenuTool popupMenuTool4 = new PopupMenuTool("FavoritesMenu");
            PopupMenuTool popupMenuTool5 = new PopupMenuTool("ToolsMenu");
            PopupMenuTool popupMenuTool6 = new PopupMenuTool("ActionsMenu");
            PopupMenuTool popupMenuTool7 = new PopupMenuTool("HelpMenu");
            UltraToolbar ultraToolbar2 = new UltraToolbar("Standard Tools");
            ButtonTool buttonTool1 = new ButtonTool("PrintTool");
            ButtonTool buttonTool2 = new ButtonTool("PrintPreviewTool");
            ButtonTool buttonTool3 = new ButtonTool("GenerateTool");
            ButtonTool buttonTool4 = new ButtonTool("CutTool");
            ButtonTool buttonTool5 = new ButtonTool("CopyTool");
            ButtonTool buttonTool6 = new ButtonTool("PasteTool");
            UltraToolbar ultraToolbar3 = new UltraToolbar("Navigation Toolbar");
            PopupMenuTool popupMenuTool8 = new PopupMenuTool("FileMenu");
            ButtonTool buttonTool7 = new ButtonTool("NewTool");
            ButtonTool buttonTool10 = new ButtonTool("DeleteTool");
            ButtonTool buttonTool13 = new ButtonTool("PrintTool");
            ButtonTool buttonTool14 = new ButtonTool("PrintPreviewTool");
            ButtonTool buttonTool15 = new ButtonTool("GenerateTool");
            ButtonTool buttonTool16 = new ButtonTool("ExitTool");
            PopupMenuTool popupMenuTool9 = new PopupMenuTool("EditMenu");
            ButtonTool buttonTool17 = new ButtonTool("CutTool");
            ButtonTool buttonTool18 = new ButtonTool("CopyTool");
            ButtonTool buttonTool19 = new ButtonTool("PasteTool");
            PopupMenuTool popupMenuTool10 = new PopupMenuTool("HelpMenu");
            ButtonTool buttonTool20 = new ButtonTool("AboutTool");
            ButtonTool buttonTool21 = new ButtonTool("NewTool");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            ButtonTool buttonTool25 = new ButtonTool("SaveTool");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            ButtonTool buttonTool30 = new ButtonTool("DeleteTool");
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            ButtonTool buttonTool31 = new ButtonTool("ExitTool");
            ButtonTool buttonTool32 = new ButtonTool("CutTool");
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            ButtonTool buttonTool33 = new ButtonTool("CopyTool");
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            ButtonTool buttonTool34 = new ButtonTool("PasteTool");
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            ButtonTool buttonTool35 = new ButtonTool("AboutTool");
            ButtonTool buttonTool36 = new ButtonTool("PrintTool");
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            ButtonTool buttonTool37 = new ButtonTool("PrintPreviewTool");
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            PopupMenuTool popupMenuTool11 = new PopupMenuTool("ToolsMenu");
            StateButtonTool stateButtonTool1 = new StateButtonTool("CustomizeTool", "");
            ButtonTool buttonTool38 = new ButtonTool("SaveCustomTool");
            ButtonTool buttonTool39 = new ButtonTool("TransUIUtilTool");
            ButtonTool buttonTool40 = new ButtonTool("RefreshTranslationTool");
            ButtonTool buttonTool41 = new ButtonTool("OptionsTool");
            ButtonTool buttonTool42 = new ButtonTool("ResetLayoutsTool");
            ButtonTool buttonTool43 = new ButtonTool("SaveCustomTool");
            StateButtonTool stateButtonTool2 = new StateButtonTool("CustomizeTool", "");
            ButtonTool buttonTool44 = new ButtonTool("logoTool");
            ButtonTool buttonTool45 = new ButtonTool("TransUIUtilTool");
            ButtonTool buttonTool46 = new ButtonTool("RefreshTranslationTool");
            ButtonTool buttonTool47 = new ButtonTool("OptionsTool");
            ButtonTool buttonTool48 = new ButtonTool("PrimarySearchTool");
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            ButtonTool buttonTool49 = new ButtonTool("ResetLayoutsTool");
            PopupMenuTool popupMenuTool12 = new PopupMenuTool("NewMenuTool");
            ControlContainerTool controlContainerTool1 = new ControlContainerTool("NavigationTool");
            PopupMenuTool popupMenuTool13 = new PopupMenuTool("ViewMenu");
            PopupMenuTool popupMenuTool14 = new PopupMenuTool("FavoritesMenu");
            PopupMenuTool popupMenuTool15 = new PopupMenuTool("ActionsMenu");
            PopupMenuTool popupMenuTool16 = new PopupMenuTool("SaveMenuTool");
            ButtonTool buttonTool50 = new ButtonTool("UndoTool");
            ButtonTool buttonTool51 = new ButtonTool("GenerateTool");
            this.mainPanel1 = new MainPanel();
            this.navControl = new Ice.Lib.Framework.EpiUltraComboPlus();
            this.baseStatusBar = new UltraStatusBar();
            this.baseDockManager = new UltraDockManager(this.components);
            this._ScheduleFormUnpinnedTabAreaLeft = new UnpinnedTabArea();
            this._ScheduleFormUnpinnedTabAreaRight = new UnpinnedTabArea();
            this._ScheduleFormUnpinnedTabAreaTop = new UnpinnedTabArea();
            this._ScheduleFormUnpinnedTabAreaBottom = new UnpinnedTabArea();
            this._ScheduleFormAutoHideControl = new AutoHideControl();
            this.dockableWindow1 = new DockableWindow();
            this.windowDockingArea1 = new WindowDockingArea();
            this.windowDockingArea3 = new WindowDockingArea();
            this.baseToolbarsManager = new UltraToolbarsManager(this.components);
            this._TemplateReportForm_Toolbars_Dock_Area_Top = new UltraToolbarsDockArea();
            this._TemplateReportForm_Toolbars_Dock_Area_Bottom = new UltraToolbarsDockArea();
            this._TemplateReportForm_Toolbars_Dock_Area_Left = new UltraToolbarsDockArea();
            this._TemplateReportForm_Toolbars_Dock_Area_Right = new UltraToolbarsDockArea();
            ((System.ComponentModel.ISupportInitialize)(this.baseStatusBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.baseDockManager)).BeginInit();
            this.dockableWindow1.SuspendLayout();
            this.windowDockingArea3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.baseToolbarsManager)).BeginInit();
            this.SuspendLayout();
            // 
            // mainPanel1
            // 
            this.mainPanel1.AutoScroll = true;
            this.mainPanel1.EpiGuid = "dfc94580-53fd-4d90-82dd-61b331d517f6";
            this.mainPanel1.EpiSelectedSheet = "detailPanel1";
            this.mainPanel1.Location = new System.Drawing.Point(0, 18);
            this.mainPanel1.Name = "mainPanel1";
            this.mainPanel1.Size = new System.Drawing.Size(653, 336);
            this.mainPanel1.TabIndex = 41;
            // 
            // navControl
            // 
            this.navControl.ChangesRows = true;
            this.navControl.EpiGuid = "cb27bd11-f6d2-44a0-8686-16db4b4cd048";
            epiStyleSettings1.ApplyToChildren = true;
            epiStyleSettings1.StyleSetCategory = "EpiUltraComboPlus";
            this.navControl.EpiStyleSettings = epiStyleSettings1;
            this.navControl.Location = new System.Drawing.Point(10000, 10000);
            this.navControl.Name = "navControl";
            this.navControl.Size = new System.Drawing.Size(287, 24);
            this.navControl.TabIndex = 36;
            this.navControl.TabStop = false;
            this.navControl.Visible = false;
            // 
            // baseStatusBar
            // 
            this.baseStatusBar.Location = new System.Drawing.Point(0, 418);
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
            this.baseStatusBar.Size = new System.Drawing.Size(653, 35);
            this.baseStatusBar.TabIndex = 0;
            // 
            // baseDockManager
            // 
            dockAreaPane1.ChildPaneStyle = Infragistics.Win.UltraWinDock.ChildPaneStyle.TabGroup;
            dockAreaPane1.DockedBefore = new System.Guid("d692bdd4-9062-4439-a297-9d5819261b55");
            dockAreaPane1.FloatingLocation = new System.Drawing.Point(239, 251);
            dockAreaPane1.Size = new System.Drawing.Size(591, 415);
            dockAreaPane2.ChildPaneStyle = Infragistics.Win.UltraWinDock.ChildPaneStyle.TabGroup;
            dockAreaPane2.FloatingLocation = new System.Drawing.Point(239, 251);
            dockableControlPane1.Control = this.mainPanel1;
            dockableControlPane1.OriginalControlBounds = new System.Drawing.Rectangle(0, 54, 596, 383);
            dockableControlPane1.Size = new System.Drawing.Size(100, 100);
            resources.ApplyResources(dockableControlPane1, "dockableControlPane1");
            dockAreaPane2.Panes.AddRange(new Infragistics.Win.UltraWinDock.DockablePaneBase[] {
            dockableControlPane1});
            dockAreaPane2.Size = new System.Drawing.Size(653, 354);
            this.baseDockManager.DockAreas.AddRange(new Infragistics.Win.UltraWinDock.DockAreaPane[] {
            dockAreaPane1,
            dockAreaPane2});
            this.baseDockManager.HostControl = this;
            this.baseDockManager.ShowCloseButton = false;
            // 
            // _ScheduleFormUnpinnedTabAreaLeft
            // 
            this._ScheduleFormUnpinnedTabAreaLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this._ScheduleFormUnpinnedTabAreaLeft.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ScheduleFormUnpinnedTabAreaLeft.Location = new System.Drawing.Point(0, 48);
            this._ScheduleFormUnpinnedTabAreaLeft.Name = "_ScheduleFormUnpinnedTabAreaLeft";
            this._ScheduleFormUnpinnedTabAreaLeft.Owner = this.baseDockManager;
            this._ScheduleFormUnpinnedTabAreaLeft.Size = new System.Drawing.Size(0, 370);
            this._ScheduleFormUnpinnedTabAreaLeft.TabIndex = 6;
            // 
            // _ScheduleFormUnpinnedTabAreaRight
            // 
            this._ScheduleFormUnpinnedTabAreaRight.Dock = System.Windows.Forms.DockStyle.Right;
            this._ScheduleFormUnpinnedTabAreaRight.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ScheduleFormUnpinnedTabAreaRight.Location = new System.Drawing.Point(653, 48);
            this._ScheduleFormUnpinnedTabAreaRight.Name = "_ScheduleFormUnpinnedTabAreaRight";
            this._ScheduleFormUnpinnedTabAreaRight.Owner = this.baseDockManager;
            this._ScheduleFormUnpinnedTabAreaRight.Size = new System.Drawing.Size(0, 370);
            this._ScheduleFormUnpinnedTabAreaRight.TabIndex = 7;
            // 
            // _ScheduleFormUnpinnedTabAreaTop
            // 
            this._ScheduleFormUnpinnedTabAreaTop.Dock = System.Windows.Forms.DockStyle.Top;
            this._ScheduleFormUnpinnedTabAreaTop.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ScheduleFormUnpinnedTabAreaTop.Location = new System.Drawing.Point(0, 48);
            this._ScheduleFormUnpinnedTabAreaTop.Name = "_ScheduleFormUnpinnedTabAreaTop";
            this._ScheduleFormUnpinnedTabAreaTop.Owner = this.baseDockManager;
            this._ScheduleFormUnpinnedTabAreaTop.Size = new System.Drawing.Size(653, 0);
            this._ScheduleFormUnpinnedTabAreaTop.TabIndex = 8;
            // 
            // _ScheduleFormUnpinnedTabAreaBottom
            // 
            this._ScheduleFormUnpinnedTabAreaBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._ScheduleFormUnpinnedTabAreaBottom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ScheduleFormUnpinnedTabAreaBottom.Location = new System.Drawing.Point(0, 418);
            this._ScheduleFormUnpinnedTabAreaBottom.Name = "_ScheduleFormUnpinnedTabAreaBottom";
            this._ScheduleFormUnpinnedTabAreaBottom.Owner = this.baseDockManager;
            this._ScheduleFormUnpinnedTabAreaBottom.Size = new System.Drawing.Size(653, 0);
            this._ScheduleFormUnpinnedTabAreaBottom.TabIndex = 9;
            // 
            // _ScheduleFormAutoHideControl
            // 
            this._ScheduleFormAutoHideControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ScheduleFormAutoHideControl.Location = new System.Drawing.Point(0, 0);
            this._ScheduleFormAutoHideControl.Name = "_ScheduleFormAutoHideControl";
            this._ScheduleFormAutoHideControl.Owner = this.baseDockManager;
            this._ScheduleFormAutoHideControl.TabIndex = 10;
            // 
            // dockableWindow1
            // 
            this.dockableWindow1.Controls.Add(this.mainPanel1);
            this.dockableWindow1.Location = new System.Drawing.Point(0, 0);
            this.dockableWindow1.Name = "dockableWindow1";
            this.dockableWindow1.Owner = this.baseDockManager;
            this.dockableWindow1.Size = new System.Drawing.Size(653, 354);
            this.dockableWindow1.TabIndex = 46;
            // 
            // windowDockingArea1
            // 
            this.windowDockingArea1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.windowDockingArea1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.windowDockingArea1.Location = new System.Drawing.Point(4, 4);
            this.windowDockingArea1.Name = "windowDockingArea1";
            this.windowDockingArea1.Owner = this.baseDockManager;
            this.windowDockingArea1.Size = new System.Drawing.Size(591, 415);
            this.windowDockingArea1.TabIndex = 47;
            // 
            // windowDockingArea3
            // 
            this.windowDockingArea3.Controls.Add(this.dockableWindow1);
            this.windowDockingArea3.Dock = System.Windows.Forms.DockStyle.Top;
            this.windowDockingArea3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.windowDockingArea3.Location = new System.Drawing.Point(0, 48);
            this.windowDockingArea3.Name = "windowDockingArea3";
            this.windowDockingArea3.Owner = this.baseDockManager;
            this.windowDockingArea3.Size = new System.Drawing.Size(653, 359);
            this.windowDockingArea3.TabIndex = 41;
            // 
            // baseToolbarsManager
            // 
            this.baseToolbarsManager.DesignerFlags = 1;
            this.baseToolbarsManager.DockWithinContainer = this;
            this.baseToolbarsManager.DockWithinContainerBaseType = typeof(Ice.Lib.Framework.EpiBaseForm);
            this.baseToolbarsManager.ShowFullMenusDelay = 500;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            popupMenuTool1,
            popupMenuTool2,
            popupMenuTool3,
            popupMenuTool4,
            popupMenuTool5,
            popupMenuTool6,
            popupMenuTool7});
            ultraToolbar1.Settings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            resources.ApplyResources(ultraToolbar1, "ultraToolbar1");
            ultraToolbar2.DockedColumn = 0;
            ultraToolbar2.DockedRow = 1;
            ultraToolbar2.FloatingSize = new System.Drawing.Size(210, 22);
            buttonTool1.InstanceProps.IsFirstInGroup = true;
            buttonTool4.InstanceProps.IsFirstInGroup = true;
            ultraToolbar2.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool2,
            buttonTool3,
            buttonTool4,
            buttonTool5,
            buttonTool6});
            ultraToolbar2.Settings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            resources.ApplyResources(ultraToolbar2, "ultraToolbar2");
            ultraToolbar3.DockedColumn = 1;
            ultraToolbar3.DockedRow = 1;
            ultraToolbar3.Settings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            resources.ApplyResources(ultraToolbar3, "ultraToolbar3");
            this.baseToolbarsManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1,
            ultraToolbar2,
            ultraToolbar3});
            popupMenuTool8.DropDownArrowStyle = Infragistics.Win.UltraWinToolbars.DropDownArrowStyle.None;
            resources.ApplyResources(popupMenuTool8.SharedPropsInternal, "popupMenuTool8.SharedPropsInternal");
            popupMenuTool8.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool7,
            buttonTool10,
            buttonTool13,
            buttonTool14,
            buttonTool15,
            buttonTool16});
            popupMenuTool8.ForceApplyResources = "SharedPropsInternal";
            popupMenuTool9.DropDownArrowStyle = Infragistics.Win.UltraWinToolbars.DropDownArrowStyle.None;
            resources.ApplyResources(popupMenuTool9.SharedPropsInternal, "popupMenuTool9.SharedPropsInternal");
            buttonTool17.InstanceProps.IsFirstInGroup = true;
            popupMenuTool9.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool17,
            buttonTool18,
            buttonTool19});
            popupMenuTool9.ForceApplyResources = "SharedPropsInternal";
            popupMenuTool10.DropDownArrowStyle = Infragistics.Win.UltraWinToolbars.DropDownArrowStyle.None;
            resources.ApplyResources(popupMenuTool10.SharedPropsInternal, "popupMenuTool10.SharedPropsInternal");
            popupMenuTool10.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool20});
            popupMenuTool10.ForceApplyResources = "SharedPropsInternal";
            appearance3.Image = 0;
            buttonTool21.SharedPropsInternal.AppearancesLarge.Appearance = appearance3;
            appearance4.Image = 0;
            buttonTool21.SharedPropsInternal.AppearancesSmall.Appearance = appearance4;
            resources.ApplyResources(buttonTool21.SharedPropsInternal, "buttonTool19.SharedPropsInternal");
            buttonTool21.ForceApplyResources = "SharedPropsInternal";
            appearance1.Image = 2;
            buttonTool25.SharedPropsInternal.AppearancesLarge.Appearance = appearance1;
            appearance2.Image = 2;
            buttonTool25.SharedPropsInternal.AppearancesSmall.Appearance = appearance2;
            resources.ApplyResources(buttonTool25.SharedPropsInternal, "buttonTool20.SharedPropsInternal");
            buttonTool25.ForceApplyResources = "SharedPropsInternal";
            appearance7.Image = 3;
            buttonTool30.SharedPropsInternal.AppearancesLarge.Appearance = appearance7;
            appearance8.Image = 3;
            buttonTool30.SharedPropsInternal.AppearancesSmall.Appearance = appearance8;
            resources.ApplyResources(buttonTool30.SharedPropsInternal, "buttonTool21.SharedPropsInternal");
            buttonTool30.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlDel;
            buttonTool30.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(buttonTool31.SharedPropsInternal, "buttonTool22.SharedPropsInternal");
            buttonTool31.ForceApplyResources = "SharedPropsInternal";
            appearance11.Image = 4;
            buttonTool32.SharedPropsInternal.AppearancesLarge.Appearance = appearance11;
            appearance12.Image = 4;
            buttonTool32.SharedPropsInternal.AppearancesSmall.Appearance = appearance12;
            resources.ApplyResources(buttonTool32.SharedPropsInternal, "buttonTool23.SharedPropsInternal");
            buttonTool32.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlX;
            buttonTool32.ForceApplyResources = "SharedPropsInternal";
            appearance5.Image = 5;
            buttonTool33.SharedPropsInternal.AppearancesLarge.Appearance = appearance5;
            appearance6.Image = 5;
            buttonTool33.SharedPropsInternal.AppearancesSmall.Appearance = appearance6;
            resources.ApplyResources(buttonTool33.SharedPropsInternal, "buttonTool24.SharedPropsInternal");
            buttonTool33.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlC;
            buttonTool33.ForceApplyResources = "SharedPropsInternal";
            appearance15.Image = 6;
            buttonTool34.SharedPropsInternal.AppearancesLarge.Appearance = appearance15;
            appearance16.Image = 6;
            buttonTool34.SharedPropsInternal.AppearancesSmall.Appearance = appearance16;
            resources.ApplyResources(buttonTool34.SharedPropsInternal, "buttonTool25.SharedPropsInternal");
            buttonTool34.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlV;
            buttonTool34.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(buttonTool35.SharedPropsInternal, "buttonTool26.SharedPropsInternal");
            buttonTool35.ForceApplyResources = "SharedPropsInternal";
            appearance19.Image = 8;
            buttonTool36.SharedPropsInternal.AppearancesLarge.Appearance = appearance19;
            appearance20.Image = 8;
            buttonTool36.SharedPropsInternal.AppearancesSmall.Appearance = appearance20;
            resources.ApplyResources(buttonTool36.SharedPropsInternal, "buttonTool27.SharedPropsInternal");
            buttonTool36.ForceApplyResources = "SharedPropsInternal";
            appearance13.Image = 7;
            buttonTool37.SharedPropsInternal.AppearancesLarge.Appearance = appearance13;
            appearance14.Image = 7;
            buttonTool37.SharedPropsInternal.AppearancesSmall.Appearance = appearance14;
            resources.ApplyResources(buttonTool37.SharedPropsInternal, "buttonTool28.SharedPropsInternal");
            buttonTool37.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftP;
            buttonTool37.ForceApplyResources = "SharedPropsInternal";
            popupMenuTool11.DropDownArrowStyle = Infragistics.Win.UltraWinToolbars.DropDownArrowStyle.None;
            resources.ApplyResources(popupMenuTool11.SharedPropsInternal, "popupMenuTool11.SharedPropsInternal");
            stateButtonTool1.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
            popupMenuTool11.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            stateButtonTool1,
            buttonTool38,
            buttonTool39,
            buttonTool40,
            buttonTool41,
            buttonTool42});
            popupMenuTool11.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(buttonTool43.SharedPropsInternal, "buttonTool34.SharedPropsInternal");
            buttonTool43.ForceApplyResources = "SharedPropsInternal";
            stateButtonTool2.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
            resources.ApplyResources(stateButtonTool2.SharedPropsInternal, "stateButtonTool2.SharedPropsInternal");
            stateButtonTool2.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(buttonTool44.SharedPropsInternal, "buttonTool35.SharedPropsInternal");
            buttonTool44.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(buttonTool45.SharedPropsInternal, "buttonTool36.SharedPropsInternal");
            buttonTool45.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(buttonTool46.SharedPropsInternal, "buttonTool37.SharedPropsInternal");
            buttonTool46.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(buttonTool47.SharedPropsInternal, "buttonTool38.SharedPropsInternal");
            buttonTool47.ForceApplyResources = "SharedPropsInternal";
            appearance17.Image = ((object)(resources.GetObject("appearance17.Image")));
            buttonTool48.SharedPropsInternal.AppearancesSmall.Appearance = appearance17;
            buttonTool48.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            resources.ApplyResources(buttonTool49.SharedPropsInternal, "buttonTool40.SharedPropsInternal");
            buttonTool49.ForceApplyResources = "SharedPropsInternal";
            popupMenuTool12.DropDownArrowStyle = Infragistics.Win.UltraWinToolbars.DropDownArrowStyle.Segmented;
            resources.ApplyResources(controlContainerTool1.SharedPropsInternal, "controlContainerTool1.SharedPropsInternal");
            controlContainerTool1.ForceApplyResources = "SharedPropsInternal";
            popupMenuTool13.DropDownArrowStyle = Infragistics.Win.UltraWinToolbars.DropDownArrowStyle.None;
            resources.ApplyResources(popupMenuTool13.SharedPropsInternal, "popupMenuTool13.SharedPropsInternal");
            popupMenuTool13.SharedPropsInternal.Visible = false;
            popupMenuTool13.ForceApplyResources = "SharedPropsInternal";
            popupMenuTool14.DropDownArrowStyle = Infragistics.Win.UltraWinToolbars.DropDownArrowStyle.None;
            resources.ApplyResources(popupMenuTool14.SharedPropsInternal, "popupMenuTool14.SharedPropsInternal");
            popupMenuTool14.SharedPropsInternal.Visible = false;
            popupMenuTool14.ForceApplyResources = "SharedPropsInternal";
            popupMenuTool15.DropDownArrowStyle = Infragistics.Win.UltraWinToolbars.DropDownArrowStyle.None;
            resources.ApplyResources(popupMenuTool15.SharedPropsInternal, "popupMenuTool15.SharedPropsInternal");
            popupMenuTool15.SharedPropsInternal.Enabled = false;
            popupMenuTool15.SharedPropsInternal.Visible = false;
            popupMenuTool15.ForceApplyResources = "SharedPropsInternal";
            popupMenuTool16.DropDownArrowStyle = Infragistics.Win.UltraWinToolbars.DropDownArrowStyle.Segmented;
            popupMenuTool16.SharedPropsInternal.Visible = false;
            resources.ApplyResources(buttonTool50.SharedPropsInternal, "buttonTool41.SharedPropsInternal");
            buttonTool50.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlZ;
            buttonTool50.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(buttonTool51.SharedPropsInternal, "buttonTool42.SharedPropsInternal");
            buttonTool51.ForceApplyResources = "SharedPropsInternal";
            this.baseToolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            popupMenuTool8,
            popupMenuTool9,
            popupMenuTool10,
            buttonTool21,
            buttonTool25,
            buttonTool30,
            buttonTool31,
            buttonTool32,
            buttonTool33,
            buttonTool34,
            buttonTool35,
            buttonTool36,
            buttonTool37,
            popupMenuTool11,
            buttonTool43,
            stateButtonTool2,
            buttonTool44,
            buttonTool45,
            buttonTool46,
            buttonTool47,
            buttonTool48,
            buttonTool49,
            popupMenuTool12,
            controlContainerTool1,
            popupMenuTool13,
            popupMenuTool14,
            popupMenuTool15,
            popupMenuTool16,
            buttonTool50,
            buttonTool51});
            // 
            // _TemplateReportForm_Toolbars_Dock_Area_Top
            // 
            this._TemplateReportForm_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._TemplateReportForm_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._TemplateReportForm_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._TemplateReportForm_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._TemplateReportForm_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._TemplateReportForm_Toolbars_Dock_Area_Top.Name = "_TemplateReportForm_Toolbars_Dock_Area_Top";
            this._TemplateReportForm_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(653, 48);
            this._TemplateReportForm_Toolbars_Dock_Area_Top.ToolbarsManager = this.baseToolbarsManager;
            // 
            // _TemplateReportForm_Toolbars_Dock_Area_Bottom
            // 
            this._TemplateReportForm_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._TemplateReportForm_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._TemplateReportForm_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._TemplateReportForm_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._TemplateReportForm_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 418);
            this._TemplateReportForm_Toolbars_Dock_Area_Bottom.Name = "_TemplateReportForm_Toolbars_Dock_Area_Bottom";
            this._TemplateReportForm_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(653, 0);
            this._TemplateReportForm_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.baseToolbarsManager;
            // 
            // _TemplateReportForm_Toolbars_Dock_Area_Left
            // 
            this._TemplateReportForm_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._TemplateReportForm_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._TemplateReportForm_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._TemplateReportForm_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._TemplateReportForm_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 48);
            this._TemplateReportForm_Toolbars_Dock_Area_Left.Name = "_TemplateReportForm_Toolbars_Dock_Area_Left";
            this._TemplateReportForm_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 370);
            this._TemplateReportForm_Toolbars_Dock_Area_Left.ToolbarsManager = this.baseToolbarsManager;
            // 
            // _TemplateReportForm_Toolbars_Dock_Area_Right
            // 
            this._TemplateReportForm_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._TemplateReportForm_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._TemplateReportForm_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._TemplateReportForm_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._TemplateReportForm_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(653, 48);
            this._TemplateReportForm_Toolbars_Dock_Area_Right.Name = "_TemplateReportForm_Toolbars_Dock_Area_Right";
            this._TemplateReportForm_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 370);
            this._TemplateReportForm_Toolbars_Dock_Area_Right.ToolbarsManager = this.baseToolbarsManager;
            // 
            // ClosePOMultiCompanyForm
            // 
            this.ClientSize = new System.Drawing.Size(653, 453);
            this.Controls.Add(this._ScheduleFormAutoHideControl);
            this.Controls.Add(this.navControl);
            this.Controls.Add(this.windowDockingArea3);
            this.Controls.Add(this._ScheduleFormUnpinnedTabAreaTop);
            this.Controls.Add(this._ScheduleFormUnpinnedTabAreaBottom);
            this.Controls.Add(this._ScheduleFormUnpinnedTabAreaLeft);
            this.Controls.Add(this._ScheduleFormUnpinnedTabAreaRight);
            this.Controls.Add(this._TemplateReportForm_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._TemplateReportForm_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._TemplateReportForm_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this.baseStatusBar);
            this.Controls.Add(this._TemplateReportForm_Toolbars_Dock_Area_Top);
            this.EpiGuid = "2dcd1674-5e34-4d98-b493-c75747027376";
            this.Name = "ClosePOMultiCompanyForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            resources.ApplyResources(this, "$this");
            this.Load += new System.EventHandler(this.ReportForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.baseStatusBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.baseDockManager)).EndInit();
            this.dockableWindow1.ResumeLayout(false);
            this.windowDockingArea3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.baseToolbarsManager)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #region Main Form Code

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        public static void Main()
        {
        }

        /// <summary>
        /// Launches on form loaded.
        /// </summary>
        protected override void OnFormLoaded()
        {
            //Process the launch options if present

            if (LaunchFormOpts != null && LaunchFormOpts is ReportArgs)
            {
                // Agent launch: the ids in the ReportArgs select which stored agent parameters are
                // loaded into trans.
                ReportArgs lOpts = (ReportArgs)LaunchFormOpts;
                //check for agent parameters (from a call from System.Agent.)
                trans.GetParamsFromAgent(lOpts.agentID, lOpts.angetSchedNum, lOpts.agentTaskNum);
            }
            // Checked separately from the ReportArgs case, so each launch type runs only its own
            // branch. Both branches finish before base.OnFormLoaded.
            if (LaunchFormOpts != null && LaunchFormOpts is ProcessArgs)
            {
                ProcessArgs procLaunchOpts = (ProcessArgs)LaunchFormOpts;
                trans.GetParamTaskDef(procLaunchOpts.processCompany, procLaunchOpts.processSystemCode,
                        procLaunchOpts.processID, procLaunchOpts.taskNum);
            }
            base.OnFormLoaded();
        }

        void GetNew()
        {
        }

        /// <summary>
        /// Empty override, so the base handling for the text variant does not run.
        /// </summary>
        protected override void OnClickNew(string newButtonText)
        {
		}

        protected override void OnClickNew()
        {
            try
            {
                // Any exception from the sheet-key lookup is swallowed, so New never surfaces an
                // error.
                Ice.Lib.Framework.FormFunctions.GetActiveSheetKey(mainPanel1);
            }
            catch
            {
            }
        }

        private void UpdateData()
        {
		}

        /// <summary>
        /// Cancels the grid's own insert and asks the transaction for a new record
        /// on the grid's binding instead.
        /// </summary>
        private void beforeRowInsert(Object sender, Infragistics.Win.UltraWinGrid.BeforeRowInsertEventArgs e)
        {
            // Cancelling the grid's own insert keeps row creation inside the transaction.
            e.Cancel = true;
            // The event is set before GetNewRecord so the transaction knows an insert is in
            // progress.
            trans.SetCurrentEvent(TransactionEvent.BeforeTransactionInsertMethodEvent);
            string path = ((Ice.Lib.Framework.EpiUltraGrid)sender).EpiBinding;
            // A grid with an empty EpiBinding gets no new record.
            if (path.Length > 0)
            {
                trans.GetNewRecord(path);
            }
        }

        /// <summary>
        /// grid_BeforeRowsDeleted(Object sender, CancelableRowEventArgs e)
        /// Overrides the ".Delete" functionality so that the Delete method can be called on the transaction.
        /// </summary>
        private void grid_BeforeRowsDeleted(Object sender, Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventArgs e)
        {
            // Cancelling stops the grid from removing rows itself, so deletion goes through
            // trans.Delete alone.
            e.Cancel = true;
            trans.Delete();
        }

        private void grid_AfterRowsDeleted(Object sender, System.EventArgs e)
        {
            // Re-notifies the current row and column so bound controls refresh after a delete.
            trans.ReportParmsView.Notify(new Ice.Lib.Framework.EpiNotifyArgs(this, trans.ReportParmsView.Row, trans.ReportParmsView.Column));
        }

        private void grid_KeyDown(Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Escape takes the same Undo path as the toolbar Undo button.
            if (e.KeyCode == System.Windows.Forms.Keys.Escape)
                Undo();
        }

        private void Undo()
        {
        }

        #region Toolbar Methods

        protected override void OnClickUndo()
        {
            Undo();
        }

        protected override void OnClickSave()
        {
            // Any exception from UpdateData is swallowed, so Save never shows an error.
            try
            {
                UpdateData();
            }
            catch { }
        }

        protected override void OnClickDelete()
        {
            try
            {
                trans.Delete();
            }
            catch (Exception ex)
            {
                // Unlike Save, Delete shows its failures to the user.
                Ice.Lib.ExceptionBox.Show(ex);
            }
        }

        protected override void OnClickClear()
        {
            try
            {
                // Fresh parameters are fetched first. Saved values are applied only when the view
                // has a row: with Count 0, loadParms is skipped.
                trans.GetNewParameters();
                if (trans.ReportParmsView.dataView.Count > 0)
                {
                    trans.loadParms();
                }
            }
            catch (Exception ex)
            {
                Ice.Lib.ExceptionBox.Show(ex);
            }
        }
        #endregion

        private void SetupCombos()
        {
            // Notifying the current row and column makes bound combos re-read their values.
            trans.ReportParmsView.Notify(new Ice.Lib.Framework.EpiNotifyArgs(this, trans.ReportParmsView.Row, trans.ReportParmsView.Column));
        }

        /// <summary>
        /// Full refresh data display for all on screen data.
        /// </summary>
        protected override void SetDisplay()
        {
            base.SetDisplay();
            // Runs after base.SetDisplay so combos refresh against the display the base has just
            // set.
            this.SetupCombos();
        }


        protected override void OnClosing(CancelEventArgs e)
        {
            // The closing event is set before base.OnClosing so the transaction can react to the
            // close.
            trans.SetCurrentEvent(TransactionEvent.ClosingEvent);
            try
            {
                base.OnClosing(e);
            }
            catch (Ice.Common.BusinessObjectException)
            {
                // A business-object failure during closing keeps the form open instead of
                // crashing.
                e.Cancel = true;
            }
        }
        #endregion

        #region Control Events
        private void ReportForm_Load(object sender, System.EventArgs e)
        {
            //Remove any global tools that apply to this form but are dysfunctional.

            Ice.Lib.Report.EpiReportFunctions.AdjustReportToolBar(this.baseToolbarsManager);

            // After AdjustReportToolBar, these keys must match tools registered in
            // InitializeComponent. Print and PrintPreview are hidden, and ActionsMenu is disabled.
            this.baseToolbarsManager.Tools["PrintTool"].SharedProps.Visible = false;
            this.baseToolbarsManager.Tools["PrintPreviewTool"].SharedProps.Visible = false;
            this.baseToolbarsManager.Tools["ActionsMenu"].SharedProps.Enabled = false;
        }
        #endregion

        #region Drill Button Events
        /// <summary>
        /// Ties Misc toolbar button event to program actions.
        /// </summary>
        /// <param name="ToolKey">Contains the toolbar button's key, which is unique.</param>
        protected override void OnClickMiscTool(string ToolKey)
        {
            // Each break leaves only the switch, so base.OnClickMiscTool runs for every key. This
            // includes a Generate click that failed validation.
            switch (ToolKey)
            {
                case "GenerateTool":
                    // RunDirect("Generate") is reached only when ParamsOK returns true.
                    if (!ParamsOK()) break;
                    trans.RunDirect("Generate");
                    break;
                case "ProcessTool":
                    trans.SaveProcessTask();
                    break;
                case "DefSaveTool":
                    trans.SaveDefaults();
                    break;
                case "DefGetTool":
                    trans.GetDefaults();
                    break;
                case "DefRemoveTool":
                    // Defaults are reloaded right after removal so the screen shows the remaining
                    // values.
                    trans.RemoveDefaults("");
                    trans.GetDefaults();
                    break;
            }
            base.OnClickMiscTool(ToolKey);
        }
        #endregion

        #region ValidateParams
        private bool ParamsOK()
        {
            // Reads the current row of ReportParmsView. A DBNull value turns into an empty string
            // through ToString. For example, SrcCompany "A" with a DBNull TrgCompany gives "" and
            // fails the check.
            string sourceCompany = trans.ReportParmsView.dataView[trans.ReportParmsView.Row]["SrcCompany"].ToString();
            string targetCompany = trans.ReportParmsView.dataView[trans.ReportParmsView.Row]["TrgCompany"].ToString();
            // Only emptiness is tested, so the same company in both fields passes.
            if (!string.IsNullOrEmpty(sourceCompany) && !string.IsNullOrEmpty(targetCompany))
            {
                return true;
            }
            else
            {
                // Shows the localized message and returns false, which stops the Generate run.
                Ice.Lib.EpiMessageBox.Show(Resources.Strings.CompaniesNotEmpty, Resources.Strings.InvalidParameters);
                return false;
            }

        }
        #endregion

    }
}

using System.Windows.Forms;
using System.Data;
using System.IO.Ports;
using DevExpress.XtraGrid.Blending;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Blending;



namespace Teltera
{
public partial class MainForm : System.Windows.Forms.Form
{
    private System.Windows.Forms.StatusStrip statusStripMain;
    private System.Windows.Forms.MenuStrip menuStripMain;
    private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator;
    private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem saveAsToolStripMenuItem;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem undoToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem redoToolStripMenuItem;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
    private System.Windows.Forms.ToolStripMenuItem cutToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem pasteToolStripMenuItem;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
    private System.Windows.Forms.ToolStripMenuItem selectAllToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
    private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelPort;
    private System.Windows.Forms.ToolStripButton tsbt_Open;
    private System.Windows.Forms.ToolStripSplitButton tssbt_OpenTpl;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
    private System.Windows.Forms.ToolStripButton tsbt_Save;
    private System.Windows.Forms.ToolStripButton tsbt_SaveAs;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
    private System.Windows.Forms.ToolStripButton tsbt_Copy;
    private System.Windows.Forms.ToolStripButton tsbt_Paste;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
    private System.Windows.Forms.ToolStripButton tsbt_Help;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
    private System.Windows.Forms.ToolStripLabel toolStripLabel1;
    private System.Windows.Forms.ToolStripComboBox tscb_TRXtype;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
    private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButtonPort;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
    private System.Windows.Forms.ToolStripLabel tslb_Info2;
    private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
    private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
    private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
    private DevExpress.XtraGrid.GridControl gridControl1;
    private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
    private DevExpress.XtraTreeList.TreeList treeList1;
    private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel3;
    private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel4;
    /// <summary>
    /// The blending components only control how the grid and tree are drawn. They hold no data, and
    /// removing them changes appearance only.
    /// </summary>
    private DevExpress.XtraTreeList.Blending.XtraTreeListBlending xtraTreeListBlending1;
    private System.Windows.Forms.ImageList imageListTree;
    private DevExpress.XtraGrid.Blending.XtraGridBlending xtraGridBlending1;
    /// <summary>
    /// Each repository item is a shared editor that grid columns or tree cells point to by
    /// reference. Changing its item list changes every cell that uses it.
    /// </summary>
    private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox_Coder;
    private System.Windows.Forms.ToolStrip toolStrip_TRXio;
    private System.Windows.Forms.ToolStripContainer toolStripContainer1;
    private System.Windows.Forms.ToolStripButton tsbt_ReadTRX;
    private System.Windows.Forms.ToolStripButton tsbt_WriteTRX;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
    private System.Windows.Forms.ToolStripLabel tslb_Info;
    /// <summary>
    /// This data set groups the channel and tree tables. Other code can treat both as one unit, for
    /// example when saving them together.
    /// </summary>
    private DataSet ds_Settings;
    private DataColumn dataColumn1;
    private DataColumn dataColumn3;
    private DataColumn dataColumn4;
    private DataColumn dataColumn5;
    private DataColumn dataColumn6;
    private DataColumn dataColumn7;
    /// <summary>
    /// This is the only public field here, so code outside the form can reach the channel rows
    /// directly. Renaming it or changing its type affects those callers as well as the grid
    /// binding.
    /// </summary>
    public DataTable dt_Channels;
    /// <summary>
    /// This table holds the rows shown in the settings tree. Keeping it private limits edits to
    /// this form.
    /// </summary>
    private DataTable dt_Tree;
    private DataColumn dataColumn9;
    private DataColumn dataColumn10;
    private DevExpress.XtraTreeList.Columns.TreeListColumn colName1;
    private DevExpress.XtraTreeList.Columns.TreeListColumn colValue;
    private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox_FrqStep;
    private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox_Tone;
    private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox_TXtout;
    private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox_Scan;
    private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox_VOX_level;
    private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox_PowerSave;
    private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox_ChanView;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit_Welcome;
    private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox_KBblock;
    private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox_Light;
    /// <summary>
    /// This is the one serial port the form holds for reading and writing the radio. Port selection
    /// and the status label shown below work against this field.
    /// </summary>
    private SerialPort mPort;
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components;
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        // The null check is needed because the designer creates the components container only when
        // the form holds a component that needs it. On a finalizer pass (disposing false) managed
        // objects are left alone.
        if ( disposing && components != null )
        {
            // This disposes every component registered in the container, so each one goes with the
            // form and needs no cleanup of its own here.
            components.Dispose();
        }
        // The base Form call must still run when disposing is false or components is null, so the
        // window handle and base resources are always released.
        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.menuStripMain = new System.Windows.Forms.MenuStrip();
        this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
        this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.saveAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
        this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStrip_TRXio = new System.Windows.Forms.ToolStrip();
        this.tsbt_Open = new System.Windows.Forms.ToolStripButton();
        this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
        this.tsbt_Save = new System.Windows.Forms.ToolStripButton();
        this.tsbt_SaveAs = new System.Windows.Forms.ToolStripButton();
        this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
        this.tsbt_Copy = new System.Windows.Forms.ToolStripButton();
        this.tsbt_Paste = new System.Windows.Forms.ToolStripButton();
        this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
        this.tsbt_Help = new System.Windows.Forms.ToolStripButton();
        this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
        this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
        this.tscb_TRXtype = new System.Windows.Forms.ToolStripComboBox();
        this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
        this.toolStripDropDownButtonPort = new System.Windows.Forms.ToolStripDropDownButton();
        this.tsbt_ReadTRX = new System.Windows.Forms.ToolStripButton();
        this.tsbt_WriteTRX = new System.Windows.Forms.ToolStripButton();
        this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
        this.tslb_Info = new System.Windows.Forms.ToolStripLabel();
        this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
        this.tslb_Info2 = new System.Windows.Forms.ToolStripLabel();
        this.statusStripMain = new System.Windows.Forms.StatusStrip();
        this.toolStripStatusLabelPort = new System.Windows.Forms.ToolStripStatusLabel();
        this.toolStripProgressBar1 = new System.Windows.Forms.ToolStripProgressBar();
        this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
        this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
        this.gridControl1 = new DevExpress.XtraGrid.GridControl();
        this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.colNumber = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colRX_Frq = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colTX_Frq = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colDecoder = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colCoder = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colTX_Pwr = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colScan = new DevExpress.XtraGrid.Columns.GridColumn();
        this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
        this.treeList1 = new DevExpress.XtraTreeList.TreeList();
        this.colName1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
        this.colValue = new DevExpress.XtraTreeList.Columns.TreeListColumn();
        this.imageListTree = new System.Windows.Forms.ImageList(this.components);
        this.ds_Settings = new System.Data.DataSet();
        this.dt_Channels = new System.Data.DataTable();
        this.dataColumn1 = new System.Data.DataColumn();
        this.dataColumn2 = new System.Data.DataColumn();
        this.dataColumn3 = new System.Data.DataColumn();
        this.dataColumn4 = new System.Data.DataColumn();
        this.dataColumn5 = new System.Data.DataColumn();
        this.dataColumn6 = new System.Data.DataColumn();
        this.dataColumn11 = new System.Data.DataColumn();
        this.dt_Tree = new System.Data.DataTable();
        this.dataColumn7 = new System.Data.DataColumn();
        this.dataColumn8 = new System.Data.DataColumn();
        this.dataColumn9 = new System.Data.DataColumn();
        this.dataColumn10 = new System.Data.DataColumn();
        this.repositoryItemTextEdit_RO = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.repositoryItemComboBox_Frq = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
        this.repositoryItemComboBox_Coder = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
        this.repositoryItemComboBox_Pwr = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
        this.repositoryItemComboBox_ScanCh = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
        this.repositoryItemComboBox_Beep = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
        this.repositoryItemComboBox_PowerSave = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
        this.repositoryItemComboBox_KeyFunction = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
        this.repositoryItemComboBox_SQL = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
        this.repositoryItemComboBox_TXtout = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
        this.repositoryItemComboBox_Clone = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
        this.repositoryItemComboBox_ScanPriority = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
        this.repositoryItemComboBox_ChannelPior = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
        this.repositoryItemComboBox_RevertChannel = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
        this.repositoryItemTextEdit_Time_Sec = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.repositoryItemComboBox_VOX_control = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
        this.repositoryItemComboBox_VOX_level = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
        this.repositoryItemComboBox_VOX_delay = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
        this.repositoryItemComboBox_OffOn = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
        this.mPort = new System.IO.Ports.SerialPort(this.components);
        this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
        this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
        this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
        this.menuStripMain.SuspendLayout();
        this.toolStrip_TRXio.SuspendLayout();
        this.statusStripMain.SuspendLayout();
        this.xtraTabControl1.SuspendLayout();
        this.xtraTabPage1.SuspendLayout();
        this.xtraTabPage2.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.ds_Settings)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dt_Channels)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dt_Tree)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
        this.SuspendLayout();
        // 
        // menuStripMain
        // 
        this.menuStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.fileToolStripMenuItem,
        this.helpToolStripMenuItem});
        this.menuStripMain.Location = new System.Drawing.Point(0, 0);
        this.menuStripMain.Name = "menuStripMain";
        this.menuStripMain.Size = new System.Drawing.Size(1000, 24);
        this.menuStripMain.TabIndex = 0;
        // 
        // fileToolStripMenuItem
        // 
        this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.openToolStripMenuItem,
        this.toolStripSeparator,
        this.saveToolStripMenuItem,
        this.saveAsToolStripMenuItem,
        this.toolStripSeparator1,
        this.exitToolStripMenuItem});
        this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
        this.fileToolStripMenuItem.Text = "&Файл";
        // 
        // openToolStripMenuItem
        // 
        this.openToolStripMenuItem.Name = "openToolStripMenuItem";
        this.openToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
        this.openToolStripMenuItem.Text = "&Открыть...";
        this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
        // 
        // toolStripSeparator
        // 
        this.toolStripSeparator.Name = "toolStripSeparator";
        // 
        // saveToolStripMenuItem
        // 
        this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
        this.saveToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
        this.saveToolStripMenuItem.Text = "&Сохранить...";
        this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
        // 
        // saveAsToolStripMenuItem
        // 
        this.saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
        this.saveAsToolStripMenuItem.Text = "Сохранить &как...";
        this.saveAsToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
        // 
        // toolStripSeparator1
        // 
        this.toolStripSeparator1.Name = "toolStripSeparator1";
        // 
        // exitToolStripMenuItem
        // 
        this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
        this.exitToolStripMenuItem.Text = "В&ыход";
        this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
        // 
        // helpToolStripMenuItem
        // 
        this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.aboutToolStripMenuItem});
        this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
        this.helpToolStripMenuItem.Text = "&Справка";
        // 
        // aboutToolStripMenuItem
        // 
        this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
        this.aboutToolStripMenuItem.Text = "&О программе...";
        this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
        // 
        // toolStrip_TRXio
        // 
        this.toolStrip_TRXio.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.tsbt_Open,
        this.toolStripSeparator7,
        this.tsbt_Save,
        this.tsbt_SaveAs,
        this.toolStripSeparator8,
        this.tsbt_Copy,
        this.tsbt_Paste,
        this.toolStripSeparator9,
        this.tsbt_Help,
        this.toolStripSeparator2,
        this.toolStripLabel1,
        this.tscb_TRXtype,
        this.toolStripSeparator5,
        this.toolStripDropDownButtonPort,
        this.tsbt_ReadTRX,
        this.tsbt_WriteTRX,
        this.toolStripSeparator6,
        this.tslb_Info,
        this.toolStripSeparator10,
        this.tslb_Info2});
        this.toolStrip_TRXio.Location = new System.Drawing.Point(0, 24);
        this.toolStrip_TRXio.Name = "toolStrip_TRXio";
        this.toolStrip_TRXio.Size = new System.Drawing.Size(1000, 25);
        this.toolStrip_TRXio.TabIndex = 1;
        // 
        // tsbt_Open
        // 
        this.tsbt_Open.Name = "tsbt_Open";
        this.tsbt_Open.Text = "Открыть";
        this.tsbt_Open.Click += new System.EventHandler(this.tsbt_Open_Click);
        // 
        // toolStripSeparator7
        // 
        this.toolStripSeparator7.Name = "toolStripSeparator7";
        // 
        // tsbt_Save
        // 
        this.tsbt_Save.Name = "tsbt_Save";
        this.tsbt_Save.Text = "Сохранить";
        this.tsbt_Save.Click += new System.EventHandler(this.tsbt_Save_Click);
        // 
        // tsbt_SaveAs
        // 
        this.tsbt_SaveAs.Name = "tsbt_SaveAs";
        this.tsbt_SaveAs.Text = "Сохранить как";
        this.tsbt_SaveAs.Click += new System.EventHandler(this.tsbt_Save_Click);
        // 
        // toolStripSeparator8
        // 
        this.toolStripSeparator8.Name = "toolStripSeparator8";
        // 
        // tsbt_Copy
        // 
        this.tsbt_Copy.Name = "tsbt_Copy";
        this.tsbt_Copy.Text = "Копировать";
        this.tsbt_Copy.Click += new System.EventHandler(this.tsbt_Copy_Click);
        // 
        // tsbt_Paste
        // 
        this.tsbt_Paste.Enabled = false;
        this.tsbt_Paste.Name = "tsbt_Paste";
        this.tsbt_Paste.Text = "Вставить";
        this.tsbt_Paste.Click += new System.EventHandler(this.tsbt_Paste_Click);
        // 
        // toolStripSeparator9
        // 
        this.toolStripSeparator9.Name = "toolStripSeparator9";
        // 
        // tsbt_Help
        // 
        this.tsbt_Help.Name = "tsbt_Help";
        this.tsbt_Help.Text = "Справка";
        this.tsbt_Help.Click += new System.EventHandler(this.tsbt_Help_Click);
        // 
        // toolStripSeparator2
        // 
        this.toolStripSeparator2.Name = "toolStripSeparator2";
        // 
        // toolStripLabel1
        // 
        this.toolStripLabel1.Name = "toolStripLabel1";
        this.toolStripLabel1.Text = "Станция:";
        // 
        // tscb_TRXtype
        // 
        this.tscb_TRXtype.Items.AddRange(new object[] {
        "Орбилон - А24"});
        this.tscb_TRXtype.Name = "tscb_TRXtype";
        this.tscb_TRXtype.Size = new System.Drawing.Size(121, 25);
        // 
        // toolStripSeparator5
        // 
        this.toolStripSeparator5.Name = "toolStripSeparator5";
        // 
        // toolStripDropDownButtonPort
        // 
        this.toolStripDropDownButtonPort.Name = "toolStripDropDownButtonPort";
        this.toolStripDropDownButtonPort.ToolTipText = "Порт";
        this.toolStripDropDownButtonPort.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStripDropDownButtonPort_DropDownItemClicked);
        // 
        // tsbt_ReadTRX
        // 
        this.tsbt_ReadTRX.Name = "tsbt_ReadTRX";
        this.tsbt_ReadTRX.Text = "Прочитать";
        this.tsbt_ReadTRX.ToolTipText = "Прочитать конфигурацию из станции";
        this.tsbt_ReadTRX.Click += new System.EventHandler(this.tsbt_ReadTRX_Click);
        // 
        // tsbt_WriteTRX
        // 
        this.tsbt_WriteTRX.Name = "tsbt_WriteTRX";
        this.tsbt_WriteTRX.Text = "Записать";
        this.tsbt_WriteTRX.ToolTipText = "Записать конфигурацию в станцию";
        this.tsbt_WriteTRX.Click += new System.EventHandler(this.tsbt_WriteTRX_Click);
        // 
        // toolStripSeparator6
        // 
        this.toolStripSeparator6.Name = "toolStripSeparator6";
        // 
        // tslb_Info
        // 
        this.tslb_Info.IsLink = true;
        this.tslb_Info.Name = "tslb_Info";
        this.tslb_Info.Text = "www.radio-vendor.example";
        this.tslb_Info.Click += new System.EventHandler(this.tslb_Info_Click);
        // 
        // toolStripSeparator10
        // 
        this.toolStripSeparator10.Name = "toolStripSeparator10";
        // 
        // tslb_Info2
        // 
        this.tslb_Info2.IsLink = true;
        this.tslb_Info2.Name = "tslb_Info2";
        this.tslb_Info2.Text = "radio-vendor-rf.example";
        this.tslb_Info2.Click += new System.EventHandler(this.tslb_Info2_Click);
        // 
        // statusStripMain
        // 
        this.statusStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.toolStripStatusLabelPort,
        this.toolStripProgressBar1});
        this.statusStripMain.Location = new System.Drawing.Point(0, 578);
        this.statusStripMain.Name = "statusStripMain";
        this.statusStripMain.Size = new System.Drawing.Size(1000, 22);
        this.statusStripMain.TabIndex = 3;
        // 
        // toolStripStatusLabelPort
        // 
        this.toolStripStatusLabelPort.Name = "toolStripStatusLabelPort";
        this.toolStripStatusLabelPort.Click += new System.EventHandler(this.toolStripStatusLabelPort_Click);
        // 
        // toolStripProgressBar1
        // 
        this.toolStripProgressBar1.Enabled = false;
        this.toolStripProgressBar1.Name = "toolStripProgressBar1";
        this.toolStripProgressBar1.Size = new System.Drawing.Size(200, 16);
        // 
        // xtraTabControl1
        // 
        this.xtraTabControl1.Controls.Add(this.xtraTabPage1);
        this.xtraTabControl1.Controls.Add(this.xtraTabPage2);
        this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.xtraTabControl1.Location = new System.Drawing.Point(0, 49);
        this.xtraTabControl1.Name = "xtraTabControl1";
        this.xtraTabControl1.Size = new System.Drawing.Size(1000, 529);
        this.xtraTabControl1.TabIndex = 2;
        // 
        // xtraTabPage1
        // 
        this.xtraTabPage1.Controls.Add(this.gridControl1);
        this.xtraTabPage1.Name = "xtraTabPage1";
        this.xtraTabPage1.Text = "Каналы";
        // 
        // gridControl1
        // 
        this.gridControl1.DataSource = this.dt_Channels;
        this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.gridControl1.MainView = this.gridView1;
        this.gridControl1.Name = "gridControl1";
        this.gridControl1.TabIndex = 0;
        this.gridControl1.Validating += new System.ComponentModel.CancelEventHandler(this.gridControl1_Validating);
        this.gridControl1.Validated += new System.EventHandler(this.gridControl1_Validated);
        // 
        // gridView1
        // 
        this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
        this.colNumber,
        this.colRX_Frq,
        this.colTX_Frq,
        this.colDecoder,
        this.colCoder,
        this.colTX_Pwr,
        this.colScan});
        // 
        // colNumber
        // 
        this.colNumber.Caption = "№";
        this.colNumber.ColumnEdit = this.repositoryItemTextEdit_RO;
        this.colNumber.FieldName = "Number";
        // 
        // colRX_Frq
        // 
        this.colRX_Frq.Caption = "Частота приёма, кГц";
        this.colRX_Frq.ColumnEdit = this.repositoryItemComboBox_Frq;
        this.colRX_Frq.FieldName = "RX_frq";
        // 
        // colTX_Frq
        // 
        this.colTX_Frq.Caption = "Частота передачи, кГц";
        this.colTX_Frq.ColumnEdit = this.repositoryItemComboBox_Frq;
        this.colTX_Frq.FieldName = "TX_frq";
        // 
        // colDecoder
        // 
        this.colDecoder.Caption = "Декодер";
        this.colDecoder.ColumnEdit = this.repositoryItemComboBox_Coder;
        this.colDecoder.FieldName = "Decoder";
        // 
        // colCoder
        // 
        this.colCoder.Caption = "Кодер";
        this.colCoder.ColumnEdit = this.repositoryItemComboBox_Coder;
        this.colCoder.FieldName = "Coder";
        // 
        // colTX_Pwr
        // 
        this.colTX_Pwr.Caption = "Мощность";
        this.colTX_Pwr.ColumnEdit = this.repositoryItemComboBox_Pwr;
        this.colTX_Pwr.FieldName = "TX_Pwr";
        // 
        // colScan
        // 
        this.colScan.Caption = "Сканирование";
        this.colScan.ColumnEdit = this.repositoryItemComboBox_ScanCh;
        this.colScan.FieldName = "Scan";
        // 
        // xtraTabPage2
        // 
        this.xtraTabPage2.Controls.Add(this.treeList1);
        this.xtraTabPage2.Name = "xtraTabPage2";
        this.xtraTabPage2.Text = "Общие настройки";
        // 
        // treeList1
        // 
        this.treeList1.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
        this.colName1,
        this.colValue});
        this.treeList1.DataSource = this.dt_Tree;
        this.treeList1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.treeList1.KeyFieldName = "ID";
        this.treeList1.Name = "treeList1";
        this.treeList1.ParentFieldName = "ParentID";
        this.treeList1.StateImageList = this.imageListTree;
        this.treeList1.TabIndex = 0;
        this.treeList1.CustomNodeCellEdit += new DevExpress.XtraTreeList.GetCustomNodeCellEditEventHandler(this.treeList1_CustomNodeCellEdit);
        this.treeList1.GetStateImage += new DevExpress.XtraTreeList.GetStateImageEventHandler(this.treeList1_GetStateImage);
        // 
        // colName1
        // 
        this.colName1.Caption = "Параметр";
        this.colName1.ColumnEdit = this.repositoryItemTextEdit_RO;
        this.colName1.FieldName = "Name";
        // 
        // colValue
        // 
        this.colValue.Caption = "Значение";
        this.colValue.FieldName = "Value";
        // 
        // imageListTree
        // 
        this.imageListTree.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
        this.imageListTree.ImageSize = new System.Drawing.Size(16, 16);
        // Blank placeholders: the folder images are missing.
        this.imageListTree.Images.Add(new System.Drawing.Bitmap(16, 16));
        this.imageListTree.Images.Add(new System.Drawing.Bitmap(16, 16));
        // 
        // ds_Settings
        // 
        this.ds_Settings.DataSetName = "Settings";
        this.ds_Settings.Tables.AddRange(new System.Data.DataTable[] {
        this.dt_Channels,
        this.dt_Tree});
        // 
        // dt_Channels
        // 
        this.dt_Channels.Columns.AddRange(new System.Data.DataColumn[] {
        this.dataColumn1,
        this.dataColumn2,
        this.dataColumn3,
        this.dataColumn4,
        this.dataColumn5,
        this.dataColumn6,
        this.dataColumn11});
        this.dt_Channels.TableName = "Channels";
        // 
        // dataColumn1
        // 
        this.dataColumn1.ColumnName = "Number";
        this.dataColumn1.DataType = typeof(int);
        // 
        // dataColumn2
        // 
        this.dataColumn2.ColumnName = "RX_frq";
        // 
        // dataColumn3
        // 
        this.dataColumn3.ColumnName = "TX_frq";
        // 
        // dataColumn4
        // 
        this.dataColumn4.ColumnName = "Decoder";
        // 
        // dataColumn5
        // 
        this.dataColumn5.ColumnName = "Coder";
        // 
        // dataColumn6
        // 
        this.dataColumn6.ColumnName = "TX_Pwr";
        // 
        // dataColumn11
        // 
        this.dataColumn11.ColumnName = "Scan";
        // 
        // dt_Tree
        // 
        this.dt_Tree.Columns.AddRange(new System.Data.DataColumn[] {
        this.dataColumn7,
        this.dataColumn8,
        this.dataColumn9,
        this.dataColumn10});
        this.dt_Tree.PrimaryKey = new System.Data.DataColumn[] {
        this.dataColumn9};
        this.dt_Tree.TableName = "Tree";
        // 
        // dataColumn7
        // 
        this.dataColumn7.ColumnName = "Name";
        // 
        // dataColumn8
        // 
        this.dataColumn8.ColumnName = "Value";
        // 
        // dataColumn9
        // 
        this.dataColumn9.ColumnName = "ID";
        this.dataColumn9.DataType = typeof(int);
        // 
        // dataColumn10
        // 
        this.dataColumn10.ColumnName = "ParentID";
        this.dataColumn10.DataType = typeof(int);
        // 
        // repositoryItemTextEdit_RO
        // 
        this.repositoryItemTextEdit_RO.ReadOnly = true;
        // 
        // repositoryItemComboBox_Frq
        // 
        this.repositoryItemComboBox_Frq.Validating += new System.ComponentModel.CancelEventHandler(this.repositoryItemComboBox_Frq_Validating);
        // 
        // repositoryItemComboBox_Coder
        // 
        this.repositoryItemComboBox_Coder.Items.AddRange(new object[] {
        "Нет",
        "CTCSS 67.0",
        "CTCSS 71.9",
        "CTCSS 74.4",
        "CTCSS 77.0",
        "CTCSS 79.7",
        "CTCSS 82.5",
        "CTCSS 85.4",
        "CTCSS 88.5",
        "CTCSS 91.5",
        "CTCSS 94.8",
        "CTCSS 97.4",
        "CTCSS 100.0",
        "CTCSS 103.5",
        "CTCSS 107.2",
        "CTCSS 110.9",
        "CTCSS 114.8",
        "CTCSS 118.8",
        "CTCSS 123.0",
        "CTCSS 127.3",
        "CTCSS 131.8",
        "CTCSS 136.5",
        "CTCSS 141.3",
        "CTCSS 146.2",
        "CTCSS 151.4",
        "CTCSS 156.7",
        "CTCSS 162.2",
        "CTCSS 167.9",
        "CTCSS 173.8",
        "CTCSS 179.9",
        "CTCSS 186.2",
        "CTCSS 192.8",
        "CTCSS 203.5",
        "CTCSS 210.7",
        "CTCSS 218.1",
        "CTCSS 225.7",
        "CTCSS 233.6",
        "CTCSS 241.8",
        "CTCSS 250.3"});
        // 
        // repositoryItemComboBox_Pwr
        // 
        this.repositoryItemComboBox_Pwr.Items.AddRange(new object[] {
        "Низкая",
        "Высокая"});
        // 
        // repositoryItemComboBox_ScanCh
        // 
        this.repositoryItemComboBox_ScanCh.Items.AddRange(new object[] {
        "Нет",
        "Да"});
        // 
        // repositoryItemComboBox_Beep
        // 
        this.repositoryItemComboBox_Beep.Items.AddRange(new object[] {
        "Выкл",
        "Вкл"});
        // 
        // repositoryItemComboBox_PowerSave
        // 
        this.repositoryItemComboBox_PowerSave.Items.AddRange(new object[] {
        "Выкл",
        "Вкл"});
        // 
        // repositoryItemComboBox_KeyFunction
        // 
        this.repositoryItemComboBox_KeyFunction.Items.AddRange(new object[] {
        "Не назначена",
        "Монитор"});
        // 
        // repositoryItemComboBox_SQL
        // 
        this.repositoryItemComboBox_SQL.Items.AddRange(new object[] {
        "0",
        "1",
        "2",
        "3",
        "4",
        "5",
        "6",
        "7",
        "8",
        "9",
        "10"});
        // 
        // repositoryItemComboBox_Clone
        // 
        this.repositoryItemComboBox_Clone.Items.AddRange(new object[] {
        "Запрещено",
        "Разрешено"});
        // 
        // repositoryItemComboBox_ScanPriority
        // 
        this.repositoryItemComboBox_ScanPriority.Items.AddRange(new object[] {
        "Без приоритета",
        "С приоритетом"});
        // 
        // repositoryItemComboBox_RevertChannel
        // 
        this.repositoryItemComboBox_RevertChannel.Items.AddRange(new object[] {
        "Выкл",
        "Вкл"});
        // 
        // repositoryItemComboBox_VOX_control
        // 
        this.repositoryItemComboBox_VOX_control.Items.AddRange(new object[] {
        "Выкл",
        "Вкл"});
        // 
        // repositoryItemComboBox_VOX_level
        // 
        this.repositoryItemComboBox_VOX_level.Items.AddRange(new object[] {
        "1",
        "2",
        "3",
        "4",
        "5",
        "6",
        "7",
        "8",
        "9",
        "10"});
        // 
        // repositoryItemComboBox_VOX_delay
        // 
        this.repositoryItemComboBox_VOX_delay.Items.AddRange(new object[] {
        "1",
        "2",
        "3",
        "4",
        "5",
        "6"});
        // 
        // repositoryItemComboBox_OffOn
        // 
        this.repositoryItemComboBox_OffOn.Items.AddRange(new object[] {
        "Выкл",
        "Вкл"});
        // 
        // mPort
        // 
        this.mPort.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.mPort_DataReceived);
        // 
        // openFileDialog1
        // 
        this.openFileDialog1.Filter = "Образ памяти станции (*.bin)|*.bin|Все файлы (*.*)|*.*";
        // 
        // saveFileDialog1
        // 
        this.saveFileDialog1.DefaultExt = "bin";
        this.saveFileDialog1.Filter = "Образ памяти станции (*.bin)|*.bin|Все файлы (*.*)|*.*";
        // 
        // errorProvider1
        // 
        this.errorProvider1.ContainerControl = this;
        // 
        // MainForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(1000, 600);
        this.Controls.Add(this.xtraTabControl1);
        this.Controls.Add(this.statusStripMain);
        this.Controls.Add(this.toolStrip_TRXio);
        this.Controls.Add(this.menuStripMain);
        this.MainMenuStrip = this.menuStripMain;
        this.Name = "MainForm";
        this.Text = "Программатор радиостанции Орбилон - А24";
        this.Load += new System.EventHandler(this.MainForm_Load);
        this.menuStripMain.ResumeLayout(false);
        this.menuStripMain.PerformLayout();
        this.toolStrip_TRXio.ResumeLayout(false);
        this.toolStrip_TRXio.PerformLayout();
        this.statusStripMain.ResumeLayout(false);
        this.statusStripMain.PerformLayout();
        this.xtraTabControl1.ResumeLayout(false);
        this.xtraTabPage1.ResumeLayout(false);
        this.xtraTabPage2.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.ds_Settings)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dt_Channels)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dt_Tree)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();

    }

    #endregion

    private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox_Pwr;
    /// <summary>
    /// This editor is meant for values shown but not edited. Columns that must stay read-only
    /// should keep pointing to it rather than to an editable editor.
    /// </summary>
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit_RO;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit_Frq;
    private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox_SQL;
    private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox_Beep;
    private System.Windows.Forms.OpenFileDialog openFileDialog1;
    private System.Windows.Forms.SaveFileDialog saveFileDialog1;
    private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar1;
    /// <summary>
    /// The error provider marks invalid input next to a control. It reports problems to the user
    /// and does not block saving by itself.
    /// </summary>
    private System.Windows.Forms.ErrorProvider errorProvider1;
    private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox_Band;
    private DevExpress.XtraGrid.Columns.GridColumn colNumber;
    private DevExpress.XtraGrid.Columns.GridColumn colRX_Frq;
    private DevExpress.XtraGrid.Columns.GridColumn colTX_Frq;
    private DevExpress.XtraGrid.Columns.GridColumn colDecoder;
    private DevExpress.XtraGrid.Columns.GridColumn colCoder;
    private DevExpress.XtraGrid.Columns.GridColumn colTX_Pwr;
    private DataColumn dataColumn2;
    private DataColumn dataColumn8;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit_Time_Sec;
    private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox_Keys;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit_Tone_Hz;
    private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox_Speech;
    private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox_PTTSideTone;
    private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox_VOX_control;
    private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox_VOX_delay;
    private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox_Tone_encode;
    private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox_TOTalert;
    private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox_ToneInterval;
    /// <summary>
    /// A combo editor for frequency entry sits alongside the text editor above. Cells can use
    /// either one, so check which editor a column uses before changing its list.
    /// </summary>
    private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox_Frq;
    private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox_Keys1;
    private DataColumn dataColumn11;
    private DevExpress.XtraGrid.Columns.GridColumn colScan;
    private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox_ScanCh;
    private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox_KeyFunction;
    private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox_Clone;
    private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox_ScanPriority;
    private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox_ChannelPior;
    private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox_RevertChannel;
    /// <summary>
    /// This is a shared two-state editor for settings that only switch off or on.
    /// </summary>
    private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox_OffOn;
}
}

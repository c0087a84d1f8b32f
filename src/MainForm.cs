using System.Windows.Forms;
using System.Data;
using System.IO.Ports;
using Teltera;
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

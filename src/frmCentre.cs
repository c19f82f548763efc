/*
 * Main window with three tabs: Search, Library and Player. The search panel passes its title,
 * category and order settings to ucResults and pages through the results. Clicks in the ucLibrary
 * tree fill lvwTracks through the Library and PlayList loaders. Each row keeps a TrackInfo in Tag,
 * which play, export, cut, copy, paste and removal all read. Export copies the file for MPG,
 * extracts streams through FLVFile for MP3 and AVI, and otherwise starts an external converter
 * whose Exited handler checks for the output file and resets the export controls. _arrPasteItems
 * carries cut or copied rows until a later paste into the playlist selected in the tree.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net.Mail;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;
using uTube_Grab_Manager.Serializer;
using uTube_Grab_Manager.UserControls;
using uTube_Grab_Manager.WorkingClasses;
using FolderBrowserDialog=System.Windows.Forms.FolderBrowserDialog;
using TabControl=DevComponents.DotNetBar.TabControl;
using ToolTip=System.Windows.Forms.ToolTip;

#endregion

namespace uTube_Grab_Manager
{
	public class frmCentre : Form
	{
		#region Fields

		private IContainer components;
		public DelegateUpdateProgressBarText _delegateUpdateProgressBarText;
		public DelegateResetExport _resetExport;
		private MenuStrip menuStrip;
		private StatusStrip statusStrip;
		private ToolStripSeparator toolStripSeparator7;
		private ToolStripMenuItem aboutToolStripMenuItem;
		private ToolStripMenuItem fileMenu;
		private ToolStripMenuItem exitToolStripMenuItem;
		private ToolStripMenuItem editMenu;
		private ToolStripMenuItem cutToolStripMenuItem;
		private ToolStripMenuItem copyToolStripMenuItem;
		private ToolStripMenuItem pasteToolStripMenuItem;
		private ToolStripMenuItem selectAllToolStripMenuItem;
		private ToolStripMenuItem helpMenu;
		private TabControl tabControl1;
		private TabControlPanel tabControlPanel2;
		private AxWMPLib.AxWindowsMediaPlayer axWindowsMediaPlayer1;
		private TabItem tiPlayer;
		private TabControlPanel tabControlPanel1;
		private TabItem tiLibrary;
		private TabControlPanel tcp;
		private TabItem tiSearch;
		private Panel pResults;
		private Panel pSearchPanel;
		private ComboBoxEx cboOrderBy;
		private LabelX lblOrderBy;
		private LabelX lblCategories;
		private LabelX lblSearch;
		private Panel pSearchBoxLabel;
		private ButtonX btnSearchBoxCaption;
		private ButtonX btnSearchuTube;
		private ListViewEx lvwCategories;
		private ToolStrip toolStrip1;
		private ToolStripLabel lblPreviousTen;
		private ToolStripButton btnPrevious;
		private ToolStripLabel lblNext10;
		private ToolStripButton btnNext;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripStatusLabel lblInfo;
		private TextBoxX txtSearch;
		private ucResults ucResults1;
		private ToolTip ToolTip;
		private ComboItem comboItem2;
		private ComboItem comboItem4;
		private ComboItem comboItem1;
		private ComboItem comboItem3;
		private ComboBoxEx cboExportExt;
		private ProgressBarX prgsplice;
		private TextBoxX txtSplicePath;
		private TextBoxX txtSelectedFile;
		private TextBoxX txSpliceFileName;
		private ButtonX btnExportVideo2Drive;
		private ContextMenuBar contextMenuBar1;
		private ButtonItem ContextMenuLibrary;
		private ButtonItem btnExportVideo;
		private ListViewEx lvwTracks;
		private ButtonItem btnPlay;
		private ButtonX btnBrowseSplice;
		private ButtonItem btnRenameTrack;
		private ButtonItem btnRemoveFromLibrary;
		private ButtonItem btnRemoveFromPlayList;
		private ButtonItem btnCut;
		private ButtonItem btnCopyTrack;
		private ButtonItem btnPaste;
		private Panel pExport;
		private Panel pTracks;
		private Panel pPlayLists;
		private ucLibrary ucLibrary1;
		private Panel pTracks2;
		private Panel pTrackTitle;
		private ButtonX btnTrackCaption;
		private LabelX lblExportProgress;
		private LabelX lblExportExtension;
		private LabelX lblExportTo;
		private LabelX lblSaveAs;
		private LabelX lblSelectedTrack;
		private ComboItem cboMPG;
		private ComboItem cboMP4;
		private ColumnHeader chTitle;
		private ColumnHeader chAuthor;
		private ColumnHeader chCategory;
		private ColumnHeader chDuration;
		private ColumnHeader chTN;
		private ColumnHeader chBlank;
		private ImageList ilTracks;
		private ToolStripSeparator toolStripSeparator2;
		private ToolStripMenuItem enterLicenseKeyToolStripMenuItem;
		private ComboItem cboWMV;
		private ComboItem cboMP3;
		private ComboItem cboAAC;
		/// <summary>
		/// Rows taken by the latest cut or copy. Paste never clears this list; only the next cut or
		/// copy replaces it, so one copy can be pasted many times.
		/// </summary>
		private List<ListViewItem> _arrPasteItems = new List<ListViewItem>();
		/// <summary>
		/// Set while lvwCategories_ItemChecked changes check marks itself, so the ItemChecked
		/// events those changes raise return at once instead of recursing.
		/// </summary>
		private bool _ignore;
		/// <summary>
		/// ExamineNodes builds this document and CreateAttribute appends to it through _root.
		/// </summary>
		private XmlDocument _doc = new XmlDocument();
		private XmlElement _root;

		#endregion

		#region Constructors and Destructors

		/// <summary>
		/// If the license check fails, the whole tab control is disabled and only the menus stay
		/// usable. The ucResults and ucLibrary events are wired before the stored search history
		/// fills the autocomplete list.
		/// </summary>
		public frmCentre()
		{
			InitializeComponent();

			if (!General.ValidateLicense())
				tabControl1.Enabled = false;
			else
				tabControl1.Enabled = true;

			if (General.IsShareware)
				Text = "uTube Grab Manager! [Demo version.  Only 50% downloads will occur]";

			// The list is sorted, so index 0 is the alphabetically first entry, "AAC [iTune
			// Format]".
			cboExportExt.SelectedIndex = 0;

			// Held in fields so the converter Exited handlers can pass them to Invoke.
			_delegateUpdateProgressBarText = UpdateProgressBarText;
			_resetExport = ResetExport;

			cboOrderBy.Text = "relevance";

			ucResults1.EnableBackButton += EnableBackButton;
			ucResults1.DisableBackButton += DisableBackButton;

			ucResults1.Info += ucResults1_Info;

			ucResults1.EnableFrontButton += ucResults1_EnableFrontButton;
			ucResults1.DisableFrontButton += ucResults1_DisableFrontButton;

			ucResults1.ViewFile += ucResults1_ViewFile;

			ucLibrary1.PasteClickEvent += ucLibrary1_PasteClickEvent;
			ucLibrary1.NodeClickEvent += ucLibrary1_NodeClickEvent;
			ucLibrary1.RetainStateEvent += ucLibrary1_RetainStateEvent;

			ReloadAutoComplete();

			Tracks.InitTracks();
			txtSearch.Focus();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Windows Form Designer generated code

		/// <summary>
		/// Designer layout. The first category item, "All", drives the others through ItemChecked.
		/// Category and order-by texts are passed into searches exactly as written here. Of
		/// lvwTracks' six columns the last two have zero width; the context menu reads the sixth
		/// (subitem index 5).
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(frmCentre));
			ListViewItem listViewItem1 = new ListViewItem("All");
			ListViewItem listViewItem2 = new ListViewItem("Cars & Vehicles");
			ListViewItem listViewItem3 = new ListViewItem("Comedy");
			ListViewItem listViewItem4 = new ListViewItem("Education");
			ListViewItem listViewItem5 = new ListViewItem("Entertainment");
			ListViewItem listViewItem6 = new ListViewItem("Film & Animation");
			ListViewItem listViewItem7 = new ListViewItem("Gaming");
			ListViewItem listViewItem8 = new ListViewItem("Howto & Style");
			ListViewItem listViewItem9 = new ListViewItem("Music");
			ListViewItem listViewItem10 = new ListViewItem("News & Politics");
			ListViewItem listViewItem11 = new ListViewItem("Non-profits & Activism");
			ListViewItem listViewItem12 = new ListViewItem("People & Blogs");
			ListViewItem listViewItem13 = new ListViewItem("Pets & Animals");
			ListViewItem listViewItem14 = new ListViewItem("Science & Technology");
			ListViewItem listViewItem15 = new ListViewItem("Sport");
			ListViewItem listViewItem16 = new ListViewItem("Travel & Events");
			this.comboItem2 = new ComboItem();
			this.comboItem4 = new ComboItem();
			this.comboItem1 = new ComboItem();
			this.comboItem3 = new ComboItem();
			this.menuStrip = new MenuStrip();
			this.fileMenu = new ToolStripMenuItem();
			this.exitToolStripMenuItem = new ToolStripMenuItem();
			this.editMenu = new ToolStripMenuItem();
			this.cutToolStripMenuItem = new ToolStripMenuItem();
			this.copyToolStripMenuItem = new ToolStripMenuItem();
			this.pasteToolStripMenuItem = new ToolStripMenuItem();
			this.toolStripSeparator7 = new ToolStripSeparator();
			this.selectAllToolStripMenuItem = new ToolStripMenuItem();
			this.helpMenu = new ToolStripMenuItem();
			this.aboutToolStripMenuItem = new ToolStripMenuItem();
			this.toolStripSeparator2 = new ToolStripSeparator();
			this.enterLicenseKeyToolStripMenuItem = new ToolStripMenuItem();
			this.statusStrip = new StatusStrip();
			this.lblInfo = new ToolStripStatusLabel();
			this.ToolTip = new ToolTip(this.components);
			this.tabControl1 = new TabControl();
			this.tcp = new TabControlPanel();
			this.pResults = new Panel();
			this.toolStrip1 = new ToolStrip();
			this.btnPrevious = new ToolStripButton();
			this.lblPreviousTen = new ToolStripLabel();
			this.toolStripSeparator1 = new ToolStripSeparator();
			this.lblNext10 = new ToolStripLabel();
			this.btnNext = new ToolStripButton();
			this.pSearchPanel = new Panel();
			this.txtSearch = new TextBoxX();
			this.lvwCategories = new ListViewEx();
			this.btnSearchuTube = new ButtonX();
			this.cboOrderBy = new ComboBoxEx();
			this.lblOrderBy = new LabelX();
			this.lblCategories = new LabelX();
			this.lblSearch = new LabelX();
			this.pSearchBoxLabel = new Panel();
			this.btnSearchBoxCaption = new ButtonX();
			this.tiSearch = new TabItem(this.components);
			this.tabControlPanel1 = new TabControlPanel();
			this.pExport = new Panel();
			this.lblExportProgress = new LabelX();
			this.lblExportExtension = new LabelX();
			this.lblExportTo = new LabelX();
			this.lblSaveAs = new LabelX();
			this.lblSelectedTrack = new LabelX();
			this.txtSplicePath = new TextBoxX();
			this.txtSelectedFile = new TextBoxX();
			this.cboExportExt = new ComboBoxEx();
			this.cboAAC = new ComboItem();
			this.cboMP3 = new ComboItem();
			this.cboMP4 = new ComboItem();
			this.cboMPG = new ComboItem();
			this.cboWMV = new ComboItem();
			this.btnBrowseSplice = new ButtonX();
			this.prgsplice = new ProgressBarX();
			this.txSpliceFileName = new TextBoxX();
			this.btnExportVideo2Drive = new ButtonX();
			this.pTracks = new Panel();
			this.pTracks2 = new Panel();
			this.contextMenuBar1 = new ContextMenuBar();
			this.ContextMenuLibrary = new ButtonItem();
			this.btnExportVideo = new ButtonItem();
			this.btnPlay = new ButtonItem();
			this.btnRemoveFromLibrary = new ButtonItem();
			this.btnRemoveFromPlayList = new ButtonItem();
			this.btnRenameTrack = new ButtonItem();
			this.btnCut = new ButtonItem();
			this.btnCopyTrack = new ButtonItem();
			this.btnPaste = new ButtonItem();
			this.lvwTracks = new ListViewEx();
			this.chTitle = new ColumnHeader();
			this.chAuthor = new ColumnHeader();
			this.chCategory = new ColumnHeader();
			this.chDuration = new ColumnHeader();
			this.chTN = new ColumnHeader();
			this.chBlank = new ColumnHeader();
			this.ilTracks = new ImageList(this.components);
			this.pTrackTitle = new Panel();
			this.btnTrackCaption = new ButtonX();
			this.pPlayLists = new Panel();
			this.tiLibrary = new TabItem(this.components);
			this.tabControlPanel2 = new TabControlPanel();
			this.axWindowsMediaPlayer1 = new AxWMPLib.AxWindowsMediaPlayer();
			this.tiPlayer = new TabItem(this.components);
			this.ucResults1 = new ucResults();
			this.ucLibrary1 = new ucLibrary();
			this.menuStrip.SuspendLayout();
			this.statusStrip.SuspendLayout();
			((ISupportInitialize) (this.tabControl1)).BeginInit();
			this.tabControl1.SuspendLayout();
			this.tcp.SuspendLayout();
			this.pResults.SuspendLayout();
			this.toolStrip1.SuspendLayout();
			this.pSearchPanel.SuspendLayout();
			this.pSearchBoxLabel.SuspendLayout();
			this.tabControlPanel1.SuspendLayout();
			this.pExport.SuspendLayout();
			this.pTracks.SuspendLayout();
			this.pTracks2.SuspendLayout();
			((ISupportInitialize) (this.contextMenuBar1)).BeginInit();
			this.pTrackTitle.SuspendLayout();
			this.pPlayLists.SuspendLayout();
			this.tabControlPanel2.SuspendLayout();
			((ISupportInitialize) (this.axWindowsMediaPlayer1)).BeginInit();
			this.SuspendLayout();
			// 
			// comboItem2
			// 
			this.comboItem2.Text = "published";
			// 
			// comboItem4
			// 
			this.comboItem4.Text = "rating";
			// 
			// comboItem1
			// 
			this.comboItem1.Text = "relevance";
			// 
			// comboItem3
			// 
			this.comboItem3.Text = "viewCount";
			// 
			// menuStrip
			// 
			this.menuStrip.Items.AddRange(new ToolStripItem[]
			                              {
			                              	this.fileMenu,
			                              	this.editMenu,
			                              	this.helpMenu
			                              });
			this.menuStrip.Location = new Point(0, 0);
			this.menuStrip.Name = "menuStrip";
			this.menuStrip.Size = new Size(884, 24);
			this.menuStrip.TabIndex = 0;
			this.menuStrip.Text = "MenuStrip";
			// 
			// fileMenu
			// 
			this.fileMenu.DropDownItems.AddRange(new ToolStripItem[]
			                                     {
			                                     	this.exitToolStripMenuItem
			                                     });
			this.fileMenu.ImageTransparentColor = SystemColors.ActiveBorder;
			this.fileMenu.Name = "fileMenu";
			this.fileMenu.Size = new Size(35, 20);
			this.fileMenu.Text = "&File";
			// 
			// exitToolStripMenuItem
			// 
			this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
			this.exitToolStripMenuItem.Size = new Size(103, 22);
			this.exitToolStripMenuItem.Text = "E&xit";
			this.exitToolStripMenuItem.Click += new EventHandler(this.ExitToolsStripMenuItem_Click);
			// 
			// editMenu
			// 
			this.editMenu.DropDownItems.AddRange(new ToolStripItem[]
			                                     {
			                                     	this.cutToolStripMenuItem,
			                                     	this.copyToolStripMenuItem,
			                                     	this.pasteToolStripMenuItem,
			                                     	this.toolStripSeparator7,
			                                     	this.selectAllToolStripMenuItem
			                                     });
			this.editMenu.Name = "editMenu";
			this.editMenu.Size = new Size(37, 20);
			this.editMenu.Text = "&Edit";
			// 
			// cutToolStripMenuItem
			// 
			this.cutToolStripMenuItem.Image = ((Image) (resources.GetObject("cutToolStripMenuItem.Image")));
			this.cutToolStripMenuItem.ImageTransparentColor = Color.Black;
			this.cutToolStripMenuItem.Name = "cutToolStripMenuItem";
			this.cutToolStripMenuItem.Size = new Size(128, 22);
			this.cutToolStripMenuItem.Text = "Cu&t";
			this.cutToolStripMenuItem.Click += new EventHandler(this.cutToolStripMenuItem_Click);
			// 
			// copyToolStripMenuItem
			// 
			this.copyToolStripMenuItem.Image = ((Image) (resources.GetObject("copyToolStripMenuItem.Image")));
			this.copyToolStripMenuItem.ImageTransparentColor = Color.Black;
			this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
			this.copyToolStripMenuItem.Size = new Size(128, 22);
			this.copyToolStripMenuItem.Text = "&Copy";
			this.copyToolStripMenuItem.Click += new EventHandler(this.copyToolStripMenuItem_Click);
			// 
			// pasteToolStripMenuItem
			// 
			this.pasteToolStripMenuItem.Image = ((Image) (resources.GetObject("pasteToolStripMenuItem.Image")));
			this.pasteToolStripMenuItem.ImageTransparentColor = Color.Black;
			this.pasteToolStripMenuItem.Name = "pasteToolStripMenuItem";
			this.pasteToolStripMenuItem.Size = new Size(128, 22);
			this.pasteToolStripMenuItem.Text = "&Paste";
			this.pasteToolStripMenuItem.Click += new EventHandler(this.pasteToolStripMenuItem_Click);
			// 
			// toolStripSeparator7
			// 
			this.toolStripSeparator7.Name = "toolStripSeparator7";
			this.toolStripSeparator7.Size = new Size(125, 6);
			// 
			// selectAllToolStripMenuItem
			// 
			this.selectAllToolStripMenuItem.Name = "selectAllToolStripMenuItem";
			this.selectAllToolStripMenuItem.Size = new Size(128, 22);
			this.selectAllToolStripMenuItem.Text = "Select &All";
			this.selectAllToolStripMenuItem.Click += new EventHandler(this.selectAllToolStripMenuItem_Click);
			// 
			// helpMenu
			// 
			this.helpMenu.DropDownItems.AddRange(new ToolStripItem[]
			                                     {
			                                     	this.aboutToolStripMenuItem,
			                                     	this.toolStripSeparator2,
			                                     	this.enterLicenseKeyToolStripMenuItem
			                                     });
			this.helpMenu.Name = "helpMenu";
			this.helpMenu.Size = new Size(40, 20);
			this.helpMenu.Text = "&Help";
			// 
			// aboutToolStripMenuItem
			// 
			this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
			this.aboutToolStripMenuItem.Size = new Size(170, 22);
			this.aboutToolStripMenuItem.Text = "&About ...";
			this.aboutToolStripMenuItem.Click += new EventHandler(this.aboutToolStripMenuItem_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new Size(167, 6);
			// 
			// enterLicenseKeyToolStripMenuItem
			// 
			this.enterLicenseKeyToolStripMenuItem.Name = "enterLicenseKeyToolStripMenuItem";
			this.enterLicenseKeyToolStripMenuItem.Size = new Size(170, 22);
			this.enterLicenseKeyToolStripMenuItem.Text = "Enter License Key";
			this.enterLicenseKeyToolStripMenuItem.Click += new EventHandler(this.enterLicenseKeyToolStripMenuItem_Click);
			// 
			// statusStrip
			// 
			this.statusStrip.Items.AddRange(new ToolStripItem[]
			                                {
			                                	this.lblInfo
			                                });
			this.statusStrip.Location = new Point(0, 574);
			this.statusStrip.Name = "statusStrip";
			this.statusStrip.Size = new Size(884, 22);
			this.statusStrip.TabIndex = 2;
			this.statusStrip.Text = "StatusStrip";
			// 
			// lblInfo
			// 
			this.lblInfo.Name = "lblInfo";
			this.lblInfo.Size = new Size(0, 17);
			// 
			// tabControl1
			// 
			this.tabControl1.CanReorderTabs = true;
			this.tabControl1.Controls.Add(this.tabControlPanel1);
			this.tabControl1.Controls.Add(this.tcp);
			this.tabControl1.Controls.Add(this.tabControlPanel2);
			this.tabControl1.Dock = DockStyle.Fill;
			this.tabControl1.Location = new Point(0, 24);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedTabFont = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold);
			this.tabControl1.SelectedTabIndex = 0;
			this.tabControl1.Size = new Size(884, 550);
			this.tabControl1.TabIndex = 4;
			this.tabControl1.TabLayoutType = eTabLayoutType.FixedWithNavigationBox;
			this.tabControl1.Tabs.Add(this.tiSearch);
			this.tabControl1.Tabs.Add(this.tiLibrary);
			this.tabControl1.Tabs.Add(this.tiPlayer);
			this.tabControl1.Text = "tabControl1";
			// 
			// tcp
			// 
			this.tcp.Controls.Add(this.pResults);
			this.tcp.Controls.Add(this.pSearchPanel);
			this.tcp.Dock = DockStyle.Fill;
			this.tcp.Location = new Point(0, 26);
			this.tcp.Name = "tcp";
			this.tcp.Padding = new System.Windows.Forms.Padding(1);
			this.tcp.Size = new Size(884, 524);
			this.tcp.Style.BackColor1.Color = Color.FromArgb(142, 179, 231);
			this.tcp.Style.BackColor2.Color = Color.FromArgb(223, 237, 254);
			this.tcp.Style.Border = eBorderType.SingleLine;
			this.tcp.Style.BorderColor.Color = Color.FromArgb(59, 97, 156);
			this.tcp.Style.BorderSide = eBorderSide.Left | eBorderSide.Right | eBorderSide.Bottom;
			this.tcp.Style.GradientAngle = 90;
			this.tcp.TabIndex = 1;
			this.tcp.TabItem = this.tiSearch;
			// 
			// pResults
			// 
			this.pResults.AutoScroll = true;
			this.pResults.AutoSize = true;
			this.pResults.BackColor = Color.Transparent;
			this.pResults.Controls.Add(this.ucResults1);
			this.pResults.Controls.Add(this.toolStrip1);
			this.pResults.Dock = DockStyle.Fill;
			this.pResults.Location = new Point(281, 1);
			this.pResults.Name = "pResults";
			this.pResults.Size = new Size(602, 522);
			this.pResults.TabIndex = 1;
			// 
			// toolStrip1
			// 
			this.toolStrip1.Items.AddRange(new ToolStripItem[]
			                               {
			                               	this.btnPrevious,
			                               	this.lblPreviousTen,
			                               	this.toolStripSeparator1,
			                               	this.lblNext10,
			                               	this.btnNext
			                               });
			this.toolStrip1.Location = new Point(0, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new Size(602, 25);
			this.toolStrip1.TabIndex = 0;
			this.toolStrip1.Text = "toolStrip1";
			// 
			// btnPrevious
			// 
			this.btnPrevious.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.btnPrevious.Image = Properties.Resources.ButtonBack;
			this.btnPrevious.ImageTransparentColor = Color.Magenta;
			this.btnPrevious.Name = "btnPrevious";
			this.btnPrevious.Size = new Size(23, 22);
			this.btnPrevious.Text = "toolStripButton1";
			this.btnPrevious.Click += new EventHandler(this.btnPrevious_Click);
			// 
			// lblPreviousTen
			// 
			this.lblPreviousTen.AutoSize = false;
			this.lblPreviousTen.Name = "lblPreviousTen";
			this.lblPreviousTen.Size = new Size(63, 22);
			this.lblPreviousTen.Text = "Previous 10";
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new Size(6, 25);
			// 
			// lblNext10
			// 
			this.lblNext10.AutoSize = false;
			this.lblNext10.Name = "lblNext10";
			this.lblNext10.Size = new Size(63, 22);
			this.lblNext10.Text = "Next 10";
			this.lblNext10.Click += new EventHandler(this.lblNext10_Click);
			// 
			// btnNext
			// 
			this.btnNext.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.btnNext.Image = Properties.Resources.ButtonForward;
			this.btnNext.ImageTransparentColor = Color.Magenta;
			this.btnNext.Name = "btnNext";
			this.btnNext.Size = new Size(23, 22);
			this.btnNext.Text = "toolStripButton1";
			this.btnNext.Click += new EventHandler(this.btnNext_Click);
			// 
			// pSearchPanel
			// 
			this.pSearchPanel.BackColor = Color.Transparent;
			this.pSearchPanel.Controls.Add(this.txtSearch);
			this.pSearchPanel.Controls.Add(this.lvwCategories);
			this.pSearchPanel.Controls.Add(this.btnSearchuTube);
			this.pSearchPanel.Controls.Add(this.cboOrderBy);
			this.pSearchPanel.Controls.Add(this.lblOrderBy);
			this.pSearchPanel.Controls.Add(this.lblCategories);
			this.pSearchPanel.Controls.Add(this.lblSearch);
			this.pSearchPanel.Controls.Add(this.pSearchBoxLabel);
			this.pSearchPanel.Dock = DockStyle.Left;
			this.pSearchPanel.Location = new Point(1, 1);
			this.pSearchPanel.Name = "pSearchPanel";
			this.pSearchPanel.Size = new Size(280, 522);
			this.pSearchPanel.TabIndex = 0;
			// 
			// txtSearch
			// 
			this.txtSearch.AutoCompleteMode = AutoCompleteMode.Suggest;
			this.txtSearch.AutoCompleteSource = AutoCompleteSource.CustomSource;
			this.txtSearch.Border.Class = "TextBoxBorder";
			this.txtSearch.Location = new Point(11, 80);
			this.txtSearch.Name = "txtSearch";
			this.txtSearch.Size = new Size(169, 20);
			this.txtSearch.TabIndex = 7;
			this.txtSearch.KeyDown += new KeyEventHandler(this.txtSearch_KeyDown);
			// 
			// lvwCategories
			// 
			this.lvwCategories.Border.Class = "ListViewBorder";
			this.lvwCategories.CheckBoxes = true;
			this.lvwCategories.FullRowSelect = true;
			listViewItem1.StateImageIndex = 0;
			listViewItem2.StateImageIndex = 0;
			listViewItem3.StateImageIndex = 0;
			listViewItem4.StateImageIndex = 0;
			listViewItem5.StateImageIndex = 0;
			listViewItem6.StateImageIndex = 0;
			listViewItem7.StateImageIndex = 0;
			listViewItem8.StateImageIndex = 0;
			listViewItem9.StateImageIndex = 0;
			listViewItem10.StateImageIndex = 0;
			listViewItem11.StateImageIndex = 0;
			listViewItem12.StateImageIndex = 0;
			listViewItem13.StateImageIndex = 0;
			listViewItem14.StateImageIndex = 0;
			listViewItem15.StateImageIndex = 0;
			listViewItem16.StateImageIndex = 0;
			this.lvwCategories.Items.AddRange(new ListViewItem[]
			                                  {
			                                  	listViewItem1,
			                                  	listViewItem2,
			                                  	listViewItem3,
			                                  	listViewItem4,
			                                  	listViewItem5,
			                                  	listViewItem6,
			                                  	listViewItem7,
			                                  	listViewItem8,
			                                  	listViewItem9,
			                                  	listViewItem10,
			                                  	listViewItem11,
			                                  	listViewItem12,
			                                  	listViewItem13,
			                                  	listViewItem14,
			                                  	listViewItem15,
			                                  	listViewItem16
			                                  });
			this.lvwCategories.Location = new Point(11, 144);
			this.lvwCategories.MultiSelect = false;
			this.lvwCategories.Name = "lvwCategories";
			this.lvwCategories.Size = new Size(169, 289);
			this.lvwCategories.TabIndex = 6;
			this.lvwCategories.UseCompatibleStateImageBehavior = false;
			this.lvwCategories.View = View.List;
			this.lvwCategories.ItemChecked += new ItemCheckedEventHandler(this.lvwCategories_ItemChecked);
			// 
			// btnSearchuTube
			// 
			this.btnSearchuTube.AccessibleRole = AccessibleRole.PushButton;
			this.btnSearchuTube.ColorTable = eButtonColor.OrangeWithBackground;
			this.btnSearchuTube.Location = new Point(186, 77);
			this.btnSearchuTube.Name = "btnSearchuTube";
			this.btnSearchuTube.Size = new Size(88, 23);
			this.btnSearchuTube.TabIndex = 5;
			this.btnSearchuTube.Text = "Search uTubes!";
			this.btnSearchuTube.Click += new EventHandler(this.btnSearchuTube_Click);
			// 
			// cboOrderBy
			// 
			this.cboOrderBy.DisplayMember = "Text";
			this.cboOrderBy.DrawMode = DrawMode.OwnerDrawFixed;
			this.cboOrderBy.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cboOrderBy.FormattingEnabled = true;
			this.cboOrderBy.Items.AddRange(new object[]
			                               {
			                               	this.comboItem2,
			                               	this.comboItem4,
			                               	this.comboItem1,
			                               	this.comboItem3
			                               });
			this.cboOrderBy.Location = new Point(11, 475);
			this.cboOrderBy.Name = "cboOrderBy";
			this.cboOrderBy.Size = new Size(169, 21);
			this.cboOrderBy.TabIndex = 4;
			// 
			// lblOrderBy
			// 
			this.lblOrderBy.Location = new Point(11, 446);
			this.lblOrderBy.Name = "lblOrderBy";
			this.lblOrderBy.Size = new Size(75, 23);
			this.lblOrderBy.TabIndex = 3;
			this.lblOrderBy.Text = "Order By";
			// 
			// lblCategories
			// 
			this.lblCategories.Location = new Point(11, 115);
			this.lblCategories.Name = "lblCategories";
			this.lblCategories.Size = new Size(121, 23);
			this.lblCategories.TabIndex = 2;
			this.lblCategories.Text = "Choose Categories";
			// 
			// lblSearch
			// 
			this.lblSearch.Location = new Point(11, 51);
			this.lblSearch.Name = "lblSearch";
			this.lblSearch.Size = new Size(75, 23);
			this.lblSearch.TabIndex = 1;
			this.lblSearch.Text = "Enter Search:";
			// 
			// pSearchBoxLabel
			// 
			this.pSearchBoxLabel.Controls.Add(this.btnSearchBoxCaption);
			this.pSearchBoxLabel.Dock = DockStyle.Top;
			this.pSearchBoxLabel.Location = new Point(0, 0);
			this.pSearchBoxLabel.Name = "pSearchBoxLabel";
			this.pSearchBoxLabel.Size = new Size(280, 16);
			this.pSearchBoxLabel.TabIndex = 0;
			// 
			// btnSearchBoxCaption
			// 
			this.btnSearchBoxCaption.AccessibleRole = AccessibleRole.PushButton;
			this.btnSearchBoxCaption.ColorTable = eButtonColor.OrangeWithBackground;
			this.btnSearchBoxCaption.Dock = DockStyle.Fill;
			this.btnSearchBoxCaption.Location = new Point(0, 0);
			this.btnSearchBoxCaption.Name = "btnSearchBoxCaption";
			this.btnSearchBoxCaption.Size = new Size(280, 16);
			this.btnSearchBoxCaption.TabIndex = 0;
			this.btnSearchBoxCaption.Text = "Search Panel";
			// 
			// tiSearch
			// 
			this.tiSearch.AttachedControl = this.tcp;
			this.tiSearch.Name = "tiSearch";
			this.tiSearch.Text = "Search";
			// 
			// tabControlPanel1
			// 
			this.tabControlPanel1.Controls.Add(this.pExport);
			this.tabControlPanel1.Controls.Add(this.pTracks);
			this.tabControlPanel1.Controls.Add(this.pPlayLists);
			this.tabControlPanel1.Dock = DockStyle.Fill;
			this.tabControlPanel1.Location = new Point(0, 26);
			this.tabControlPanel1.Name = "tabControlPanel1";
			this.tabControlPanel1.Padding = new System.Windows.Forms.Padding(1);
			this.tabControlPanel1.Size = new Size(884, 524);
			this.tabControlPanel1.Style.BackColor1.Color = Color.FromArgb(142, 179, 231);
			this.tabControlPanel1.Style.BackColor2.Color = Color.FromArgb(223, 237, 254);
			this.tabControlPanel1.Style.Border = eBorderType.SingleLine;
			this.tabControlPanel1.Style.BorderColor.Color = Color.FromArgb(59, 97, 156);
			this.tabControlPanel1.Style.BorderSide = eBorderSide.Left | eBorderSide.Right | eBorderSide.Bottom;
			this.tabControlPanel1.Style.GradientAngle = 90;
			this.tabControlPanel1.TabIndex = 2;
			this.tabControlPanel1.TabItem = this.tiLibrary;
			// 
			// pExport
			// 
			this.pExport.BackColor = Color.Transparent;
			this.pExport.Controls.Add(this.lblExportProgress);
			this.pExport.Controls.Add(this.lblExportExtension);
			this.pExport.Controls.Add(this.lblExportTo);
			this.pExport.Controls.Add(this.lblSaveAs);
			this.pExport.Controls.Add(this.lblSelectedTrack);
			this.pExport.Controls.Add(this.txtSplicePath);
			this.pExport.Controls.Add(this.txtSelectedFile);
			this.pExport.Controls.Add(this.cboExportExt);
			this.pExport.Controls.Add(this.btnBrowseSplice);
			this.pExport.Controls.Add(this.prgsplice);
			this.pExport.Controls.Add(this.txSpliceFileName);
			this.pExport.Controls.Add(this.btnExportVideo2Drive);
			this.pExport.Dock = DockStyle.Bottom;
			this.pExport.Location = new Point(269, 379);
			this.pExport.Name = "pExport";
			this.pExport.Size = new Size(614, 144);
			this.pExport.TabIndex = 11;
			// 
			// lblExportProgress
			// 
			this.lblExportProgress.Location = new Point(26, 103);
			this.lblExportProgress.Name = "lblExportProgress";
			this.lblExportProgress.Size = new Size(87, 23);
			this.lblExportProgress.TabIndex = 13;
			this.lblExportProgress.Text = "Export Progress:";
			// 
			// lblExportExtension
			// 
			this.lblExportExtension.Location = new Point(353, 68);
			this.lblExportExtension.Name = "lblExportExtension";
			this.lblExportExtension.Size = new Size(75, 23);
			this.lblExportExtension.TabIndex = 12;
			this.lblExportExtension.Text = "File Extension:";
			// 
			// lblExportTo
			// 
			this.lblExportTo.Location = new Point(26, 42);
			this.lblExportTo.Name = "lblExportTo";
			this.lblExportTo.Size = new Size(64, 23);
			this.lblExportTo.TabIndex = 11;
			this.lblExportTo.Text = "Export To:";
			// 
			// lblSaveAs
			// 
			this.lblSaveAs.Location = new Point(26, 68);
			this.lblSaveAs.Name = "lblSaveAs";
			this.lblSaveAs.Size = new Size(64, 23);
			this.lblSaveAs.TabIndex = 10;
			this.lblSaveAs.Text = "Save As:";
			// 
			// lblSelectedTrack
			// 
			this.lblSelectedTrack.Location = new Point(26, 19);
			this.lblSelectedTrack.Name = "lblSelectedTrack";
			this.lblSelectedTrack.Size = new Size(87, 23);
			this.lblSelectedTrack.TabIndex = 9;
			this.lblSelectedTrack.Text = "Selected Track:";
			// 
			// txtSplicePath
			// 
			this.txtSplicePath.BackColor = Color.White;
			this.txtSplicePath.Border.Class = "TextBoxBorder";
			this.txtSplicePath.Location = new Point(143, 45);
			this.txtSplicePath.Name = "txtSplicePath";
			this.txtSplicePath.ReadOnly = true;
			this.txtSplicePath.Size = new Size(352, 20);
			this.txtSplicePath.TabIndex = 2;
			this.txtSplicePath.TextChanged += new EventHandler(this.txtSplicePath_TextChanged);
			// 
			// txtSelectedFile
			// 
			this.txtSelectedFile.Border.Class = "TextBoxBorder";
			this.txtSelectedFile.Location = new Point(143, 19);
			this.txtSelectedFile.Name = "txtSelectedFile";
			this.txtSelectedFile.Size = new Size(352, 20);
			this.txtSelectedFile.TabIndex = 3;
			this.txtSelectedFile.TextChanged += new EventHandler(this.txtSelectedFile_TextChanged);
			// 
			// cboExportExt
			// 
			this.cboExportExt.DisplayMember = "Text";
			this.cboExportExt.DrawMode = DrawMode.OwnerDrawFixed;
			this.cboExportExt.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cboExportExt.FormattingEnabled = true;
			this.cboExportExt.Items.AddRange(new object[]
			                                 {
			                                 	this.cboAAC,
			                                 	this.cboMP3,
			                                 	this.cboMP4,
			                                 	this.cboMPG,
			                                 	this.cboWMV
			                                 });
			this.cboExportExt.Location = new Point(434, 70);
			this.cboExportExt.Name = "cboExportExt";
			this.cboExportExt.Size = new Size(142, 21);
			this.cboExportExt.Sorted = true;
			this.cboExportExt.TabIndex = 0;
			// 
			// cboAAC
			// 
			this.cboAAC.Text = "AAC [iTune Format]";
			// 
			// cboMP3
			// 
			this.cboMP3.Text = "MP3 [iTune Format]";
			// 
			// cboMP4
			// 
			this.cboMP4.Text = "MP4";
			// 
			// cboMPG
			// 
			this.cboMPG.Text = "MPG";
			// 
			// cboWMV
			// 
			this.cboWMV.Text = "WMV";
			// 
			// btnBrowseSplice
			// 
			this.btnBrowseSplice.AccessibleRole = AccessibleRole.PushButton;
			this.btnBrowseSplice.ColorTable = eButtonColor.OrangeWithBackground;
			this.btnBrowseSplice.Location = new Point(512, 42);
			this.btnBrowseSplice.Name = "btnBrowseSplice";
			this.btnBrowseSplice.Size = new Size(64, 23);
			this.btnBrowseSplice.TabIndex = 8;
			this.btnBrowseSplice.Text = "Browse...";
			this.btnBrowseSplice.Click += new EventHandler(this.btnBrowseSplice_Click);
			// 
			// prgsplice
			// 
			this.prgsplice.Location = new Point(143, 103);
			this.prgsplice.Name = "prgsplice";
			this.prgsplice.Size = new Size(285, 23);
			this.prgsplice.TabIndex = 1;
			this.prgsplice.TextVisible = true;
			// 
			// txSpliceFileName
			// 
			this.txSpliceFileName.Border.Class = "TextBoxBorder";
			this.txSpliceFileName.Location = new Point(143, 71);
			this.txSpliceFileName.Name = "txSpliceFileName";
			this.txSpliceFileName.Size = new Size(193, 20);
			this.txSpliceFileName.TabIndex = 4;
			this.txSpliceFileName.TextChanged += new EventHandler(this.txSpliceFileName_TextChanged);
			// 
			// btnExportVideo2Drive
			// 
			this.btnExportVideo2Drive.AccessibleRole = AccessibleRole.PushButton;
			this.btnExportVideo2Drive.ColorTable = eButtonColor.OrangeWithBackground;
			this.btnExportVideo2Drive.Location = new Point(445, 103);
			this.btnExportVideo2Drive.Name = "btnExportVideo2Drive";
			this.btnExportVideo2Drive.Size = new Size(158, 23);
			this.btnExportVideo2Drive.TabIndex = 5;
			this.btnExportVideo2Drive.Text = "Export Video/Audio to Drive";
			this.btnExportVideo2Drive.Click += new EventHandler(this.btnExportVideo2Drive_Click);
			// 
			// pTracks
			// 
			this.pTracks.BackColor = Color.Transparent;
			this.pTracks.Controls.Add(this.pTracks2);
			this.pTracks.Controls.Add(this.pTrackTitle);
			this.pTracks.Dock = DockStyle.Fill;
			this.pTracks.Location = new Point(269, 1);
			this.pTracks.Name = "pTracks";
			this.pTracks.Size = new Size(614, 522);
			this.pTracks.TabIndex = 10;
			// 
			// pTracks2
			// 
			this.pTracks2.Controls.Add(this.contextMenuBar1);
			this.pTracks2.Controls.Add(this.lvwTracks);
			this.pTracks2.Dock = DockStyle.Fill;
			this.pTracks2.Location = new Point(0, 16);
			this.pTracks2.Name = "pTracks2";
			this.pTracks2.Size = new Size(614, 506);
			this.pTracks2.TabIndex = 10;
			// 
			// contextMenuBar1
			// 
			this.contextMenuBar1.DockSide = eDockSide.Document;
			this.contextMenuBar1.Items.AddRange(new BaseItem[]
			                                    {
			                                    	this.ContextMenuLibrary
			                                    });
			this.contextMenuBar1.Location = new Point(372, 285);
			this.contextMenuBar1.Name = "contextMenuBar1";
			this.contextMenuBar1.Size = new Size(91, 25);
			this.contextMenuBar1.Stretch = true;
			this.contextMenuBar1.Style = eDotNetBarStyle.Office2003;
			this.contextMenuBar1.TabIndex = 6;
			this.contextMenuBar1.TabStop = false;
			this.contextMenuBar1.Text = "contextMenuBar1";
			// 
			// ContextMenuLibrary
			// 
			this.ContextMenuLibrary.AutoExpandOnClick = true;
			this.ContextMenuLibrary.ImagePaddingHorizontal = 8;
			this.ContextMenuLibrary.Name = "ContextMenuLibrary";
			this.ContextMenuLibrary.SubItems.AddRange(new BaseItem[]
			                                          {
			                                          	this.btnExportVideo,
			                                          	this.btnPlay,
			                                          	this.btnRemoveFromLibrary,
			                                          	this.btnRemoveFromPlayList,
			                                          	this.btnRenameTrack,
			                                          	this.btnCut,
			                                          	this.btnCopyTrack,
			                                          	this.btnPaste
			                                          });
			this.ContextMenuLibrary.Text = "buttonItem1";
			this.ContextMenuLibrary.PopupShowing += new EventHandler(this.ContextMenuLibrary_PopupShowing);
			// 
			// btnExportVideo
			// 
			this.btnExportVideo.ImagePaddingHorizontal = 8;
			this.btnExportVideo.Name = "btnExportVideo";
			this.btnExportVideo.Text = "Export Video";
			this.btnExportVideo.Click += new EventHandler(this.btnExportVideo_Click);
			// 
			// btnPlay
			// 
			this.btnPlay.BeginGroup = true;
			this.btnPlay.Image = Properties.Resources.play;
			this.btnPlay.ImagePaddingHorizontal = 8;
			this.btnPlay.Name = "btnPlay";
			this.btnPlay.Text = "Play";
			this.btnPlay.Click += new EventHandler(this.btnPlay_Click);
			// 
			// btnRemoveFromLibrary
			// 
			this.btnRemoveFromLibrary.Image = Properties.Resources.delete;
			this.btnRemoveFromLibrary.ImagePaddingHorizontal = 8;
			this.btnRemoveFromLibrary.Name = "btnRemoveFromLibrary";
			this.btnRemoveFromLibrary.Text = "Remove From Library";
			this.btnRemoveFromLibrary.Click += new EventHandler(this.btnRemoveFromLibrary_Click);
			// 
			// btnRemoveFromPlayList
			// 
			this.btnRemoveFromPlayList.ImagePaddingHorizontal = 8;
			this.btnRemoveFromPlayList.Name = "btnRemoveFromPlayList";
			this.btnRemoveFromPlayList.Text = "Remove From PlayList";
			this.btnRemoveFromPlayList.Click += new EventHandler(this.btnRemoveFromPlayList_Click);
			// 
			// btnRenameTrack
			// 
			this.btnRenameTrack.Image = Properties.Resources.rename;
			this.btnRenameTrack.ImagePaddingHorizontal = 8;
			this.btnRenameTrack.Name = "btnRenameTrack";
			this.btnRenameTrack.Text = "Rename Track";
			this.btnRenameTrack.Click += new EventHandler(this.btnRenameTrack_Click);
			// 
			// btnCut
			// 
			this.btnCut.BeginGroup = true;
			this.btnCut.Image = Properties.Resources.cut2;
			this.btnCut.ImagePaddingHorizontal = 8;
			this.btnCut.Name = "btnCut";
			this.btnCut.Text = "Cut";
			this.btnCut.Click += new EventHandler(this.btnCut_Click);
			// 
			// btnCopyTrack
			// 
			this.btnCopyTrack.Image = Properties.Resources.copy;
			this.btnCopyTrack.ImagePaddingHorizontal = 8;
			this.btnCopyTrack.Name = "btnCopyTrack";
			this.btnCopyTrack.Text = "Copy Track";
			this.btnCopyTrack.Click += new EventHandler(this.btnCopyTrack_Click);
			// 
			// btnPaste
			// 
			this.btnPaste.Image = Properties.Resources.Paste;
			this.btnPaste.ImagePaddingHorizontal = 8;
			this.btnPaste.Name = "btnPaste";
			this.btnPaste.Text = "Paste";
			this.btnPaste.Click += new EventHandler(this.btnPaste_Click);
			// 
			// lvwTracks
			// 
			this.lvwTracks.Border.Class = "ListViewBorder";
			this.lvwTracks.Columns.AddRange(new ColumnHeader[]
			                                {
			                                	this.chTitle,
			                                	this.chAuthor,
			                                	this.chCategory,
			                                	this.chDuration,
			                                	this.chTN,
			                                	this.chBlank
			                                });
			this.contextMenuBar1.SetContextMenuEx(this.lvwTracks, this.ContextMenuLibrary);
			this.lvwTracks.Dock = DockStyle.Fill;
			this.lvwTracks.FullRowSelect = true;
			this.lvwTracks.Location = new Point(0, 0);
			this.lvwTracks.Name = "lvwTracks";
			this.lvwTracks.Size = new Size(614, 506);
			this.lvwTracks.SmallImageList = this.ilTracks;
			this.lvwTracks.TabIndex = 7;
			this.lvwTracks.UseCompatibleStateImageBehavior = false;
			this.lvwTracks.View = View.Details;
			this.lvwTracks.MouseDoubleClick += new MouseEventHandler(this.lvwTracks_MouseDoubleClick);
			this.lvwTracks.AfterLabelEdit += new LabelEditEventHandler(this.lvwTracks_AfterLabelEdit);
			// 
			// chTitle
			// 
			this.chTitle.Text = "Title";
			this.chTitle.Width = 230;
			// 
			// chAuthor
			// 
			this.chAuthor.Text = "Author";
			this.chAuthor.Width = 181;
			// 
			// chCategory
			// 
			this.chCategory.Text = "Category";
			this.chCategory.Width = 138;
			// 
			// chDuration
			// 
			this.chDuration.Text = "Duration";
			// 
			// chTN
			// 
			this.chTN.Width = 0;
			// 
			// chBlank
			// 
			this.chBlank.Width = 0;
			// 
			// ilTracks
			// 
			this.ilTracks.ImageStream = ((ImageListStreamer) (resources.GetObject("ilTracks.ImageStream")));
			this.ilTracks.TransparentColor = Color.Transparent;
			this.ilTracks.Images.SetKeyName(0, "movie.gif");
			// 
			// pTrackTitle
			// 
			this.pTrackTitle.Controls.Add(this.btnTrackCaption);
			this.pTrackTitle.Dock = DockStyle.Top;
			this.pTrackTitle.Location = new Point(0, 0);
			this.pTrackTitle.Name = "pTrackTitle";
			this.pTrackTitle.Size = new Size(614, 16);
			this.pTrackTitle.TabIndex = 9;
			// 
			// btnTrackCaption
			// 
			this.btnTrackCaption.AccessibleRole = AccessibleRole.PushButton;
			this.btnTrackCaption.ColorTable = eButtonColor.OrangeWithBackground;
			this.btnTrackCaption.Dock = DockStyle.Fill;
			this.btnTrackCaption.Location = new Point(0, 0);
			this.btnTrackCaption.Name = "btnTrackCaption";
			this.btnTrackCaption.Size = new Size(614, 16);
			this.btnTrackCaption.TabIndex = 8;
			this.btnTrackCaption.Text = "Tracks";
			// 
			// pPlayLists
			// 
			this.pPlayLists.CausesValidation = false;
			this.pPlayLists.Controls.Add(this.ucLibrary1);
			this.pPlayLists.Dock = DockStyle.Left;
			this.pPlayLists.Location = new Point(1, 1);
			this.pPlayLists.Name = "pPlayLists";
			this.pPlayLists.Size = new Size(268, 522);
			this.pPlayLists.TabIndex = 9;
			// 
			// tiLibrary
			// 
			this.tiLibrary.AttachedControl = this.tabControlPanel1;
			this.tiLibrary.Name = "tiLibrary";
			this.tiLibrary.Text = "Library";
			this.tiLibrary.Click += new EventHandler(this.tiLibrary_Click);
			// 
			// tabControlPanel2
			// 
			this.tabControlPanel2.Controls.Add(this.axWindowsMediaPlayer1);
			this.tabControlPanel2.Dock = DockStyle.Fill;
			this.tabControlPanel2.Location = new Point(0, 26);
			this.tabControlPanel2.Name = "tabControlPanel2";
			this.tabControlPanel2.Padding = new System.Windows.Forms.Padding(1);
			this.tabControlPanel2.Size = new Size(884, 524);
			this.tabControlPanel2.Style.BackColor1.Color = Color.FromArgb(142, 179, 231);
			this.tabControlPanel2.Style.BackColor2.Color = Color.FromArgb(223, 237, 254);
			this.tabControlPanel2.Style.Border = eBorderType.SingleLine;
			this.tabControlPanel2.Style.BorderColor.Color = Color.FromArgb(59, 97, 156);
			this.tabControlPanel2.Style.BorderSide = eBorderSide.Left | eBorderSide.Right | eBorderSide.Bottom;
			this.tabControlPanel2.Style.GradientAngle = 90;
			this.tabControlPanel2.TabIndex = 3;
			this.tabControlPanel2.TabItem = this.tiPlayer;
			// 
			// axWindowsMediaPlayer1
			// 
			this.axWindowsMediaPlayer1.Dock = DockStyle.Fill;
			this.axWindowsMediaPlayer1.Enabled = true;
			this.axWindowsMediaPlayer1.Location = new Point(1, 1);
			this.axWindowsMediaPlayer1.Name = "axWindowsMediaPlayer1";
			this.axWindowsMediaPlayer1.OcxState = ((AxHost.State) (resources.GetObject("axWindowsMediaPlayer1.OcxState")));
			this.axWindowsMediaPlayer1.Size = new Size(882, 522);
			this.axWindowsMediaPlayer1.TabIndex = 0;
			// 
			// tiPlayer
			// 
			this.tiPlayer.AttachedControl = this.tabControlPanel2;
			this.tiPlayer.Name = "tiPlayer";
			this.tiPlayer.Text = "Player";
			// 
			// ucResults1
			// 
			this.ucResults1.AutoScroll = true;
			this.ucResults1.BackColor = Color.White;
			this.ucResults1.BorderStyle = BorderStyle.FixedSingle;
			this.ucResults1.Category = null;
			this.ucResults1.Dock = DockStyle.Fill;
			this.ucResults1.Location = new Point(0, 25);
			this.ucResults1.Name = "ucResults1";
			this.ucResults1.Orderby = null;
			this.ucResults1.Size = new Size(602, 497);
			this.ucResults1.TabIndex = 1;
			this.ucResults1.Title = null;
			// 
			// ucLibrary1
			// 
			this.ucLibrary1.Dock = DockStyle.Fill;
			this.ucLibrary1.Location = new Point(0, 0);
			this.ucLibrary1.Name = "ucLibrary1";
			this.ucLibrary1.Size = new Size(268, 522);
			this.ucLibrary1.TabIndex = 0;
			// 
			// frmCentre
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(884, 596);
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.statusStrip);
			this.Controls.Add(this.menuStrip);
			this.Icon = ((Icon) (resources.GetObject("$this.Icon")));
			this.IsMdiContainer = true;
			this.MainMenuStrip = this.menuStrip;
			this.Name = "frmCentre";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "uTube Grab Manager!";
			this.Load += new EventHandler(this.frmCentre_Load);
			this.FormClosing += new FormClosingEventHandler(this.frmCentre_FormClosing);
			this.menuStrip.ResumeLayout(false);
			this.menuStrip.PerformLayout();
			this.statusStrip.ResumeLayout(false);
			this.statusStrip.PerformLayout();
			((ISupportInitialize) (this.tabControl1)).EndInit();
			this.tabControl1.ResumeLayout(false);
			this.tcp.ResumeLayout(false);
			this.tcp.PerformLayout();
			this.pResults.ResumeLayout(false);
			this.pResults.PerformLayout();
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.pSearchPanel.ResumeLayout(false);
			this.pSearchBoxLabel.ResumeLayout(false);
			this.tabControlPanel1.ResumeLayout(false);
			this.pExport.ResumeLayout(false);
			this.pTracks.ResumeLayout(false);
			this.pTracks2.ResumeLayout(false);
			((ISupportInitialize) (this.contextMenuBar1)).EndInit();
			this.pTrackTitle.ResumeLayout(false);
			this.pPlayLists.ResumeLayout(false);
			this.tabControlPanel2.ResumeLayout(false);
			((ISupportInitialize) (this.axWindowsMediaPlayer1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		#region Methods

		/// <summary>
		/// Reached through Invoke from the converter Exited handlers: it re-enables export and
		/// stops the marquee once the process has ended.
		/// </summary>
		private void ResetExport()
		{
			btnExportVideo2Drive.Enabled = true;
			prgsplice.ProgressType = eProgressItemType.Standard;
		}

		/// <summary>
		/// Jumps from a search result to its library row. FirstClick loads the library view, then
		/// the first row whose TrackInfo location equals the given path is selected. With no match
		/// nothing is selected, but the Library tab is still shown.
		/// </summary>
		private void ucResults1_ViewFile(string _movieName)
		{
			ucLibrary1.FirstClick();
			for (int a = 0; a < lvwTracks.Items.Count; a++)
			{
				TrackInfo info = (TrackInfo) lvwTracks.Items[a].Tag;
				if (info._location == _movieName)
				{
					lvwTracks.Items[a].Selected = true;
					break;
				}
			}
			tabControl1.SelectedTab = tiLibrary;
			lvwTracks.Select();
		}

		/// <summary>
		/// Used when the tree has no usable selection. Play and Export Video are left enabled.
		/// </summary>
		private void DisableTrackMenu()
		{
			btnCut.Enabled = false;
			btnCopyTrack.Enabled = false;
			btnRenameTrack.Enabled = false;
			btnRemoveFromPlayList.Enabled = false;
			btnRemoveFromLibrary.Enabled = false;
			btnPaste.Enabled = false;
		}

		/// <summary>
		/// Paste is offered only while cut or copied rows are held.
		/// </summary>
		private void EnablePasteButton()
		{
			if (_arrPasteItems.Count > 0)
				btnPaste.Enabled = true;
			else
				btnPaste.Enabled = false;
		}

		private void ucLibrary1_RetainStateEvent()
		{
		}

		/// <summary>
		/// The tree's paste action reuses the context-menu paste, which writes into the playlist
		/// selected in the tree.
		/// </summary>
		private void ucLibrary1_PasteClickEvent(TreeNode node)
		{
			btnPaste_Click(null, null);
		}

		/// <summary>
		/// Fills lvwTracks from the clicked node. "All Video" loads every track, and a child of
		/// Category, Author or Title loads that filter. A child of My PlayLists loads that
		/// playlist. Any other node clears the list and hides the tree paste button. Errors go to a
		/// message box and layout always resumes.
		/// </summary>
		private void ucLibrary1_NodeClickEvent(TreeNode node)
		{
			try
			{
				lvwTracks.SuspendLayout();
				if (node.Text == "All Video")
				{
					Library.LoadAllVideos(lvwTracks);
					ucLibrary1.TogglePasteButton(false);
					General.ToggleLibraryItems(lvwTracks);
				}
				else
				{
					if (node.Parent != null)
					{
						if (node.Parent.Text == "Category")
							Library.LoadCategory(node, lvwTracks);
						else if (node.Parent.Text == "Author")
							Library.LoadAuthor(node, lvwTracks);
						else if (node.Parent.Text == "Title")
							Library.LoadTitle(node, lvwTracks);
						else if (node.Parent.Text == "My PlayLists")
						{
							PlayList.LoadPlayList(node, lvwTracks);
							// Tree paste is offered only for a playlist, and only while rows are
							// held.
							if (_arrPasteItems.Count > 0)
								ucLibrary1.TogglePasteButton(true);
						}
						else
						{
							lvwTracks.Items.Clear();
							ucLibrary1.TogglePasteButton(false);
						}
						General.ToggleLibraryItems(lvwTracks);
					}
					else
					{
						lvwTracks.Items.Clear();
						ucLibrary1.TogglePasteButton(false);
					}
				}
			}
			catch (Exception exc)
			{
				MessageBox.Show(exc.ToString());
			}
			lvwTracks.ResumeLayout();
		}

		/// <summary>
		/// These four handlers let ucResults decide when paging backward or forward is possible.
		/// </summary>
		private void EnableBackButton()
		{
			btnPrevious.Enabled = true;
		}

		private void DisableBackButton()
		{
			btnPrevious.Enabled = false;
		}

		private void ucResults1_DisableFrontButton()
		{
			btnNext.Enabled = false;
		}

		private void ucResults1_EnableFrontButton()
		{
			btnNext.Enabled = true;
		}

		private void ucResults1_Info(string _message)
		{
			lblInfo.Text = _message;
		}

		/// <summary>
		/// The progress bar caption is the only status the converter handlers report.
		/// </summary>
		private void UpdateProgressBarText(string _val)
		{
			prgsplice.Text = _val;
		}

		/// <summary>
		/// Application.Exit raises FormClosing, so the exit confirmation still applies.
		/// </summary>
		private void ExitToolsStripMenuItem_Click(object sender, EventArgs e)
		{
			Application.Exit();
		}

		/// <summary>
		/// Runs a new search synchronously under a wait cursor. With nothing checked, checking
		/// "All" checks every category through ItemChecked before the category string is built.
		/// </summary>
		private void btnSearchuTube_Click(object sender, EventArgs e)
		{
			Cursor = Cursors.WaitCursor;
			if (lvwCategories.CheckedItems.Count == 0)
			{
				lvwCategories.Items[0].Checked = true;
			}
			btnPrevious.Enabled = false;
			lblInfo.Text = "Searching...";
			// A new search resets the shared start index to 1, and Back is disabled to match.
			uTube.StartIndex = 1;

			ucResults1.Orderby = cboOrderBy.Text;
			ucResults1.Title = txtSearch.Text;

			StringBuilder sb = new StringBuilder();
			string _catString = "";
			// Starts at index 1 so the "All" entry never goes into the category string. Every
			// later item that is checked is appended.
			for (int a = 1; a < lvwCategories.Items.Count; a++)
			{
				if (lvwCategories.Items[a].Checked)
					sb.Append(lvwCategories.Items[a].Text + "%2C");
			}

			// Drops the trailing "%2C". Example: Comedy and Music checked gives
			// "Comedy%2CMusic%2C", which becomes "Comedy%2CMusic".
			_catString = sb.ToString().Substring(0, sb.ToString().Length - 3);

			ucResults1.Category = _catString;
			ucResults1.Search(true);

			Cursor = Cursors.Default;

			// The text is stored after the search and the suggestions are rebuilt, so it is
			// suggested next time.
			AutoComplete.Add(txtSearch.Text);
			ReloadAutoComplete();
		}

		/// <summary>
		/// Replaces the suggestions with every stored title. When the store returns null, the
		/// current suggestions are kept.
		/// </summary>
		private void ReloadAutoComplete()
		{
			AutoCompleteStringCollection col = new AutoCompleteStringCollection();
			List<AutoCompleteInfo> _titles = AutoComplete.GetTitles();
			if (_titles == null)
				return;

			foreach (AutoCompleteInfo _info in _titles)
			{
				col.Add(_info._title);
			}
			txtSearch.AutoCompleteCustomSource = col;
		}

		/// <summary>
		/// Keeps "All" (index 0) in step with the other items. Checking or unchecking it sets every
		/// category the same way. A change to any other item checks "All" only when all 15
		/// categories are checked. Example: with everything checked, unchecking Music unchecks All
		/// and leaves 14 checked.
		/// </summary>
		private void lvwCategories_ItemChecked(object sender, ItemCheckedEventArgs e)
		{
			if (_ignore)
				return;
			// Set before the loops, because every Checked assignment raises ItemChecked again.
			_ignore = true;
			if (e.Item.Index == 0)
			{
				if (lvwCategories.Items[0].Checked)
				{
					for (int a = 1; a < lvwCategories.Items.Count; a++)
					{
						lvwCategories.Items[a].Checked = true;
					}
				}
				else
				{
					for (int a = 1; a < lvwCategories.Items.Count; a++)
					{
						lvwCategories.Items[a].Checked = false;
					}
				}
			}
			else
			{
				bool _ok = true;
				for (int a = 1; a < lvwCategories.Items.Count; a++)
				{
					if (!lvwCategories.Items[a].Checked)
					{
						_ok = false;
						break;
					}
				}
				if (_ok)
				{
					lvwCategories.Items[0].Checked = true;
				}
				else
				{
					lvwCategories.Items[0].Checked = false;
				}
			}
			_ignore = false;
		}

		/// <summary>
		/// KeyData equals Return only when no modifier key is held, so Shift+Enter does not search.
		/// </summary>
		private void txtSearch_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyData == Keys.Return)
			{
				btnSearchuTube_Click(btnSearchuTube, null);
			}
		}

		private void frmCentre_Load(object sender, EventArgs e)
		{
			txtSearch.SelectAll();
			txtSearch.Focus();
		}

		/// <summary>
		/// Paging runs synchronously, so the wait cursor covers the whole request.
		/// </summary>
		private void btnNext_Click(object sender, EventArgs e)
		{
			Cursor = Cursors.WaitCursor;
			ucResults1.SearchForward();
			Cursor = Cursors.Default;
		}

		private void btnPrevious_Click(object sender, EventArgs e)
		{
			Cursor = Cursors.WaitCursor;
			ucResults1.SearchBackWard();
			Cursor = Cursors.Default;
		}

		/// <summary>
		/// Each of the three export boxes re-runs the same check, so the button is enabled only
		/// while track, folder and file name are all filled.
		/// </summary>
		private void txtSplicePath_TextChanged(object sender, EventArgs e)
		{
			if (IsExportedValidated())
				btnExportVideo2Drive.Enabled = true;
			else
				btnExportVideo2Drive.Enabled = false;
		}

		private void txtSelectedFile_TextChanged(object sender, EventArgs e)
		{
			if (IsExportedValidated())
				btnExportVideo2Drive.Enabled = true;
			else
				btnExportVideo2Drive.Enabled = false;
		}

		private void selectAllToolStripMenuItem_Click(object sender, EventArgs e)
		{
			SelectAll();
		}

		/// <summary>
		/// Acts on the track list whatever control has focus, then focuses it so the selection
		/// shows.
		/// </summary>
		private void SelectAll()
		{
			lvwTracks.SelectedItems.Clear();
			for (int a = 0; a < lvwTracks.Items.Count; a++)
			{
				lvwTracks.Items[a].Selected = true;
			}
			lvwTracks.Focus();
		}

		private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
		{
			AboutBox1 dlg = new AboutBox1();
			dlg.ShowDialog();
		}

		private void btnExportVideo_Click(object sender, EventArgs e)
		{
			// Only the first selected track is used. The cleaned title fills the box, while Tag
			// keeps the source file path that the export reads. The menu offers this with no
			// track selected too, and then there is nothing to fill.
			if (lvwTracks.SelectedItems.Count == 0)
				return;
			txtSelectedFile.Text = General.RemoveIllegalCharacters(lvwTracks.SelectedItems[0].Text);
			txtSelectedFile.Tag = ((TrackInfo) lvwTracks.SelectedItems[0].Tag)._location;
		}

		/// <summary>
		/// Checks only that the three boxes are non-empty. Whether the folder exists or the name is
		/// valid is not checked here.
		/// </summary>
		private bool IsExportedValidated()
		{
			if (txtSelectedFile.Text == "")
				return false;
			if (txtSplicePath.Text == "")
				return false;
			if (txSpliceFileName.Text == "")
				return false;
			return true;
		}

		/// <summary>
		/// Extraction runs on the UI thread within this call, so the marquee set at the start and
		/// the reset at the end bracket the whole run. The path read is the input with ".mpg"
		/// replaced by ".flv". _dir is the output path without an extension.
		/// </summary>
		private void ConvertToMP3(string _titleIn, string _dir)
		{
			try
			{
				prgsplice.ProgressType = eProgressItemType.Marquee;
				FLVFile _flv = new FLVFile(_titleIn.Replace(".mpg", ".flv"));
				_flv.ExtractStreams(true, false, true, _dir);
			}
			catch (Exception _exc)
			{
				MessageBox.Show(_exc.ToString());
			}

			btnExportVideo2Drive.Enabled = true;
			prgsplice.ProgressType = eProgressItemType.Standard;
		}

		/// <summary>
		/// Same as ConvertToMP3, except the second ExtractStreams argument is true.
		/// </summary>
		private void ConvertToAVI(string _titleIn, string _dir)
		{
			try
			{
				prgsplice.ProgressType = eProgressItemType.Marquee;

				FLVFile _flv = new FLVFile(_titleIn.Replace(".mpg", ".flv"));
				_flv.ExtractStreams(true, true, true, _dir);
			}
			catch (Exception _exc)
			{
				MessageBox.Show(_exc.ToString());
			}

			btnExportVideo2Drive.Enabled = true;
			prgsplice.ProgressType = eProgressItemType.Standard;
		}

		/// <summary>
		/// Removes double quotes so a path cannot close the quotes the converter arguments wrap it
		/// in. Null stays null.
		/// </summary>
		private static string StripQuotes(string _value)
		{
			return _value == null ? null : _value.Replace("\"", "");
		}

		/// <summary>
		/// Starts the converter from the startup folder, hidden, with arguments of the form  -i
		/// "in" "out", and returns at once. Completion is reported only through Exited, which is
		/// why EnableRaisingEvents is set.
		/// </summary>
		private void ConvertToWMV(string _titleIn, string _titleOut)
		{
			Process proc = new Process();
			proc.StartInfo.Arguments = " -i \"" + StripQuotes(_titleIn) + "\" \"" + StripQuotes(_titleOut) + "\"";
			proc.StartInfo.CreateNoWindow = true;
			proc.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
			proc.StartInfo.FileName = Application.StartupPath + "\\convertor.exe";
			proc.EnableRaisingEvents = true;
			proc.Exited += ffmpeg_ExitedWMV;
			// Exited is then raised on the UI thread, where its handler reads the text boxes.
			proc.SynchronizingObject = this;
			proc.Start();
		}

		private void ffmpeg_ExitedWMV(object sender, EventArgs e)
		{
			// Success is judged by whether the expected output file exists, not by the exit code.
			// The path is rebuilt from the current text boxes, so editing them during a conversion
			// changes which file is checked.
			if (!File.Exists(txtSplicePath.Text + "\\" + txSpliceFileName.Text + ".wmv"))
			{
				Invoke(_delegateUpdateProgressBarText, "Conversion failed");
			}
			else
			{
				Invoke(_delegateUpdateProgressBarText, "Conversion Completed");
			}
			// The SynchronizingObject set above raises Exited on the UI thread, so Invoke runs
			// the label update and the button reset there directly.
			Invoke(_resetExport);
		}

		/// <summary>
		/// Same launch as ConvertToWMV. Only the Exited handler, and so the extension it checks
		/// for, differs.
		/// </summary>
		private void ConvertToMP4(string _titleIn, string _titleOut)
		{
			Process proc = new Process();
			proc.StartInfo.Arguments = " -i \"" + StripQuotes(_titleIn) + "\" \"" + StripQuotes(_titleOut) + "\"";
			proc.StartInfo.CreateNoWindow = true;
			proc.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
			proc.StartInfo.FileName = Application.StartupPath + "\\convertor.exe";
			proc.EnableRaisingEvents = true;
			proc.Exited += ffmpeg_ExitedMP4;
			proc.SynchronizingObject = this;
			proc.Start();
		}

		/// <summary>
		/// Checks for the .mp4 output, as ffmpeg_ExitedWMV does for .wmv.
		/// </summary>
		private void ffmpeg_ExitedMP4(object sender, EventArgs e)
		{
			if (!File.Exists(txtSplicePath.Text + "\\" + txSpliceFileName.Text + ".mp4"))
			{
				Invoke(_delegateUpdateProgressBarText, "Conversion failed");
			}
			else
			{
				Invoke(_delegateUpdateProgressBarText, "Conversion Completed");
			}
			Invoke(_resetExport);
		}

		/// <summary>
		/// Same launch as ConvertToWMV; ffmpeg_ExitedMPA checks for a .mpa output.
		/// </summary>
		private void ConvertToMPA(string _titleIn, string _titleOut)
		{
			Process proc = new Process();
			proc.StartInfo.Arguments = " -i \"" + StripQuotes(_titleIn) + "\" \"" + StripQuotes(_titleOut) + "\"";
			proc.StartInfo.CreateNoWindow = true;
			proc.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
			proc.StartInfo.FileName = Application.StartupPath + "\\convertor.exe";
			proc.EnableRaisingEvents = true;
			proc.Exited += ffmpeg_ExitedMPA;
			proc.SynchronizingObject = this;
			proc.Start();
		}

		private void ffmpeg_ExitedMPA(object sender, EventArgs e)
		{
			if (!File.Exists(txtSplicePath.Text + "\\" + txSpliceFileName.Text + ".mpa"))
			{
				Invoke(_delegateUpdateProgressBarText, "Conversion failed");
			}
			else
			{
				Invoke(_delegateUpdateProgressBarText, "Conversion Completed");
			}
			Invoke(_resetExport);
		}

		/// <summary>
		/// Same launch as ConvertToWMV; ffmpeg_ExitedAAC checks for a .aac output.
		/// </summary>
		private void ConvertToAAC(string _titleIn, string _titleOut)
		{
			Process proc = new Process();
			proc.StartInfo.Arguments = " -i \""+ StripQuotes(_titleIn) + "\" \"" + StripQuotes(_titleOut) + "\"";
			proc.StartInfo.CreateNoWindow = true;
			proc.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
			proc.StartInfo.FileName = Application.StartupPath + "\\convertor.exe";
			proc.EnableRaisingEvents = true;
			proc.Exited += ffmpeg_ExitedAAC;
			proc.SynchronizingObject = this;
			proc.Start();
		}

		private void ffmpeg_ExitedAAC(object sender, EventArgs e)
		{
			if (!File.Exists(txtSplicePath.Text + "\\" + txSpliceFileName.Text + ".aac"))
			{
				Invoke(_delegateUpdateProgressBarText, "Conversion failed");
			}
			else
			{
				Invoke(_delegateUpdateProgressBarText, "Conversion Completed");
			}
			Invoke(_resetExport);
		}

		/// <summary>
		/// Checks the license again on each export and disables the tabs if it fails. The format is
		/// chosen by the first three letters of the combo text, e.g. "MP3 [iTune Format]" gives
		/// "MP3". Any earlier output with the same name is deleted first. The button is disabled
		/// before work starts. MP3 and AVI re-enable it when extraction returns, the converter
		/// formats re-enable it through ResetExport when the process exits, and the catch
		/// re-enables it on an exception.
		/// </summary>
		private void btnExportVideo2Drive_Click(object sender, EventArgs e)
		{
			if (!General.ValidateLicense())
			{
				tabControl1.Enabled = false;
				return;
			}
			tabControl1.Enabled = true;
			btnExportVideo2Drive.Enabled = false;

			try
			{
				prgsplice.Text = "";

				if (IsExportedValidated())
				{
					prgsplice.ProgressType = eProgressItemType.Marquee;
					if (cboExportExt.Text.Substring(0, 3) == "MPG")
					{
						// Adding the backslash raises txtSplicePath_TextChanged, which re-enables
						// the export button because all three boxes are filled.
						if (!txtSplicePath.Text.EndsWith(@"\"))
							txtSplicePath.Text = txtSplicePath.Text + "\\";
						if (File.Exists(txtSplicePath.Text + "\\" + txSpliceFileName.Text + ".mpg"))
						{
							File.Delete(txtSplicePath.Text + "\\" + txSpliceFileName.Text + ".mpg");
						}
						// Tag holds the library file path set by btnExportVideo_Click. The source
						// file is copied and left in place.
						File.Copy(txtSelectedFile.Tag.ToString(), txtSplicePath.Text + "\\" + txSpliceFileName.Text + ".mpg");
					}
					else if (cboExportExt.Text.Substring(0, 3) == "WMV")
					{
						if (File.Exists(txtSplicePath.Text + "\\" + txSpliceFileName.Text + ".wmv"))
						{
							File.Delete(txtSplicePath.Text + "\\" + txSpliceFileName.Text + ".wmv");
						}
						ConvertToWMV(txtSelectedFile.Tag.ToString(),
						             txtSplicePath.Text + "\\" + txSpliceFileName.Text + ".wmv");
					}
					else if (cboExportExt.Text.Substring(0, 3) == "MP3")
					{
						if (File.Exists(txtSplicePath.Text + "\\" + txSpliceFileName.Text + ".mp3"))
						{
							File.Delete(txtSplicePath.Text + "\\" + txSpliceFileName.Text + ".mp3");
						}
						// MP3 and AVI pass the output path without an extension, unlike the
						// converter formats.
						ConvertToMP3(txtSelectedFile.Tag.ToString(), txtSplicePath.Text + "\\" + txSpliceFileName.Text);
					}
					else if (cboExportExt.Text.Substring(0, 3) == "MPA")
					{
						if (File.Exists(txtSplicePath.Text + "\\" + txSpliceFileName.Text + ".mpa"))
						{
							File.Delete(txtSplicePath.Text + "\\" + txSpliceFileName.Text + ".mpa");
						}
						ConvertToMPA(txtSelectedFile.Tag.ToString(), txtSplicePath.Text + "\\" + txSpliceFileName.Text + ".mpa");
					}
					else if (cboExportExt.Text.Substring(0, 3) == "MP4")
					{
						if (File.Exists(txtSplicePath.Text + "\\" + txSpliceFileName.Text + ".mp4"))
						{
							File.Delete(txtSplicePath.Text + "\\" + txSpliceFileName.Text + ".mp4");
						}
						ConvertToMP4(txtSelectedFile.Tag.ToString(), txtSplicePath.Text + "\\" + txSpliceFileName.Text + ".mp4");
					}
					else if (cboExportExt.Text.Substring(0, 3) == "AAC")
					{
						if (File.Exists(txtSplicePath.Text + "\\" + txSpliceFileName.Text + ".aac"))
						{
							File.Delete(txtSplicePath.Text + "\\" + txSpliceFileName.Text + ".aac");
						}
						ConvertToAAC(txtSelectedFile.Tag.ToString(), txtSplicePath.Text + "\\" + txSpliceFileName.Text + ".aac");
					}
					else if (cboExportExt.Text.Substring(0, 3) == "AVI")
					{
						if (File.Exists(txtSplicePath.Text + "\\" + txSpliceFileName.Text + ".avi"))
						{
							File.Delete(txtSplicePath.Text + "\\" + txSpliceFileName.Text + ".avi");
						}
						ConvertToAVI(txtSelectedFile.Tag.ToString(),
						             txtSplicePath.Text + "\\" + txSpliceFileName.Text);
					}
				}
			}
			catch (Exception _exc)
			{
				General.ErrorHandler(_exc);
				btnExportVideo2Drive.Enabled = true;
				prgsplice.ProgressType = eProgressItemType.Standard;
			}
		}

		private void lvwTracks_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			PlayVideo();
		}

		/// <summary>
		/// Switches to the Player tab even when nothing is selected. With a selection, it plays the
		/// first selected row's file.
		/// </summary>
		private void PlayVideo()
		{
			tabControl1.SelectedTab = tiPlayer;

			if (lvwTracks.SelectedItems.Count > 0)
			{
				TrackInfo _info = (TrackInfo) lvwTracks.SelectedItems[0].Tag;
				axWindowsMediaPlayer1.URL = _info._location;
				axWindowsMediaPlayer1.Ctlcontrols.play();
			}
		}

		private void btnPlay_Click(object sender, EventArgs e)
		{
			PlayVideo();
		}

		/// <summary>
		/// Only an OK result changes the folder box, which then re-runs the export check through
		/// TextChanged.
		/// </summary>
		private void btnBrowseSplice_Click(object sender, EventArgs e)
		{
			try
			{
				FolderBrowserDialog cfd = new FolderBrowserDialog();
				if (cfd.ShowDialog() == DialogResult.OK)
				{
					txtSplicePath.Text = cfd.SelectedPath;
				}
			}
			catch (Exception _exc)
			{
				MessageBox.Show(_exc.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// The Edit menu items reuse the context-menu handlers, so they act on lvwTracks and on the
		/// playlist selected in the tree.
		/// </summary>
		private void pasteToolStripMenuItem_Click(object sender, EventArgs e)
		{
			btnPaste_Click(null, null);
		}

		private void copyToolStripMenuItem_Click(object sender, EventArgs e)
		{
			btnCopyTrack_Click(null, null);
		}

		private void cutToolStripMenuItem_Click(object sender, EventArgs e)
		{
			btnCut_Click(null, null);
		}

		private void lvwTracks_AfterLabelEdit(object sender, LabelEditEventArgs e)
		{
			// The item text still holds the old name here, because AfterLabelEdit fires before the
			// new label is applied. The playlist is the one selected in the library tree. e.Label
			// is null when the name is left as it was or the edit is cancelled.
			if (e.Label != null)
				PlayListTracks.RenameTrack(lvwTracks.SelectedItems[0].Text, e.Label, ucLibrary1.tvLibrary.SelectedNode.Text);
			lvwTracks.LabelEdit = false;
		}

		/// <summary>
		/// Decides which track actions the menu offers from the tree and row selections. In a
		/// playlist, Remove From Library is off, and cut, copy and rename need a selection. Remove
		/// From PlayList needs exactly one row, and paste needs held rows. Under Category, Author
		/// or Title, those actions follow the selection, while Remove From Library and Paste keep
		/// their last state. "All Video" allows only copy and library removal; other top-level
		/// nodes, or no node, turn the actions off.
		/// </summary>
		private void ContextMenuLibrary_PopupShowing(object sender, EventArgs e)
		{
			try
			{
				if (ucLibrary1.tvLibrary.SelectedNode != null)
				{
					if (ucLibrary1.tvLibrary.SelectedNode.Parent != null)
					{
						if (ucLibrary1.tvLibrary.SelectedNode.Parent.Text == "My PlayLists")
						{
							btnRemoveFromLibrary.Enabled = false;

							if (lvwTracks.SelectedItems.Count > 0)
							{
								btnCut.Enabled = true;
								btnCopyTrack.Enabled = true;
								btnRenameTrack.Enabled = true;
								if (lvwTracks.SelectedItems.Count > 1)
									btnRemoveFromPlayList.Enabled = false;
								else
									btnRemoveFromPlayList.Enabled = true;
							}
							else
							{
								btnCut.Enabled = false;
								btnCopyTrack.Enabled = false;
								btnRenameTrack.Enabled = false;
								btnRemoveFromPlayList.Enabled = false;
							}
							EnablePasteButton();
						}
						else
						{
							if (lvwTracks.SelectedItems.Count > 0)
							{
								btnCut.Enabled = true;
								btnCopyTrack.Enabled = true;
								btnRenameTrack.Enabled = true;
								btnRemoveFromPlayList.Enabled = true;
							}
							else
							{
								btnCut.Enabled = false;
								btnCopyTrack.Enabled = false;
								btnRenameTrack.Enabled = false;
								btnRemoveFromPlayList.Enabled = false;
							}
						}
					}
					else
					{
						if (ucLibrary1.tvLibrary.SelectedNode.Text == "All Video")
						{
							btnRemoveFromLibrary.Enabled = true;
							btnCut.Enabled = false;
							btnCopyTrack.Enabled = true;
							btnRenameTrack.Enabled = false;
							btnRemoveFromPlayList.Enabled = false;
							btnPaste.Enabled = false;
						}
						else
							DisableTrackMenu();
					}
				}
				else
					DisableTrackMenu();

				// The hidden sixth column drives the Play caption: an empty value becomes "PLAY",
				// and "Play" changes the menu text to "Stop Play". With no row selected,
				// SelectedItems[0] throws and the empty catch ends the handler once the actions
				// above are set.
				if (lvwTracks.SelectedItems[0].SubItems[5].Text == "")
				{
					lvwTracks.SelectedItems[0].SubItems[5].Text = "PLAY";
				}
				else if (lvwTracks.SelectedItems[0].SubItems[5].Text == "Play")
				{
					btnPlay.Text = "Stop Play";
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Label editing is switched on only for this edit; lvwTracks_AfterLabelEdit switches it
		/// off. It always edits the first selected row.
		/// </summary>
		private void btnRenameTrack_Click(object sender, EventArgs e)
		{
			lvwTracks.LabelEdit = true;
			lvwTracks.SelectedItems[0].BeginEdit();
		}

		/// <summary>
		/// Each pass works on the row currently first in the selection. It deletes the track record
		/// and its thumbnail, ignoring thumbnail errors, then removes the row. Next it removes the
		/// title from every playlist and deletes the media file. An error goes to
		/// General.ErrorHandler and stops the remaining rows.
		/// </summary>
		private void btnRemoveFromLibrary_Click(object sender, EventArgs e)
		{
			try
			{
				foreach (ListViewItem item in lvwTracks.SelectedItems)
				{
					TrackInfo _info = (TrackInfo) lvwTracks.SelectedItems[0].Tag;
					WorkingClasses.Tracks.Delete(_info);
					try
					{
						File.Delete(_info._thumbnail);
					}
					catch
					{
					}
					lvwTracks.Items.Remove(lvwTracks.SelectedItems[0]);

					// Delete from Playlists
					List<PlayListInfo> _playLists = PlayList.GetPlayLists();
					if (_playLists != null)
					{
						foreach (PlayListInfo _playList in _playLists)
						{
							// Delete works on the loaded playlist, so each one is loaded first.
							PlayListTracks.InitPlayListTracks(_playList._title);
							PlayListTracks.Delete(_info._title, _playList._title);
						}
					}

					File.Delete(_info._location);
				}
			}
			catch (Exception _exc)
			{
				General.ErrorHandler(_exc);
			}
		}

		/// <summary>
		/// Rows are held for paste before any removal, then each is deleted from the playlist
		/// selected in the tree and from the view. Errors are ignored.
		/// </summary>
		private void btnCut_Click(object sender, EventArgs e)
		{
			try
			{
				_arrPasteItems.Clear();
				foreach (ListViewItem _item in lvwTracks.SelectedItems)
					_arrPasteItems.Add(_item);
				lvwTracks.SuspendLayout();
				foreach (ListViewItem _item in lvwTracks.SelectedItems)
				{
					PlayListTracks.Delete(_item.Text, ucLibrary1.tvLibrary.SelectedNode.Text);
					lvwTracks.Items.Remove(_item);
				}
				lvwTracks.ResumeLayout();
			}
			catch
			{
			}
		}

		/// <summary>
		/// Replaces the held rows with the current selection; nothing is removed.
		/// </summary>
		private void btnCopyTrack_Click(object sender, EventArgs e)
		{
			try
			{
				_arrPasteItems.Clear();
				foreach (ListViewItem _item in lvwTracks.SelectedItems)
					_arrPasteItems.Add(_item);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Each held row is added to the view and to the loaded playlist, and the playlist selected
		/// in the tree is saved after each add. Errors are ignored.
		/// </summary>
		private void btnPaste_Click(object sender, EventArgs e)
		{
			try
			{
				foreach (ListViewItem _item in _arrPasteItems)
				{
					TrackInfo _info = (TrackInfo) _item.Tag;
					// A new row, as LoadPlayList adds, because a copied item can still be listed
					// in this view.
					General.AddTrack(_info._title, _info._author, _info._mediacategory, _info._seconds, "", "", lvwTracks, _info);
					PlayListTracks.AddTrack(_info);
					PlayListTracks.SaveObject(ucLibrary1.tvLibrary.SelectedNode.Text);
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Appends a Node element with one attribute named after the node text, with spaces and
		/// question marks removed, whose value is "True" or "False". Example: an expanded "My
		/// PlayLists" gives MyPlayLists="True".
		/// </summary>
		private void CreateAttribute(string _nodeName, bool _nodeState)
		{
			try
			{
				XmlNode _node = _doc.CreateElement("Node");
				XmlAttribute _attr = _doc.CreateAttribute(_nodeName.Replace(" ", "").Replace("?", ""));
				_attr.Value = _nodeState.ToString();
				_node.Attributes.Append(_attr);

				_root.AppendChild(_node);
			}
			catch (Exception _exc)
			{
				MessageBox.Show(_exc.ToString());
			}
		}

		/// <summary>
		/// Records the tree's expanded states in a fixed order: the first root, its first three
		/// children and their children, then the second root and its children. It then saves the
		/// document. It expects at least two roots and at least three children under the first.
		/// </summary>
		private void ExamineNodes()
		{
			XmlDeclaration declaration = _doc.CreateXmlDeclaration("1.0", null, null);
			_root = _doc.CreateElement("Root");
			_doc.AppendChild(declaration);
			_doc.AppendChild(_root);

			TreeNode _tempnode = null;
			_tempnode = ucLibrary1.tvLibrary.Nodes[0];
			CreateAttribute(_tempnode.Text, _tempnode.IsExpanded);

			_tempnode = ucLibrary1.tvLibrary.Nodes[0].Nodes[0]; // Categories
			CreateAttribute(_tempnode.Text, _tempnode.IsExpanded);
			foreach (TreeNode tn in _tempnode.Nodes)
				CreateAttribute(tn.Text, tn.IsExpanded);

			_tempnode = ucLibrary1.tvLibrary.Nodes[0].Nodes[1]; // Authors
			CreateAttribute(_tempnode.Text, _tempnode.IsExpanded);
			foreach (TreeNode tn in _tempnode.Nodes)
				CreateAttribute(tn.Text, tn.IsExpanded);

			_tempnode = ucLibrary1.tvLibrary.Nodes[0].Nodes[2]; // Titles
			CreateAttribute(_tempnode.Text, _tempnode.IsExpanded);
			foreach (TreeNode tn in _tempnode.Nodes)
				CreateAttribute(tn.Text, tn.IsExpanded);

			_tempnode = ucLibrary1.tvLibrary.Nodes[1]; // Playlists
			CreateAttribute(_tempnode.Text, _tempnode.IsExpanded);
			foreach (TreeNode tn in _tempnode.Nodes)
				CreateAttribute(tn.Text, tn.IsExpanded);

			_doc.Save(@"c:\test.xml");
		}

		/// <summary>
		/// No cancels the close. Yes ends the process at once with Kill, so nothing runs after this
		/// handler, including later closing handlers and disposal.
		/// </summary>
		private void frmCentre_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (MessageBox.Show("Are you sure want to exit?", "Question", MessageBoxButtons.YesNo, MessageBoxIcon.Question) ==
			    DialogResult.No)
				e.Cancel = true;
			else
			{
				Process _process = Process.GetCurrentProcess();
				_process.Kill();
			}
		}


		/// <summary>
		/// Loads the library view on the first visit, when the tree has no selection yet.
		/// </summary>
		private void tiLibrary_Click(object sender, EventArgs e)
		{
			if (ucLibrary1.tvLibrary.SelectedNode == null)
				ucLibrary1.FirstClick();
		}

		private void txSpliceFileName_TextChanged(object sender, EventArgs e)
		{
			if (IsExportedValidated())
				btnExportVideo2Drive.Enabled = true;
			else
				btnExportVideo2Drive.Enabled = false;
		}

		/// <summary>
		/// After a key is accepted in the dialog, activation is checked again and decides whether
		/// the tabs are usable. Cancel leaves them as they are.
		/// </summary>
		private void enterLicenseKeyToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				frmEnterKey _key = new frmEnterKey();
				if (_key.ShowDialog() == DialogResult.OK)
				{
					if (WorkingClasses.Activator.CheckActivation())
						tabControl1.Enabled = true;
					else
						tabControl1.Enabled = false;
				}
			}
			catch (Exception _exc)
			{
				MessageBox.Show(_exc.ToString());
			}
		}

		private void buttonX1_Click(object sender, EventArgs e)
		{
			MailMessage mail = new MailMessage();
			mail.From = new MailAddress("user@mail.example");
			mail.To.Add(new MailAddress("user@mail.example"));
			mail.Subject = "subject";
			mail.Body = "body";
			mail.IsBodyHtml = true;
			mail.Priority = MailPriority.Normal;
			SmtpClient client = new SmtpClient("smtp.mail.example");
			client.Send(mail);
		}

		private void lblNext10_Click(object sender, EventArgs e)
		{
		}

		private void btnRemoveFromPlayList_Click(object sender, EventArgs e)
		{
			// The menu offers this for one selected track in the playlist selected in the tree,
			// which is the playlist PlayListTracks has loaded.
			PlayListTracks.Delete(lvwTracks.SelectedItems[0].Text, ucLibrary1.tvLibrary.SelectedNode.Text);
			lvwTracks.Items.Remove(lvwTracks.SelectedItems[0]);
		}

		private void button1_Click(object sender, EventArgs e)
		{
			ConvertToWMV("h:\test.flv", "test.wmv");
		}

		/// <summary>
		/// Returns the text after the last "/". Example: "a/b/c.wmv" scans back from index 8 to the
		/// "/" at 3, giving Substring(4, 5) = "c.wmv". With no "/" the loop stops at index 0, and
		/// everything but the first character is returned.
		/// </summary>
		private string GetSessionFileName(string _url)
		{
			int _loc = 0;
			try
			{
				_loc = _url.Length;
				_loc = _url.Length - 1;
				for (; _loc > 0; _loc--)
				{
					if (_url.Substring(_loc, 1) == @"/")
						break;
				}
			}
			catch (Exception _exc)
			{
				MessageBox.Show(_exc.ToString());
			}
			return _url.Substring(_loc + 1, _url.Length - _loc - 1);
		}

		private void button1_Click_1(object sender, EventArgs e)
		{
			GetSessionFileName(@"http://videos.example/Videos/4bcf5142-2ce6-4635-b53c-9f7595f8d75c.wmv");
		}
		#endregion

		#region Nested type: DelegateResetExport
		/// <summary>
		/// Matches ResetExport.
		/// </summary>
		public delegate void DelegateResetExport();
		#endregion

		#region Nested type: DelegateUpdateProgressBarText
		/// <summary>
		/// Matches UpdateProgressBarText.
		/// </summary>
		public delegate void DelegateUpdateProgressBarText(string _val);
		#endregion
	}
}

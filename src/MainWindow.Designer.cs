using System.Drawing;
using System.Windows.Forms;

namespace DRARETRO
{
    public partial class MainWindow
    {
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainWindow));
            WaitContextMenu = new ContextMenuStrip(components);
            OpenLinksMenuItem = new ToolStripMenuItem();
            AddLinksMenuItem = new ToolStripMenuItem();
            GetLinksFromMenuItem = new ToolStripMenuItem();
            GetLinksFromHTMMenuItem = new ToolStripMenuItem();
            GetLinksFromTxtMenuItem = new ToolStripMenuItem();
            GetLinksFromPlainTxtMenuItem = new ToolStripMenuItem();
            GetLinksFromClipboardMenuItem = new ToolStripMenuItem();
            toolStripSeparator11 = new ToolStripSeparator();
            SaveToFileMenuItem = new ToolStripMenuItem();
            CopyToClipboardMenuItem = new ToolStripMenuItem();
            CopyAllLinksMenuItem = new ToolStripMenuItem();
            CopySelectedLinksMenuItem = new ToolStripMenuItem();
            toolStripSeparator10 = new ToolStripSeparator();
            CopyForumLinksMenuItem = new ToolStripMenuItem();
            CopyAllForumLinksMenuItem = new ToolStripMenuItem();
            CopySelectedForumLinksMenuItem = new ToolStripMenuItem();
            SaveForumLinksMenuItem = new ToolStripMenuItem();
            toolStripSeparator2 = new ToolStripSeparator();
            EditFolderMenuItem = new ToolStripMenuItem();
            EditFolderAllMenuItem = new ToolStripMenuItem();
            EditFolderSelectedMenuItem = new ToolStripMenuItem();
            toolStripSeparator1 = new ToolStripSeparator();
            OriginalNamesMenuItem = new ToolStripMenuItem();
            OriginalNamesAllMenuItem = new ToolStripMenuItem();
            OriginalNamesSelectedMenuItem = new ToolStripMenuItem();
            RenameMenuItem = new ToolStripMenuItem();
            RenameAllMenuItem = new ToolStripMenuItem();
            RenameSelectedMenuItem = new ToolStripMenuItem();
            toolStripSeparator4 = new ToolStripSeparator();
            MarkMenuItem = new ToolStripMenuItem();
            MarkAllLinksMenuItem = new ToolStripMenuItem();
            MarkSelectedLinksMenuItem = new ToolStripMenuItem();
            UnmarkMenuItem = new ToolStripMenuItem();
            UnmarkAllLinksMenuItem = new ToolStripMenuItem();
            UnmarkSelectedLinksMenuItem = new ToolStripMenuItem();
            toolStripSeparator5 = new ToolStripSeparator();
            MoveOnTopMenuItem = new ToolStripMenuItem();
            MoveToBottomMenuItem = new ToolStripMenuItem();
            OpenLinksInBrowserMenuItem = new ToolStripMenuItem();
            OpenAllLinksInBrowserMenuItem = new ToolStripMenuItem();
            OpenSelectedLinksInBrowserMenuItem = new ToolStripMenuItem();
            FindDuplicateMenuItem = new ToolStripMenuItem();
            FindDuplicateLinksMenuItem = new ToolStripMenuItem();
            FindDuplicateFilePathsMenuItem = new ToolStripMenuItem();
            CompareWithSetNamesLogMenuItem = new ToolStripMenuItem();
            CheckIfFilesExistMenuItem = new ToolStripMenuItem();
            DownloadPreviewsMenuItem = new ToolStripMenuItem();
            DownloadPreviewsAllMenuItem = new ToolStripMenuItem();
            DownloadPreviewsSelectedMenuItem = new ToolStripMenuItem();
            ShowPreviewsMenuItem = new ToolStripMenuItem();
            ShowPreviewsAllMenuItem = new ToolStripMenuItem();
            ShowPreviewsSelectedMenuItem = new ToolStripMenuItem();
            HighlightLinksWithoutPreviewsMenuItem = new ToolStripMenuItem();
            GetFileSizeMenuItem = new ToolStripMenuItem();
            GetFileSizeAllMenuItem = new ToolStripMenuItem();
            GetFileSizeSelectedMenuItem = new ToolStripMenuItem();
            CalculateTotalFileSizeMenuItem = new ToolStripMenuItem();
            CalculateAllMenuItem = new ToolStripMenuItem();
            CalculateMarkedMenuItem = new ToolStripMenuItem();
            FindInFilePathMenuItem = new ToolStripMenuItem();
            toolStripSeparator3 = new ToolStripSeparator();
            ClearLinksMenuItem = new ToolStripMenuItem();
            FileNameLabel = new Label();
            copytoclipboardLinksContextMenuItem1 = new ToolStripMenuItem();
            GetLinksButton = new Button();
            GetLinksButtonContextMenu = new ContextMenuStrip(components);
            GetMultiThreadPageMenuItem = new ToolStripMenuItem();
            DownloadButton = new Button();
            ProgressBar = new ProgressBar();
            DefaultFolderBox = new TextBox();
            SetFolderButton = new Button();
            FolderBrowserDialog = new FolderBrowserDialog();
            MenuStrip = new MenuStrip();
            FileMainMenuItem = new ToolStripMenuItem();
            OpenLinksMainMenuItem = new ToolStripMenuItem();
            AddLinksMainMenuItem = new ToolStripMenuItem();
            GetLinksFromMainMenuItem = new ToolStripMenuItem();
            GetLinksFromHTMMainMenuItem = new ToolStripMenuItem();
            GetLinksFromTXTMainMenuItem = new ToolStripMenuItem();
            GetLinksFromPlainTXTMainMenuItem = new ToolStripMenuItem();
            GetLinksFromClipboardMainMenuItem = new ToolStripMenuItem();
            toolStripSeparator7 = new ToolStripSeparator();
            SaveToFileMainMenuItem = new ToolStripMenuItem();
            CopyToClipboardMainMenuItem = new ToolStripMenuItem();
            CopyForumLinksMainMenuItem = new ToolStripMenuItem();
            toolStripSeparator6 = new ToolStripSeparator();
            ExitMainMenuItem = new ToolStripMenuItem();
            PreviewDownloadMenuItem = new ToolStripMenuItem();
            ClearPreviewDirectoryMenuItem = new ToolStripMenuItem();
            DeletePreviewsNotInListMenuItem = new ToolStripMenuItem();
            SettingsMainMenuItem = new ToolStripMenuItem();
            SettingsMenuItem = new ToolStripMenuItem();
            PluginManagerMenuItem = new ToolStripMenuItem();
            toolStripSeparator8 = new ToolStripSeparator();
            SetTimerMenuItem = new ToolStripMenuItem();
            toolStripSeparator9 = new ToolStripSeparator();
            CheckForUpdatesMenuItem = new ToolStripMenuItem();
            HelpMainMenuItem = new ToolStripMenuItem();
            HelpMenuItem = new ToolStripMenuItem();
            RussianHelpMenuItem = new ToolStripMenuItem();
            EnglishHelpMenuItem = new ToolStripMenuItem();
            SupportMenuItem = new ToolStripMenuItem();
            HomeForumMenuItem = new ToolStripMenuItem();
            GetIIIUploaderMenuItem = new ToolStripMenuItem();
            AboutHelpMenuItem = new ToolStripMenuItem();
            PreviewModeMenuItem = new ToolStripMenuItem();
            AgentMenuItem = new ToolStripMenuItem();
            DonateMenuItem = new ToolStripMenuItem();
            ServerGroupBox = new GroupBox();
            pictureBox1 = new PictureBox();
            DownloadPreviewsCheckBox = new CheckBox();
            ShowPreviewsCheckBox = new CheckBox();
            DisconnectCheckBox = new CheckBox();
            GetFileSizeCheckBox = new CheckBox();
            SpecifySubfolderCheckBox = new CheckBox();
            WatchClipboardCheckBox = new CheckBox();
            GetForumLinksCheckBox = new CheckBox();
            ShutdownCheckBox = new CheckBox();
            RenameCheckBox = new CheckBox();
            MainSplitContainer = new SplitContainer();
            LockBox = new PictureBox();
            label4 = new Label();
            label2 = new Label();
            StartingNumberBox = new NumericUpDown();
            ZeroPaddingBox = new NumericUpDown();
            ConcurrentDownloadsBox = new NumericUpDown();
            MainTabControl = new TabControl();
            WaitPage = new TabPage();
            WaitLinksList = new ListView();
            WLinkColumn = new ColumnHeader();
            WFilePathColumn = new ColumnHeader();
            WPreviewLinkColumn = new ColumnHeader();
            WSizeColumn = new ColumnHeader();
            WStatusColumn = new ColumnHeader();
            WPluginColumn = new ColumnHeader();
            ArrowsImagesList = new ImageList(components);
            stateImgList = new ImageList(components);
            ActivePage = new TabPage();
            ActiveLinksList = new ListView();
            ALinkColumn = new ColumnHeader();
            AFilePathColumn = new ColumnHeader();
            APreviewLinkColumn = new ColumnHeader();
            ASizeColumn = new ColumnHeader();
            AProgressColumn = new ColumnHeader();
            APluginColumn = new ColumnHeader();
            ActiveContextMenu = new ContextMenuStrip(components);
            ActiveCancelMenuItem = new ToolStripMenuItem();
            ActiveCancelAllMenuItem = new ToolStripMenuItem();
            ActiveCancelSelectedMenuItem = new ToolStripMenuItem();
            CompletedPage = new TabPage();
            CompletedLinksList = new ListView();
            CLinkColumn = new ColumnHeader();
            CFilePathColumn = new ColumnHeader();
            CPreviewLinkColumn = new ColumnHeader();
            CSizeColumn = new ColumnHeader();
            CStatusColumn = new ColumnHeader();
            CPluginColumn = new ColumnHeader();
            CompletedContextMenu = new ContextMenuStrip(components);
            CompletedMoveToWaitMenuItem = new ToolStripMenuItem();
            CompletedMoveAllToWaitMenuItem = new ToolStripMenuItem();
            CompletedMoveSelectedToWaitMenuItem = new ToolStripMenuItem();
            CompletedOpenFolderMenuItem = new ToolStripMenuItem();
            CompletedOpenFileMenuItem = new ToolStripMenuItem();
            CompletedClearMenuItem = new ToolStripMenuItem();
            ErrorPage = new TabPage();
            ErrorLinksList = new ListView();
            ELinkColumn = new ColumnHeader();
            EFilePathColumn = new ColumnHeader();
            EPreviewLinkColumn = new ColumnHeader();
            ESizeColumn = new ColumnHeader();
            EErrorColumn = new ColumnHeader();
            EPluginColumn = new ColumnHeader();
            ErrorsContextMenu = new ContextMenuStrip(components);
            ErrorsMoveToWaitMenuItem = new ToolStripMenuItem();
            ErrorsMoveToWaitAllMenuItem = new ToolStripMenuItem();
            ErrorsMoveToWaitSelectedMenuItem = new ToolStripMenuItem();
            ErrOpenLinksMenuItem = new ToolStripMenuItem();
            ErrOpenAllLinksInBrowserMenuItem = new ToolStripMenuItem();
            ErrOpenSelectedLinksInBrowserMenuItem = new ToolStripMenuItem();
            ErrorsClearMenuItem = new ToolStripMenuItem();
            TabsImageList = new ImageList(components);
            DefaultFileNamePanel = new Panel();
            DefaultFileNameBox = new ComboBox();
            label3 = new Label();
            label1 = new Label();
            CancelAllButton = new Button();
            SplitLogPreview = new SplitContainer();
            LogBox = new RichTextBox();
            LogContextMenuStrip = new ContextMenuStrip(components);
            CopyLogContextMenuItem = new ToolStripMenuItem();
            CopyAllLogMenuItem = new ToolStripMenuItem();
            CopyLogSelectionMenuItem = new ToolStripMenuItem();
            SaveToFileLogContextMenuItem = new ToolStripMenuItem();
            ClearLogContextMenuItem = new ToolStripMenuItem();
            PreviewBox = new PictureBox();
            CancelGetLinksButton = new Button();
            AddressPanel = new Panel();
            DeleteReplaceItemButton = new Button();
            AddReplaceItemButton = new Button();
            AddressBox = new ComboBox();
            OpenFileDialog = new OpenFileDialog();
            SaveFileDialog = new SaveFileDialog();
            PageDownloadBWorker = new System.ComponentModel.BackgroundWorker();
            ConnGroup = new GroupBox();
            SpeedLabel = new Label();
            TrayIcon = new NotifyIcon(components);
            TrayContextMenu = new ContextMenuStrip(components);
            ShowHideTrayMenuItem = new ToolStripMenuItem();
            GetLinksFromClipboardTrayMenuItem = new ToolStripMenuItem();
            toolStripSeparator12 = new ToolStripSeparator();
            ExitTrayMenuItem = new ToolStripMenuItem();
            AnalyseBWorker = new System.ComponentModel.BackgroundWorker();
            NoPreview = new ImageList(components);
            StartDownloadTimer = new Timer(components);
            ClearLinksButton = new Button();
            TrayTimer = new Timer(components);
            FindDuplicateBW = new System.ComponentModel.BackgroundWorker();
            MultiSetAnalyseBW = new System.ComponentModel.BackgroundWorker();
            FindDuplicateFilePathsBW = new System.ComponentModel.BackgroundWorker();
            SpeedMeasureTimer = new Timer(components);
            LockImageList = new ImageList(components);
            CompareSetNamesWithLogBW = new System.ComponentModel.BackgroundWorker();
            CancelDownloadTimer = new Timer(components);
            DownloadNewVersionBW = new System.ComponentModel.BackgroundWorker();
            CheckForUpdateBW = new System.ComponentModel.BackgroundWorker();
            DefaultToolTip = new ToolTip(components);
            WaitContextMenu.SuspendLayout();
            GetLinksButtonContextMenu.SuspendLayout();
            MenuStrip.SuspendLayout();
            ServerGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)MainSplitContainer).BeginInit();
            MainSplitContainer.Panel1.SuspendLayout();
            MainSplitContainer.Panel2.SuspendLayout();
            MainSplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)LockBox).BeginInit();
            ((System.ComponentModel.ISupportInitialize)StartingNumberBox).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ZeroPaddingBox).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ConcurrentDownloadsBox).BeginInit();
            MainTabControl.SuspendLayout();
            WaitPage.SuspendLayout();
            ActivePage.SuspendLayout();
            ActiveContextMenu.SuspendLayout();
            CompletedPage.SuspendLayout();
            CompletedContextMenu.SuspendLayout();
            ErrorPage.SuspendLayout();
            ErrorsContextMenu.SuspendLayout();
            DefaultFileNamePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)SplitLogPreview).BeginInit();
            SplitLogPreview.Panel1.SuspendLayout();
            SplitLogPreview.Panel2.SuspendLayout();
            SplitLogPreview.SuspendLayout();
            LogContextMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)PreviewBox).BeginInit();
            AddressPanel.SuspendLayout();
            ConnGroup.SuspendLayout();
            TrayContextMenu.SuspendLayout();
            SuspendLayout();
            // 
            // WaitContextMenu
            // 
            WaitContextMenu.Items.AddRange(new ToolStripItem[] { OpenLinksMenuItem, AddLinksMenuItem, GetLinksFromMenuItem, toolStripSeparator11, SaveToFileMenuItem, CopyToClipboardMenuItem, toolStripSeparator10, CopyForumLinksMenuItem, SaveForumLinksMenuItem, toolStripSeparator2, EditFolderMenuItem, toolStripSeparator1, OriginalNamesMenuItem, RenameMenuItem, toolStripSeparator4, MarkMenuItem, UnmarkMenuItem, toolStripSeparator5, MoveOnTopMenuItem, MoveToBottomMenuItem, OpenLinksInBrowserMenuItem, FindDuplicateMenuItem, DownloadPreviewsMenuItem, ShowPreviewsMenuItem, HighlightLinksWithoutPreviewsMenuItem, GetFileSizeMenuItem, CalculateTotalFileSizeMenuItem, FindInFilePathMenuItem, toolStripSeparator3, ClearLinksMenuItem });
            WaitContextMenu.Name = "LinksContextMenuStrip";
            WaitContextMenu.Size = new Size(255, 552);
            // 
            // OpenLinksMenuItem
            // 
            OpenLinksMenuItem.Image = Properties.Resources.Open;
            OpenLinksMenuItem.Name = "OpenLinksMenuItem";
            OpenLinksMenuItem.Size = new Size(254, 22);
            OpenLinksMenuItem.Text = "Open links";
            OpenLinksMenuItem.Click += OpenLinksMenuItem_Click;
            // 
            // AddLinksMenuItem
            // 
            AddLinksMenuItem.Image = Properties.Resources.Add;
            AddLinksMenuItem.Name = "AddLinksMenuItem";
            AddLinksMenuItem.Size = new Size(254, 22);
            AddLinksMenuItem.Text = "Add links";
            AddLinksMenuItem.Click += AddLinksMenuItem_Click;
            // 
            // GetLinksFromMenuItem
            // 
            GetLinksFromMenuItem.DropDownItems.AddRange(new ToolStripItem[] { GetLinksFromHTMMenuItem, GetLinksFromTxtMenuItem, GetLinksFromPlainTxtMenuItem, GetLinksFromClipboardMenuItem });
            GetLinksFromMenuItem.Image = Properties.Resources.GetOrange;
            GetLinksFromMenuItem.Name = "GetLinksFromMenuItem";
            GetLinksFromMenuItem.Size = new Size(254, 22);
            GetLinksFromMenuItem.Text = "Get links from";
            // 
            // GetLinksFromHTMMenuItem
            // 
            GetLinksFromHTMMenuItem.Image = Properties.Resources.FireFox;
            GetLinksFromHTMMenuItem.Name = "GetLinksFromHTMMenuItem";
            GetLinksFromHTMMenuItem.Size = new Size(224, 22);
            GetLinksFromHTMMenuItem.Text = "From .htm file";
            GetLinksFromHTMMenuItem.Click += GetLinksFromHTMMainMenuItem_Click;
            // 
            // GetLinksFromTxtMenuItem
            // 
            GetLinksFromTxtMenuItem.Image = Properties.Resources.TxtFile;
            GetLinksFromTxtMenuItem.Name = "GetLinksFromTxtMenuItem";
            GetLinksFromTxtMenuItem.Size = new Size(224, 22);
            GetLinksFromTxtMenuItem.Text = "From .txt file (FF QuickNote)";
            GetLinksFromTxtMenuItem.Click += GetLinksFromTXTMainMenuItem_Click;
            // 
            // GetLinksFromPlainTxtMenuItem
            // 
            GetLinksFromPlainTxtMenuItem.Image = Properties.Resources.TxtFile;
            GetLinksFromPlainTxtMenuItem.Name = "GetLinksFromPlainTxtMenuItem";
            GetLinksFromPlainTxtMenuItem.Size = new Size(224, 22);
            GetLinksFromPlainTxtMenuItem.Text = "From .txt file (Plain URLs)";
            GetLinksFromPlainTxtMenuItem.Click += GetLinksFromPlainTXTMainMenuItem_Click;
            // 
            // GetLinksFromClipboardMenuItem
            // 
            GetLinksFromClipboardMenuItem.Image = Properties.Resources.GetOrange;
            GetLinksFromClipboardMenuItem.Name = "GetLinksFromClipboardMenuItem";
            GetLinksFromClipboardMenuItem.Size = new Size(224, 22);
            GetLinksFromClipboardMenuItem.Text = "From clipboard";
            GetLinksFromClipboardMenuItem.Click += GetLinksFromClipboardMenuItem_Click;
            // 
            // toolStripSeparator11
            // 
            toolStripSeparator11.Name = "toolStripSeparator11";
            toolStripSeparator11.Size = new Size(251, 6);
            // 
            // SaveToFileMenuItem
            // 
            SaveToFileMenuItem.Image = Properties.Resources.Save;
            SaveToFileMenuItem.Name = "SaveToFileMenuItem";
            SaveToFileMenuItem.Size = new Size(254, 22);
            SaveToFileMenuItem.Text = "Save to file";
            SaveToFileMenuItem.Click += SaveToFileLinksMenuItem_Click;
            // 
            // CopyToClipboardMenuItem
            // 
            CopyToClipboardMenuItem.DropDownItems.AddRange(new ToolStripItem[] { CopyAllLinksMenuItem, CopySelectedLinksMenuItem });
            CopyToClipboardMenuItem.Image = Properties.Resources.Copy;
            CopyToClipboardMenuItem.Name = "CopyToClipboardMenuItem";
            CopyToClipboardMenuItem.Size = new Size(254, 22);
            CopyToClipboardMenuItem.Text = "Copy to clipboard";
            CopyToClipboardMenuItem.Click += CopySelectedLinksMenuItem_Click;
            // 
            // CopyAllLinksMenuItem
            // 
            CopyAllLinksMenuItem.Image = Properties.Resources.All;
            CopyAllLinksMenuItem.Name = "CopyAllLinksMenuItem";
            CopyAllLinksMenuItem.Size = new Size(145, 22);
            CopyAllLinksMenuItem.Text = "All links";
            CopyAllLinksMenuItem.Click += CopyAllLinksMenuItem_Click;
            // 
            // CopySelectedLinksMenuItem
            // 
            CopySelectedLinksMenuItem.Image = Properties.Resources.Selected;
            CopySelectedLinksMenuItem.Name = "CopySelectedLinksMenuItem";
            CopySelectedLinksMenuItem.Size = new Size(145, 22);
            CopySelectedLinksMenuItem.Text = "Selected links";
            CopySelectedLinksMenuItem.Click += CopySelectedLinksMenuItem_Click;
            // 
            // toolStripSeparator10
            // 
            toolStripSeparator10.Name = "toolStripSeparator10";
            toolStripSeparator10.Size = new Size(251, 6);
            // 
            // CopyForumLinksMenuItem
            // 
            CopyForumLinksMenuItem.DropDownItems.AddRange(new ToolStripItem[] { CopyAllForumLinksMenuItem, CopySelectedForumLinksMenuItem });
            CopyForumLinksMenuItem.Image = Properties.Resources.Forum;
            CopyForumLinksMenuItem.Name = "CopyForumLinksMenuItem";
            CopyForumLinksMenuItem.Size = new Size(254, 22);
            CopyForumLinksMenuItem.Text = "Copy forum links";
            CopyForumLinksMenuItem.Click += CopySelectedForumLinksMenuItem_Click;
            // 
            // CopyAllForumLinksMenuItem
            // 
            CopyAllForumLinksMenuItem.Image = Properties.Resources.All;
            CopyAllForumLinksMenuItem.Name = "CopyAllForumLinksMenuItem";
            CopyAllForumLinksMenuItem.Size = new Size(145, 22);
            CopyAllForumLinksMenuItem.Text = "All links";
            CopyAllForumLinksMenuItem.Click += CopyAllForumLinksMenuItem_Click;
            // 
            // CopySelectedForumLinksMenuItem
            // 
            CopySelectedForumLinksMenuItem.Image = Properties.Resources.Selected;
            CopySelectedForumLinksMenuItem.Name = "CopySelectedForumLinksMenuItem";
            CopySelectedForumLinksMenuItem.Size = new Size(145, 22);
            CopySelectedForumLinksMenuItem.Text = "Selected links";
            CopySelectedForumLinksMenuItem.Click += CopySelectedForumLinksMenuItem_Click;
            // 
            // SaveForumLinksMenuItem
            // 
            SaveForumLinksMenuItem.Image = Properties.Resources.SaveIIIU;
            SaveForumLinksMenuItem.Name = "SaveForumLinksMenuItem";
            SaveForumLinksMenuItem.Size = new Size(254, 22);
            SaveForumLinksMenuItem.Text = "Save forum links in IIIU format";
            SaveForumLinksMenuItem.Click += SaveForumLinksMenuItem_Click;
            // 
            // toolStripSeparator2
            // 
            toolStripSeparator2.Name = "toolStripSeparator2";
            toolStripSeparator2.Size = new Size(251, 6);
            // 
            // EditFolderMenuItem
            // 
            EditFolderMenuItem.DropDownItems.AddRange(new ToolStripItem[] { EditFolderAllMenuItem, EditFolderSelectedMenuItem });
            EditFolderMenuItem.Image = Properties.Resources.EditFolder;
            EditFolderMenuItem.Name = "EditFolderMenuItem";
            EditFolderMenuItem.Size = new Size(254, 22);
            EditFolderMenuItem.Text = "Edit subfolder name";
            EditFolderMenuItem.Click += EditFolderSelectedMenuItem_Click;
            // 
            // EditFolderAllMenuItem
            // 
            EditFolderAllMenuItem.Image = Properties.Resources.All;
            EditFolderAllMenuItem.Name = "EditFolderAllMenuItem";
            EditFolderAllMenuItem.Size = new Size(164, 22);
            EditFolderAllMenuItem.Text = "For all links";
            EditFolderAllMenuItem.Click += EditFolderAllMenuItem_Click;
            // 
            // EditFolderSelectedMenuItem
            // 
            EditFolderSelectedMenuItem.Image = Properties.Resources.Selected;
            EditFolderSelectedMenuItem.Name = "EditFolderSelectedMenuItem";
            EditFolderSelectedMenuItem.Size = new Size(164, 22);
            EditFolderSelectedMenuItem.Text = "For selected links";
            EditFolderSelectedMenuItem.Click += EditFolderSelectedMenuItem_Click;
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new Size(251, 6);
            // 
            // OriginalNamesMenuItem
            // 
            OriginalNamesMenuItem.DropDownItems.AddRange(new ToolStripItem[] { OriginalNamesAllMenuItem, OriginalNamesSelectedMenuItem });
            OriginalNamesMenuItem.Image = Properties.Resources.Original;
            OriginalNamesMenuItem.Name = "OriginalNamesMenuItem";
            OriginalNamesMenuItem.Size = new Size(254, 22);
            OriginalNamesMenuItem.Text = "Original file names";
            OriginalNamesMenuItem.Click += OriginalNamesSelectedMenuItem_Click;
            // 
            // OriginalNamesAllMenuItem
            // 
            OriginalNamesAllMenuItem.Image = Properties.Resources.All;
            OriginalNamesAllMenuItem.Name = "OriginalNamesAllMenuItem";
            OriginalNamesAllMenuItem.Size = new Size(164, 22);
            OriginalNamesAllMenuItem.Text = "For all links";
            OriginalNamesAllMenuItem.Click += OriginalNamesAllMenuItem_Click;
            // 
            // OriginalNamesSelectedMenuItem
            // 
            OriginalNamesSelectedMenuItem.Image = Properties.Resources.Selected;
            OriginalNamesSelectedMenuItem.Name = "OriginalNamesSelectedMenuItem";
            OriginalNamesSelectedMenuItem.Size = new Size(164, 22);
            OriginalNamesSelectedMenuItem.Text = "For selected links";
            OriginalNamesSelectedMenuItem.Click += OriginalNamesSelectedMenuItem_Click;
            // 
            // RenameMenuItem
            // 
            RenameMenuItem.DropDownItems.AddRange(new ToolStripItem[] { RenameAllMenuItem, RenameSelectedMenuItem });
            RenameMenuItem.Image = Properties.Resources.Rename;
            RenameMenuItem.Name = "RenameMenuItem";
            RenameMenuItem.Size = new Size(254, 22);
            RenameMenuItem.Text = "Rename files";
            RenameMenuItem.Click += RenameSelectedMenuItem_Click;
            // 
            // RenameAllMenuItem
            // 
            RenameAllMenuItem.Image = Properties.Resources.All;
            RenameAllMenuItem.Name = "RenameAllMenuItem";
            RenameAllMenuItem.Size = new Size(164, 22);
            RenameAllMenuItem.Text = "For all links";
            RenameAllMenuItem.Click += RenameAllMenuItem_Click;
            // 
            // RenameSelectedMenuItem
            // 
            RenameSelectedMenuItem.Image = Properties.Resources.Selected;
            RenameSelectedMenuItem.Name = "RenameSelectedMenuItem";
            RenameSelectedMenuItem.Size = new Size(164, 22);
            RenameSelectedMenuItem.Text = "For selected links";
            RenameSelectedMenuItem.Click += RenameSelectedMenuItem_Click;
            // 
            // toolStripSeparator4
            // 
            toolStripSeparator4.Name = "toolStripSeparator4";
            toolStripSeparator4.Size = new Size(251, 6);
            // 
            // MarkMenuItem
            // 
            MarkMenuItem.DropDownItems.AddRange(new ToolStripItem[] { MarkAllLinksMenuItem, MarkSelectedLinksMenuItem });
            MarkMenuItem.Image = Properties.Resources.Mark;
            MarkMenuItem.Name = "MarkMenuItem";
            MarkMenuItem.Size = new Size(254, 22);
            MarkMenuItem.Text = "Mark";
            MarkMenuItem.Click += MarkSelectedLinksMenuItem_Click;
            // 
            // MarkAllLinksMenuItem
            // 
            MarkAllLinksMenuItem.Image = Properties.Resources.All;
            MarkAllLinksMenuItem.Name = "MarkAllLinksMenuItem";
            MarkAllLinksMenuItem.Size = new Size(145, 22);
            MarkAllLinksMenuItem.Text = "All links";
            MarkAllLinksMenuItem.Click += MarkAllLinksMenuItem_Click;
            // 
            // MarkSelectedLinksMenuItem
            // 
            MarkSelectedLinksMenuItem.Image = Properties.Resources.Selected;
            MarkSelectedLinksMenuItem.Name = "MarkSelectedLinksMenuItem";
            MarkSelectedLinksMenuItem.Size = new Size(145, 22);
            MarkSelectedLinksMenuItem.Text = "Selected links";
            MarkSelectedLinksMenuItem.Click += MarkSelectedLinksMenuItem_Click;
            // 
            // UnmarkMenuItem
            // 
            UnmarkMenuItem.DropDownItems.AddRange(new ToolStripItem[] { UnmarkAllLinksMenuItem, UnmarkSelectedLinksMenuItem });
            UnmarkMenuItem.Image = Properties.Resources.Clear;
            UnmarkMenuItem.Name = "UnmarkMenuItem";
            UnmarkMenuItem.Size = new Size(254, 22);
            UnmarkMenuItem.Text = "Unmark";
            UnmarkMenuItem.Click += UnmarkSelectedLinksMenuItem_Click;
            // 
            // UnmarkAllLinksMenuItem
            // 
            UnmarkAllLinksMenuItem.Image = Properties.Resources.All;
            UnmarkAllLinksMenuItem.Name = "UnmarkAllLinksMenuItem";
            UnmarkAllLinksMenuItem.Size = new Size(145, 22);
            UnmarkAllLinksMenuItem.Text = "All links";
            UnmarkAllLinksMenuItem.Click += UnmarkAllLinksMenuItem_Click;
            // 
            // UnmarkSelectedLinksMenuItem
            // 
            UnmarkSelectedLinksMenuItem.Image = Properties.Resources.Selected;
            UnmarkSelectedLinksMenuItem.Name = "UnmarkSelectedLinksMenuItem";
            UnmarkSelectedLinksMenuItem.Size = new Size(145, 22);
            UnmarkSelectedLinksMenuItem.Text = "Selected links";
            UnmarkSelectedLinksMenuItem.Click += UnmarkSelectedLinksMenuItem_Click;
            // 
            // toolStripSeparator5
            // 
            toolStripSeparator5.Name = "toolStripSeparator5";
            toolStripSeparator5.Size = new Size(251, 6);
            // 
            // MoveOnTopMenuItem
            // 
            MoveOnTopMenuItem.Image = Properties.Resources.MoveOnTop;
            MoveOnTopMenuItem.Name = "MoveOnTopMenuItem";
            MoveOnTopMenuItem.Size = new Size(254, 22);
            MoveOnTopMenuItem.Text = "Move selected links to the top";
            MoveOnTopMenuItem.Click += MoveOnTopMenuItem_Click;
            // 
            // MoveToBottomMenuItem
            // 
            MoveToBottomMenuItem.Image = Properties.Resources.MoveDown;
            MoveToBottomMenuItem.Name = "MoveToBottomMenuItem";
            MoveToBottomMenuItem.Size = new Size(254, 22);
            MoveToBottomMenuItem.Text = "Move selected links to the bottom";
            MoveToBottomMenuItem.Click += MoveToBottomMenuItem_Click;
            // 
            // OpenLinksInBrowserMenuItem
            // 
            OpenLinksInBrowserMenuItem.DropDownItems.AddRange(new ToolStripItem[] { OpenAllLinksInBrowserMenuItem, OpenSelectedLinksInBrowserMenuItem });
            OpenLinksInBrowserMenuItem.Image = Properties.Resources.FireFox;
            OpenLinksInBrowserMenuItem.Name = "OpenLinksInBrowserMenuItem";
            OpenLinksInBrowserMenuItem.Size = new Size(254, 22);
            OpenLinksInBrowserMenuItem.Text = "Open links in browser";
            OpenLinksInBrowserMenuItem.Click += OpenSelectedLinksInBrowserMenuItem_Click;
            // 
            // OpenAllLinksInBrowserMenuItem
            // 
            OpenAllLinksInBrowserMenuItem.Image = Properties.Resources.All;
            OpenAllLinksInBrowserMenuItem.Name = "OpenAllLinksInBrowserMenuItem";
            OpenAllLinksInBrowserMenuItem.Size = new Size(145, 22);
            OpenAllLinksInBrowserMenuItem.Text = "All links";
            OpenAllLinksInBrowserMenuItem.Click += OpenAllLinksInBrowserMenuItem_Click;
            // 
            // OpenSelectedLinksInBrowserMenuItem
            // 
            OpenSelectedLinksInBrowserMenuItem.Image = Properties.Resources.Selected;
            OpenSelectedLinksInBrowserMenuItem.Name = "OpenSelectedLinksInBrowserMenuItem";
            OpenSelectedLinksInBrowserMenuItem.Size = new Size(145, 22);
            OpenSelectedLinksInBrowserMenuItem.Text = "Selected links";
            OpenSelectedLinksInBrowserMenuItem.Click += OpenSelectedLinksInBrowserMenuItem_Click;
            // 
            // FindDuplicateMenuItem
            // 
            FindDuplicateMenuItem.DropDownItems.AddRange(new ToolStripItem[] { FindDuplicateLinksMenuItem, FindDuplicateFilePathsMenuItem, CompareWithSetNamesLogMenuItem, CheckIfFilesExistMenuItem });
            FindDuplicateMenuItem.Image = Properties.Resources.Search;
            FindDuplicateMenuItem.Name = "FindDuplicateMenuItem";
            FindDuplicateMenuItem.Size = new Size(254, 22);
            FindDuplicateMenuItem.Text = "Find duplicate";
            // 
            // FindDuplicateLinksMenuItem
            // 
            FindDuplicateLinksMenuItem.Image = Properties.Resources.Link;
            FindDuplicateLinksMenuItem.Name = "FindDuplicateLinksMenuItem";
            FindDuplicateLinksMenuItem.Size = new Size(225, 22);
            FindDuplicateLinksMenuItem.Text = "Links";
            FindDuplicateLinksMenuItem.Click += FindDuplicateLinksMenuItem_Click;
            // 
            // FindDuplicateFilePathsMenuItem
            // 
            FindDuplicateFilePathsMenuItem.Image = Properties.Resources.Local;
            FindDuplicateFilePathsMenuItem.Name = "FindDuplicateFilePathsMenuItem";
            FindDuplicateFilePathsMenuItem.Size = new Size(225, 22);
            FindDuplicateFilePathsMenuItem.Text = "File paths";
            FindDuplicateFilePathsMenuItem.Click += FindDuplicateFilePathsMenuItem_Click;
            // 
            // CompareWithSetNamesLogMenuItem
            // 
            CompareWithSetNamesLogMenuItem.Image = Properties.Resources.TxtFile;
            CompareWithSetNamesLogMenuItem.Name = "CompareWithSetNamesLogMenuItem";
            CompareWithSetNamesLogMenuItem.Size = new Size(225, 22);
            CompareWithSetNamesLogMenuItem.Text = "Compare with set names log";
            CompareWithSetNamesLogMenuItem.Click += CompareWithSetNamesLogMenuItem_Click;
            // 
            // CheckIfFilesExistMenuItem
            // 
            CheckIfFilesExistMenuItem.Image = Properties.Resources.FindFolder;
            CheckIfFilesExistMenuItem.Name = "CheckIfFilesExistMenuItem";
            CheckIfFilesExistMenuItem.Size = new Size(225, 22);
            CheckIfFilesExistMenuItem.Text = "Check if files exist";
            CheckIfFilesExistMenuItem.Click += CheckIfFilesExistMenuItem_Click;
            // 
            // DownloadPreviewsMenuItem
            // 
            DownloadPreviewsMenuItem.DropDownItems.AddRange(new ToolStripItem[] { DownloadPreviewsAllMenuItem, DownloadPreviewsSelectedMenuItem });
            DownloadPreviewsMenuItem.Image = Properties.Resources.DownloadPictures;
            DownloadPreviewsMenuItem.Name = "DownloadPreviewsMenuItem";
            DownloadPreviewsMenuItem.Size = new Size(254, 22);
            DownloadPreviewsMenuItem.Text = "Download previews";
            DownloadPreviewsMenuItem.Click += DownloadPreviewsSelectedMenuItem_Click;
            // 
            // DownloadPreviewsAllMenuItem
            // 
            DownloadPreviewsAllMenuItem.Image = Properties.Resources.All;
            DownloadPreviewsAllMenuItem.Name = "DownloadPreviewsAllMenuItem";
            DownloadPreviewsAllMenuItem.Size = new Size(161, 22);
            DownloadPreviewsAllMenuItem.Text = "For all files";
            DownloadPreviewsAllMenuItem.Click += DownloadPreviewsAllMenuItem_Click;
            // 
            // DownloadPreviewsSelectedMenuItem
            // 
            DownloadPreviewsSelectedMenuItem.Image = Properties.Resources.Selected;
            DownloadPreviewsSelectedMenuItem.Name = "DownloadPreviewsSelectedMenuItem";
            DownloadPreviewsSelectedMenuItem.Size = new Size(161, 22);
            DownloadPreviewsSelectedMenuItem.Text = "For selected files";
            DownloadPreviewsSelectedMenuItem.Click += DownloadPreviewsSelectedMenuItem_Click;
            // 
            // ShowPreviewsMenuItem
            // 
            ShowPreviewsMenuItem.DropDownItems.AddRange(new ToolStripItem[] { ShowPreviewsAllMenuItem, ShowPreviewsSelectedMenuItem });
            ShowPreviewsMenuItem.Image = Properties.Resources.Pictures;
            ShowPreviewsMenuItem.Name = "ShowPreviewsMenuItem";
            ShowPreviewsMenuItem.Size = new Size(254, 22);
            ShowPreviewsMenuItem.Text = "Show previews";
            ShowPreviewsMenuItem.Click += ShowPreviewsSelectedMenuItem_Click;
            // 
            // ShowPreviewsAllMenuItem
            // 
            ShowPreviewsAllMenuItem.Image = Properties.Resources.All;
            ShowPreviewsAllMenuItem.Name = "ShowPreviewsAllMenuItem";
            ShowPreviewsAllMenuItem.Size = new Size(161, 22);
            ShowPreviewsAllMenuItem.Text = "For all files";
            ShowPreviewsAllMenuItem.Click += ShowPreviewsAllMenuItem_Click;
            // 
            // ShowPreviewsSelectedMenuItem
            // 
            ShowPreviewsSelectedMenuItem.Image = Properties.Resources.Selected;
            ShowPreviewsSelectedMenuItem.Name = "ShowPreviewsSelectedMenuItem";
            ShowPreviewsSelectedMenuItem.Size = new Size(161, 22);
            ShowPreviewsSelectedMenuItem.Text = "For selected files";
            ShowPreviewsSelectedMenuItem.Click += ShowPreviewsSelectedMenuItem_Click;
            // 
            // HighlightLinksWithoutPreviewsMenuItem
            // 
            HighlightLinksWithoutPreviewsMenuItem.Image = Properties.Resources.Highlight;
            HighlightLinksWithoutPreviewsMenuItem.Name = "HighlightLinksWithoutPreviewsMenuItem";
            HighlightLinksWithoutPreviewsMenuItem.Size = new Size(254, 22);
            HighlightLinksWithoutPreviewsMenuItem.Text = "Highlight links without previews";
            HighlightLinksWithoutPreviewsMenuItem.Click += HighlightLinksWithoutPreviewsMenuItem_Click;
            // 
            // GetFileSizeMenuItem
            // 
            GetFileSizeMenuItem.DropDownItems.AddRange(new ToolStripItem[] { GetFileSizeAllMenuItem, GetFileSizeSelectedMenuItem });
            GetFileSizeMenuItem.Image = Properties.Resources.Size;
            GetFileSizeMenuItem.Name = "GetFileSizeMenuItem";
            GetFileSizeMenuItem.Size = new Size(254, 22);
            GetFileSizeMenuItem.Text = "Get file size";
            GetFileSizeMenuItem.Click += GetFileSizeSelectedMenuItem_Click;
            // 
            // GetFileSizeAllMenuItem
            // 
            GetFileSizeAllMenuItem.Image = Properties.Resources.All;
            GetFileSizeAllMenuItem.Name = "GetFileSizeAllMenuItem";
            GetFileSizeAllMenuItem.Size = new Size(161, 22);
            GetFileSizeAllMenuItem.Text = "For all files";
            GetFileSizeAllMenuItem.Click += GetFileSizeAllMenuItem_Click;
            // 
            // GetFileSizeSelectedMenuItem
            // 
            GetFileSizeSelectedMenuItem.Image = Properties.Resources.Selected;
            GetFileSizeSelectedMenuItem.Name = "GetFileSizeSelectedMenuItem";
            GetFileSizeSelectedMenuItem.Size = new Size(161, 22);
            GetFileSizeSelectedMenuItem.Text = "For selected files";
            GetFileSizeSelectedMenuItem.Click += GetFileSizeSelectedMenuItem_Click;
            // 
            // CalculateTotalFileSizeMenuItem
            // 
            CalculateTotalFileSizeMenuItem.DropDownItems.AddRange(new ToolStripItem[] { CalculateAllMenuItem, CalculateMarkedMenuItem });
            CalculateTotalFileSizeMenuItem.Image = Properties.Resources.Calculator;
            CalculateTotalFileSizeMenuItem.Name = "CalculateTotalFileSizeMenuItem";
            CalculateTotalFileSizeMenuItem.Size = new Size(254, 22);
            CalculateTotalFileSizeMenuItem.Text = "Calculate total file size";
            CalculateTotalFileSizeMenuItem.Click += CalculateMarkedMenuItem_Click;
            // 
            // CalculateAllMenuItem
            // 
            CalculateAllMenuItem.Image = Properties.Resources.All;
            CalculateAllMenuItem.Name = "CalculateAllMenuItem";
            CalculateAllMenuItem.Size = new Size(158, 22);
            CalculateAllMenuItem.Text = "For all files";
            CalculateAllMenuItem.Click += CalculateAllMenuItem_Click;
            // 
            // CalculateMarkedMenuItem
            // 
            CalculateMarkedMenuItem.Image = Properties.Resources.Mark;
            CalculateMarkedMenuItem.Name = "CalculateMarkedMenuItem";
            CalculateMarkedMenuItem.Size = new Size(158, 22);
            CalculateMarkedMenuItem.Text = "For marked files";
            CalculateMarkedMenuItem.Click += CalculateMarkedMenuItem_Click;
            // 
            // FindInFilePathMenuItem
            // 
            FindInFilePathMenuItem.Image = Properties.Resources.SearchBlue;
            FindInFilePathMenuItem.Name = "FindInFilePathMenuItem";
            FindInFilePathMenuItem.Size = new Size(254, 22);
            FindInFilePathMenuItem.Text = "Find in File path";
            FindInFilePathMenuItem.Click += FindInFilePathMenuItem_Click;
            // 
            // toolStripSeparator3
            // 
            toolStripSeparator3.Name = "toolStripSeparator3";
            toolStripSeparator3.Size = new Size(251, 6);
            // 
            // ClearLinksMenuItem
            // 
            ClearLinksMenuItem.Image = Properties.Resources.Delete;
            ClearLinksMenuItem.Name = "ClearLinksMenuItem";
            ClearLinksMenuItem.Size = new Size(254, 22);
            ClearLinksMenuItem.Text = "Clear";
            ClearLinksMenuItem.Click += ClearLinksMenuItem_Click;
            // 
            // FileNameLabel
            // 
            FileNameLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            FileNameLabel.AutoSize = true;
            FileNameLabel.Location = new Point(2, 302);
            FileNameLabel.Name = "FileNameLabel";
            FileNameLabel.Size = new Size(55, 13);
            FileNameLabel.TabIndex = 17;
            FileNameLabel.Text = "File name:";
            // 
            // copytoclipboardLinksContextMenuItem1
            // 
            copytoclipboardLinksContextMenuItem1.Name = "copytoclipboardLinksContextMenuItem1";
            copytoclipboardLinksContextMenuItem1.Size = new Size(32, 19);
            // 
            // GetLinksButton
            // 
            GetLinksButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            GetLinksButton.BackColor = System.Drawing.SystemColors.Control;
            GetLinksButton.ContextMenuStrip = GetLinksButtonContextMenu;
            GetLinksButton.Cursor = Cursors.Default;
            GetLinksButton.FlatStyle = FlatStyle.Flat;
            GetLinksButton.Image = Properties.Resources.Get;
            GetLinksButton.ImageAlign = ContentAlignment.MiddleLeft;
            GetLinksButton.Location = new Point(644, 71);
            GetLinksButton.Name = "GetLinksButton";
            GetLinksButton.Size = new Size(101, 23);
            GetLinksButton.TabIndex = 888;
            GetLinksButton.TabStop = false;
            GetLinksButton.Text = "Get links";
            GetLinksButton.UseVisualStyleBackColor = false;
            GetLinksButton.VisibleChanged += GetLinksButton_VisibleChanged;
            GetLinksButton.Click += GetLinksButton_Click;
            GetLinksButton.Paint += GetLinksButton_Paint;
            // 
            // GetLinksButtonContextMenu
            // 
            GetLinksButtonContextMenu.Items.AddRange(new ToolStripItem[] { GetMultiThreadPageMenuItem });
            GetLinksButtonContextMenu.Name = "GetLinksButtonContextMenu";
            GetLinksButtonContextMenu.Size = new Size(240, 26);
            // 
            // GetMultiThreadPageMenuItem
            // 
            GetMultiThreadPageMenuItem.Image = Properties.Resources.Copy;
            GetMultiThreadPageMenuItem.Name = "GetMultiThreadPageMenuItem";
            GetMultiThreadPageMenuItem.Size = new Size(239, 22);
            GetMultiThreadPageMenuItem.Text = "Get linls from multithread page";
            GetMultiThreadPageMenuItem.Click += GetMultiThreadPageMenuItem_Click;
            // 
            // DownloadButton
            // 
            DownloadButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            DownloadButton.BackColor = System.Drawing.SystemColors.Control;
            DownloadButton.BackgroundImageLayout = ImageLayout.None;
            DownloadButton.Cursor = Cursors.Default;
            DownloadButton.FlatStyle = FlatStyle.Flat;
            DownloadButton.Image = Properties.Resources.Download;
            DownloadButton.ImageAlign = ContentAlignment.MiddleLeft;
            DownloadButton.Location = new Point(719, 297);
            DownloadButton.Name = "DownloadButton";
            DownloadButton.Size = new Size(116, 23);
            DownloadButton.TabIndex = 11;
            DownloadButton.Text = "       Download files";
            DownloadButton.UseVisualStyleBackColor = false;
            DownloadButton.Click += DownloadButton_Click;
            // 
            // ProgressBar
            // 
            ProgressBar.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            ProgressBar.BackColor = System.Drawing.Color.AliceBlue;
            ProgressBar.ForeColor = System.Drawing.Color.RoyalBlue;
            ProgressBar.Location = new Point(4, 324);
            ProgressBar.MarqueeAnimationSpeed = 10;
            ProgressBar.Maximum = 0;
            ProgressBar.Name = "ProgressBar";
            ProgressBar.Size = new Size(831, 12);
            ProgressBar.TabIndex = 12;
            // 
            // DefaultFolderBox
            // 
            DefaultFolderBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            DefaultFolderBox.BackColor = System.Drawing.SystemColors.Window;
            DefaultFolderBox.BorderStyle = BorderStyle.FixedSingle;
            DefaultFolderBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            DefaultFolderBox.ForeColor = System.Drawing.SystemColors.WindowText;
            DefaultFolderBox.Location = new Point(61, 270);
            DefaultFolderBox.Name = "DefaultFolderBox";
            DefaultFolderBox.ReadOnly = true;
            DefaultFolderBox.Size = new Size(652, 23);
            DefaultFolderBox.TabIndex = 15;
            DefaultFolderBox.Text = "E:\\TESTDIR";
            // 
            // SetFolderButton
            // 
            SetFolderButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            SetFolderButton.BackColor = System.Drawing.SystemColors.Control;
            SetFolderButton.Cursor = Cursors.Default;
            SetFolderButton.FlatStyle = FlatStyle.Flat;
            SetFolderButton.Image = Properties.Resources.Folder;
            SetFolderButton.ImageAlign = ContentAlignment.MiddleLeft;
            SetFolderButton.Location = new Point(719, 270);
            SetFolderButton.Name = "SetFolderButton";
            SetFolderButton.Size = new Size(116, 23);
            SetFolderButton.TabIndex = 16;
            SetFolderButton.Text = "     Select folder";
            SetFolderButton.UseVisualStyleBackColor = false;
            SetFolderButton.Click += SetFolderButton_Click;
            // 
            // FolderBrowserDialog
            // 
            FolderBrowserDialog.RootFolder = System.Environment.SpecialFolder.MyComputer;
            // 
            // MenuStrip
            // 
            MenuStrip.BackColor = System.Drawing.SystemColors.Control;
            MenuStrip.Items.AddRange(new ToolStripItem[] { FileMainMenuItem, PreviewDownloadMenuItem, SettingsMainMenuItem, HelpMainMenuItem, PreviewModeMenuItem, AgentMenuItem, DonateMenuItem });
            MenuStrip.Location = new Point(0, 0);
            MenuStrip.Name = "MenuStrip";
            MenuStrip.RenderMode = ToolStripRenderMode.Professional;
            MenuStrip.Size = new Size(845, 24);
            MenuStrip.TabIndex = 17;
            MenuStrip.Text = "menuStrip1";
            // 
            // FileMainMenuItem
            // 
            FileMainMenuItem.DropDownItems.AddRange(new ToolStripItem[] { OpenLinksMainMenuItem, AddLinksMainMenuItem, GetLinksFromMainMenuItem, toolStripSeparator7, SaveToFileMainMenuItem, CopyToClipboardMainMenuItem, CopyForumLinksMainMenuItem, toolStripSeparator6, ExitMainMenuItem });
            FileMainMenuItem.Name = "FileMainMenuItem";
            FileMainMenuItem.Size = new Size(37, 20);
            FileMainMenuItem.Text = "File";
            // 
            // OpenLinksMainMenuItem
            // 
            OpenLinksMainMenuItem.BackColor = System.Drawing.SystemColors.Control;
            OpenLinksMainMenuItem.Image = Properties.Resources.Open;
            OpenLinksMainMenuItem.Name = "OpenLinksMainMenuItem";
            OpenLinksMainMenuItem.Size = new Size(196, 22);
            OpenLinksMainMenuItem.Text = "Open links";
            OpenLinksMainMenuItem.Click += OpenLinksMenuItem_Click;
            // 
            // AddLinksMainMenuItem
            // 
            AddLinksMainMenuItem.Image = Properties.Resources.Add;
            AddLinksMainMenuItem.Name = "AddLinksMainMenuItem";
            AddLinksMainMenuItem.Size = new Size(196, 22);
            AddLinksMainMenuItem.Text = "Add links";
            AddLinksMainMenuItem.Click += AddLinksMenuItem_Click;
            // 
            // GetLinksFromMainMenuItem
            // 
            GetLinksFromMainMenuItem.DropDownItems.AddRange(new ToolStripItem[] { GetLinksFromHTMMainMenuItem, GetLinksFromTXTMainMenuItem, GetLinksFromPlainTXTMainMenuItem, GetLinksFromClipboardMainMenuItem });
            GetLinksFromMainMenuItem.Image = Properties.Resources.GetOrange;
            GetLinksFromMainMenuItem.Name = "GetLinksFromMainMenuItem";
            GetLinksFromMainMenuItem.Size = new Size(196, 22);
            GetLinksFromMainMenuItem.Text = "Get links from";
            // 
            // GetLinksFromHTMMainMenuItem
            // 
            GetLinksFromHTMMainMenuItem.Image = Properties.Resources.FireFox;
            GetLinksFromHTMMainMenuItem.Name = "GetLinksFromHTMMainMenuItem";
            GetLinksFromHTMMainMenuItem.Size = new Size(224, 22);
            GetLinksFromHTMMainMenuItem.Text = "From .htm file";
            GetLinksFromHTMMainMenuItem.Click += GetLinksFromHTMMainMenuItem_Click;
            // 
            // GetLinksFromTXTMainMenuItem
            // 
            GetLinksFromTXTMainMenuItem.Image = Properties.Resources.TxtFile;
            GetLinksFromTXTMainMenuItem.Name = "GetLinksFromTXTMainMenuItem";
            GetLinksFromTXTMainMenuItem.Size = new Size(224, 22);
            GetLinksFromTXTMainMenuItem.Text = "From .txt file (FF QuickNote)";
            GetLinksFromTXTMainMenuItem.Click += GetLinksFromTXTMainMenuItem_Click;
            // 
            // GetLinksFromPlainTXTMainMenuItem
            // 
            GetLinksFromPlainTXTMainMenuItem.Image = Properties.Resources.TxtFile;
            GetLinksFromPlainTXTMainMenuItem.Name = "GetLinksFromPlainTXTMainMenuItem";
            GetLinksFromPlainTXTMainMenuItem.Size = new Size(224, 22);
            GetLinksFromPlainTXTMainMenuItem.Text = "From .txt file (Plain URLs)";
            GetLinksFromPlainTXTMainMenuItem.Click += GetLinksFromPlainTXTMainMenuItem_Click;
            // 
            // GetLinksFromClipboardMainMenuItem
            // 
            GetLinksFromClipboardMainMenuItem.Image = Properties.Resources.GetOrange;
            GetLinksFromClipboardMainMenuItem.Name = "GetLinksFromClipboardMainMenuItem";
            GetLinksFromClipboardMainMenuItem.Size = new Size(224, 22);
            GetLinksFromClipboardMainMenuItem.Text = "From clipboard";
            GetLinksFromClipboardMainMenuItem.Click += GetLinksFromClipboardMenuItem_Click;
            // 
            // toolStripSeparator7
            // 
            toolStripSeparator7.Name = "toolStripSeparator7";
            toolStripSeparator7.Size = new Size(193, 6);
            // 
            // SaveToFileMainMenuItem
            // 
            SaveToFileMainMenuItem.Image = Properties.Resources.Save;
            SaveToFileMainMenuItem.Name = "SaveToFileMainMenuItem";
            SaveToFileMainMenuItem.Size = new Size(196, 22);
            SaveToFileMainMenuItem.Text = "Save links to file";
            SaveToFileMainMenuItem.Click += SaveToFileLinksMenuItem_Click;
            // 
            // CopyToClipboardMainMenuItem
            // 
            CopyToClipboardMainMenuItem.Image = Properties.Resources.Copy;
            CopyToClipboardMainMenuItem.Name = "CopyToClipboardMainMenuItem";
            CopyToClipboardMainMenuItem.Size = new Size(196, 22);
            CopyToClipboardMainMenuItem.Text = "Copy links to clipboard";
            CopyToClipboardMainMenuItem.Click += CopyAllLinksMenuItem_Click;
            // 
            // CopyForumLinksMainMenuItem
            // 
            CopyForumLinksMainMenuItem.Image = Properties.Resources.Forum;
            CopyForumLinksMainMenuItem.Name = "CopyForumLinksMainMenuItem";
            CopyForumLinksMainMenuItem.Size = new Size(196, 22);
            CopyForumLinksMainMenuItem.Text = "Copy forum links";
            CopyForumLinksMainMenuItem.Click += CopyAllForumLinksMenuItem_Click;
            // 
            // toolStripSeparator6
            // 
            toolStripSeparator6.Name = "toolStripSeparator6";
            toolStripSeparator6.Size = new Size(193, 6);
            // 
            // ExitMainMenuItem
            // 
            ExitMainMenuItem.Image = Properties.Resources.Delete;
            ExitMainMenuItem.Name = "ExitMainMenuItem";
            ExitMainMenuItem.Size = new Size(196, 22);
            ExitMainMenuItem.Text = "Exit";
            ExitMainMenuItem.Click += ExitMainMenuItem_Click;
            // 
            // PreviewDownloadMenuItem
            // 
            PreviewDownloadMenuItem.DropDownItems.AddRange(new ToolStripItem[] { ClearPreviewDirectoryMenuItem, DeletePreviewsNotInListMenuItem });
            PreviewDownloadMenuItem.Name = "PreviewDownloadMenuItem";
            PreviewDownloadMenuItem.Size = new Size(65, 20);
            PreviewDownloadMenuItem.Text = "Previews";
            // 
            // ClearPreviewDirectoryMenuItem
            // 
            ClearPreviewDirectoryMenuItem.Image = Properties.Resources.ClearPreviews;
            ClearPreviewDirectoryMenuItem.Name = "ClearPreviewDirectoryMenuItem";
            ClearPreviewDirectoryMenuItem.Size = new Size(208, 22);
            ClearPreviewDirectoryMenuItem.Text = "Clear preview directory";
            ClearPreviewDirectoryMenuItem.Click += ClearPreviewDirectoryMenuItem_Click;
            // 
            // DeletePreviewsNotInListMenuItem
            // 
            DeletePreviewsNotInListMenuItem.Image = Properties.Resources.Remove;
            DeletePreviewsNotInListMenuItem.Name = "DeletePreviewsNotInListMenuItem";
            DeletePreviewsNotInListMenuItem.Size = new Size(208, 22);
            DeletePreviewsNotInListMenuItem.Text = "Delete previews not in list";
            DeletePreviewsNotInListMenuItem.Click += DeletePreviewsNotInListMenuItem_Click;
            // 
            // SettingsMainMenuItem
            // 
            SettingsMainMenuItem.CheckOnClick = true;
            SettingsMainMenuItem.DropDownItems.AddRange(new ToolStripItem[] { SettingsMenuItem, PluginManagerMenuItem, toolStripSeparator8, SetTimerMenuItem, toolStripSeparator9, CheckForUpdatesMenuItem });
            SettingsMainMenuItem.Name = "SettingsMainMenuItem";
            SettingsMainMenuItem.Size = new Size(61, 20);
            SettingsMainMenuItem.Text = "Settings";
            // 
            // SettingsMenuItem
            // 
            SettingsMenuItem.Image = Properties.Resources.Settings;
            SettingsMenuItem.Name = "SettingsMenuItem";
            SettingsMenuItem.ShowShortcutKeys = false;
            SettingsMenuItem.Size = new Size(165, 22);
            SettingsMenuItem.Text = "Settings";
            SettingsMenuItem.Click += SettingsMenuItem_Click;
            // 
            // PluginManagerMenuItem
            // 
            PluginManagerMenuItem.Image = Properties.Resources.Plugin;
            PluginManagerMenuItem.Name = "PluginManagerMenuItem";
            PluginManagerMenuItem.Size = new Size(165, 22);
            PluginManagerMenuItem.Text = "Plugin manager";
            PluginManagerMenuItem.Click += PluginManagerMenuItem_Click;
            // 
            // toolStripSeparator8
            // 
            toolStripSeparator8.Name = "toolStripSeparator8";
            toolStripSeparator8.Size = new Size(162, 6);
            // 
            // SetTimerMenuItem
            // 
            SetTimerMenuItem.Image = Properties.Resources.Timer;
            SetTimerMenuItem.Name = "SetTimerMenuItem";
            SetTimerMenuItem.Size = new Size(165, 22);
            SetTimerMenuItem.Text = "Timers";
            SetTimerMenuItem.Click += SetTimerMenuItem_Click;
            // 
            // toolStripSeparator9
            // 
            toolStripSeparator9.Name = "toolStripSeparator9";
            toolStripSeparator9.Size = new Size(162, 6);
            // 
            // CheckForUpdatesMenuItem
            // 
            CheckForUpdatesMenuItem.Image = Properties.Resources.Search;
            CheckForUpdatesMenuItem.Name = "CheckForUpdatesMenuItem";
            CheckForUpdatesMenuItem.Size = new Size(165, 22);
            CheckForUpdatesMenuItem.Text = "Check for update";
            CheckForUpdatesMenuItem.Click += CheckForUpdatesMenuItem_Click;
            // 
            // HelpMainMenuItem
            // 
            HelpMainMenuItem.DropDownItems.AddRange(new ToolStripItem[] { HelpMenuItem, SupportMenuItem, HomeForumMenuItem, GetIIIUploaderMenuItem, AboutHelpMenuItem });
            HelpMainMenuItem.Name = "HelpMainMenuItem";
            HelpMainMenuItem.Size = new Size(44, 20);
            HelpMainMenuItem.Text = "Help";
            // 
            // HelpMenuItem
            // 
            HelpMenuItem.DropDownItems.AddRange(new ToolStripItem[] { RussianHelpMenuItem, EnglishHelpMenuItem });
            HelpMenuItem.Image = Properties.Resources.Help;
            HelpMenuItem.Name = "HelpMenuItem";
            HelpMenuItem.Size = new Size(152, 22);
            HelpMenuItem.Text = "Help";
            // 
            // RussianHelpMenuItem
            // 
            RussianHelpMenuItem.Image = Properties.Resources.Language;
            RussianHelpMenuItem.Name = "RussianHelpMenuItem";
            RussianHelpMenuItem.Size = new Size(166, 22);
            RussianHelpMenuItem.Text = "Russian language";
            RussianHelpMenuItem.Click += RussianHelpMenuItem_Click;
            // 
            // EnglishHelpMenuItem
            // 
            EnglishHelpMenuItem.Image = Properties.Resources.Language;
            EnglishHelpMenuItem.Name = "EnglishHelpMenuItem";
            EnglishHelpMenuItem.Size = new Size(166, 22);
            EnglishHelpMenuItem.Text = "English language";
            EnglishHelpMenuItem.Click += EnglishHelpMenuItem_Click;
            // 
            // SupportMenuItem
            // 
            SupportMenuItem.Image = Properties.Resources.Support;
            SupportMenuItem.ImageAlign = ContentAlignment.MiddleLeft;
            SupportMenuItem.Name = "SupportMenuItem";
            SupportMenuItem.Size = new Size(152, 22);
            SupportMenuItem.Text = "Support";
            SupportMenuItem.Click += SupportMenuItem_Click;
            // 
            // HomeForumMenuItem
            // 
            HomeForumMenuItem.Image = Properties.Resources.HomeSmall;
            HomeForumMenuItem.ImageAlign = ContentAlignment.MiddleLeft;
            HomeForumMenuItem.Name = "HomeForumMenuItem";
            HomeForumMenuItem.Size = new Size(152, 22);
            HomeForumMenuItem.Text = "Home forum";
            HomeForumMenuItem.Click += HomeForumMenuItem_Click;
            // 
            // GetIIIUploaderMenuItem
            // 
            GetIIIUploaderMenuItem.Image = Properties.Resources.IIIUIcon;
            GetIIIUploaderMenuItem.Name = "GetIIIUploaderMenuItem";
            GetIIIUploaderMenuItem.Size = new Size(152, 22);
            GetIIIUploaderMenuItem.Text = "Get IIIUploader";
            GetIIIUploaderMenuItem.Click += GetIIIUploaderMenuItem_Click;
            // 
            // AboutHelpMenuItem
            // 
            AboutHelpMenuItem.Image = Properties.Resources.Info;
            AboutHelpMenuItem.Name = "AboutHelpMenuItem";
            AboutHelpMenuItem.Size = new Size(152, 22);
            AboutHelpMenuItem.Text = "About...";
            AboutHelpMenuItem.Click += AboutHelpMenuItem_Click;
            // 
            // PreviewModeMenuItem
            // 
            PreviewModeMenuItem.Alignment = ToolStripItemAlignment.Right;
            PreviewModeMenuItem.Image = Properties.Resources.Pictures;
            PreviewModeMenuItem.Name = "PreviewModeMenuItem";
            PreviewModeMenuItem.Size = new Size(110, 20);
            PreviewModeMenuItem.Text = "Preview mode";
            PreviewModeMenuItem.Click += ShowPreviewsAllMenuItem_Click;
            // 
            // AgentMenuItem
            // 
            AgentMenuItem.Alignment = ToolStripItemAlignment.Right;
            AgentMenuItem.Image = Properties.Resources.Agent;
            AgentMenuItem.Name = "AgentMenuItem";
            AgentMenuItem.Size = new Size(87, 20);
            AgentMenuItem.Text = "Use agent";
            AgentMenuItem.Click += AgentMenuItem_Click;
            // 
            // DonateMenuItem
            // 
            DonateMenuItem.Alignment = ToolStripItemAlignment.Right;
            DonateMenuItem.Image = Properties.Resources.Donate;
            DonateMenuItem.Name = "DonateMenuItem";
            DonateMenuItem.Size = new Size(73, 20);
            DonateMenuItem.Text = "Donate";
            DonateMenuItem.Click += DonateMenuItem_Click;
            // 
            // ServerGroupBox
            // 
            ServerGroupBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            ServerGroupBox.Controls.Add(pictureBox1);
            ServerGroupBox.Controls.Add(DownloadPreviewsCheckBox);
            ServerGroupBox.Controls.Add(ShowPreviewsCheckBox);
            ServerGroupBox.Controls.Add(DisconnectCheckBox);
            ServerGroupBox.Controls.Add(GetFileSizeCheckBox);
            ServerGroupBox.Controls.Add(SpecifySubfolderCheckBox);
            ServerGroupBox.Controls.Add(WatchClipboardCheckBox);
            ServerGroupBox.Controls.Add(GetForumLinksCheckBox);
            ServerGroupBox.Controls.Add(ShutdownCheckBox);
            ServerGroupBox.Controls.Add(RenameCheckBox);
            ServerGroupBox.Location = new Point(2, 22);
            ServerGroupBox.Name = "ServerGroupBox";
            ServerGroupBox.Size = new Size(636, 46);
            ServerGroupBox.TabIndex = 18;
            ServerGroupBox.TabStop = false;
            // 
            // pictureBox1
            // 
            pictureBox1.BackColor = Color.Transparent;
            pictureBox1.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox1.Enabled = false;
            pictureBox1.Image = Properties.Resources.Line;
            pictureBox1.Location = new Point(109, 22);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new Size(16, 12);
            pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
            pictureBox1.TabIndex = 907;
            pictureBox1.TabStop = false;
            // 
            // DownloadPreviewsCheckBox
            // 
            DownloadPreviewsCheckBox.AutoSize = true;
            DownloadPreviewsCheckBox.BackColor = Color.Transparent;
            DownloadPreviewsCheckBox.Cursor = Cursors.Default;
            DownloadPreviewsCheckBox.FlatStyle = FlatStyle.Flat;
            DownloadPreviewsCheckBox.Location = new Point(104, 8);
            DownloadPreviewsCheckBox.Name = "DownloadPreviewsCheckBox";
            DownloadPreviewsCheckBox.Size = new Size(116, 17);
            DownloadPreviewsCheckBox.TabIndex = 1;
            DownloadPreviewsCheckBox.Text = "Download previews";
            DownloadPreviewsCheckBox.UseVisualStyleBackColor = false;
            DownloadPreviewsCheckBox.CheckedChanged += DownloadPreviewsCheckBox_CheckedChanged;
            // 
            // ShowPreviewsCheckBox
            // 
            ShowPreviewsCheckBox.AutoSize = true;
            ShowPreviewsCheckBox.BackColor = Color.Transparent;
            ShowPreviewsCheckBox.Cursor = Cursors.Default;
            ShowPreviewsCheckBox.FlatStyle = FlatStyle.Flat;
            ShowPreviewsCheckBox.Location = new Point(125, 25);
            ShowPreviewsCheckBox.Name = "ShowPreviewsCheckBox";
            ShowPreviewsCheckBox.Size = new Size(98, 17);
            ShowPreviewsCheckBox.TabIndex = 4;
            ShowPreviewsCheckBox.Text = "Show previews ";
            ShowPreviewsCheckBox.UseVisualStyleBackColor = false;
            // 
            // DisconnectCheckBox
            // 
            DisconnectCheckBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            DisconnectCheckBox.AutoSize = true;
            DisconnectCheckBox.BackColor = Color.Transparent;
            DisconnectCheckBox.Cursor = Cursors.Default;
            DisconnectCheckBox.FlatStyle = FlatStyle.Flat;
            DisconnectCheckBox.ForeColor = System.Drawing.SystemColors.ControlText;
            DisconnectCheckBox.Location = new Point(459, 18);
            DisconnectCheckBox.Name = "DisconnectCheckBox";
            DisconnectCheckBox.Size = new Size(77, 17);
            DisconnectCheckBox.TabIndex = 6;
            DisconnectCheckBox.Text = "Disconnect";
            DisconnectCheckBox.UseVisualStyleBackColor = false;
            DisconnectCheckBox.CheckedChanged += DisconnectCheckBox_CheckedChanged;
            // 
            // GetFileSizeCheckBox
            // 
            GetFileSizeCheckBox.AutoSize = true;
            GetFileSizeCheckBox.BackColor = Color.Transparent;
            GetFileSizeCheckBox.Cursor = Cursors.Default;
            GetFileSizeCheckBox.FlatStyle = FlatStyle.Flat;
            GetFileSizeCheckBox.Location = new Point(6, 25);
            GetFileSizeCheckBox.Name = "GetFileSizeCheckBox";
            GetFileSizeCheckBox.Size = new Size(82, 17);
            GetFileSizeCheckBox.TabIndex = 5;
            GetFileSizeCheckBox.Text = "Get files size";
            GetFileSizeCheckBox.UseVisualStyleBackColor = false;
            // 
            // SpecifySubfolderCheckBox
            // 
            SpecifySubfolderCheckBox.AutoSize = true;
            SpecifySubfolderCheckBox.BackColor = Color.Transparent;
            SpecifySubfolderCheckBox.Cursor = Cursors.Default;
            SpecifySubfolderCheckBox.FlatStyle = FlatStyle.Flat;
            SpecifySubfolderCheckBox.Location = new Point(235, 25);
            SpecifySubfolderCheckBox.Name = "SpecifySubfolderCheckBox";
            SpecifySubfolderCheckBox.Size = new Size(104, 17);
            SpecifySubfolderCheckBox.TabIndex = 3;
            SpecifySubfolderCheckBox.Text = "Specify subfolder";
            SpecifySubfolderCheckBox.UseVisualStyleBackColor = false;
            SpecifySubfolderCheckBox.CheckedChanged += SpecifySubfolderCheckBox_CheckedChanged;
            // 
            // WatchClipboardCheckBox
            // 
            WatchClipboardCheckBox.AutoSize = true;
            WatchClipboardCheckBox.BackColor = Color.Transparent;
            WatchClipboardCheckBox.Cursor = Cursors.Default;
            WatchClipboardCheckBox.FlatStyle = FlatStyle.Flat;
            WatchClipboardCheckBox.Location = new Point(235, 8);
            WatchClipboardCheckBox.Name = "WatchClipboardCheckBox";
            WatchClipboardCheckBox.Size = new Size(101, 17);
            WatchClipboardCheckBox.TabIndex = 3;
            WatchClipboardCheckBox.Text = "Watch clipboard";
            WatchClipboardCheckBox.UseVisualStyleBackColor = false;
            WatchClipboardCheckBox.CheckedChanged += WatchClipboardCheckBox_CheckedChanged;
            // 
            // GetForumLinksCheckBox
            // 
            GetForumLinksCheckBox.AutoSize = true;
            GetForumLinksCheckBox.BackColor = Color.Transparent;
            GetForumLinksCheckBox.Cursor = Cursors.Default;
            GetForumLinksCheckBox.FlatStyle = FlatStyle.Flat;
            GetForumLinksCheckBox.Location = new Point(349, 18);
            GetForumLinksCheckBox.Name = "GetForumLinksCheckBox";
            GetForumLinksCheckBox.Size = new Size(93, 17);
            GetForumLinksCheckBox.TabIndex = 3;
            GetForumLinksCheckBox.Text = "Get forum links";
            GetForumLinksCheckBox.UseVisualStyleBackColor = false;
            GetForumLinksCheckBox.CheckedChanged += GetForumLinksCheckBox_CheckedChanged;
            // 
            // ShutdownCheckBox
            // 
            ShutdownCheckBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            ShutdownCheckBox.AutoSize = true;
            ShutdownCheckBox.BackColor = Color.Transparent;
            ShutdownCheckBox.Cursor = Cursors.Default;
            ShutdownCheckBox.FlatStyle = FlatStyle.Flat;
            ShutdownCheckBox.ForeColor = System.Drawing.SystemColors.ControlText;
            ShutdownCheckBox.Location = new Point(542, 18);
            ShutdownCheckBox.Name = "ShutdownCheckBox";
            ShutdownCheckBox.Size = new Size(88, 17);
            ShutdownCheckBox.TabIndex = 2;
            ShutdownCheckBox.Text = "Shutdown PC";
            ShutdownCheckBox.UseVisualStyleBackColor = false;
            ShutdownCheckBox.CheckedChanged += ShutdownCheckBox_CheckedChanged;
            // 
            // RenameCheckBox
            // 
            RenameCheckBox.AutoSize = true;
            RenameCheckBox.BackColor = Color.Transparent;
            RenameCheckBox.Cursor = Cursors.Default;
            RenameCheckBox.FlatStyle = FlatStyle.Flat;
            RenameCheckBox.Location = new Point(6, 8);
            RenameCheckBox.Name = "RenameCheckBox";
            RenameCheckBox.Size = new Size(84, 17);
            RenameCheckBox.TabIndex = 0;
            RenameCheckBox.Text = "Rename files";
            RenameCheckBox.UseVisualStyleBackColor = false;
            RenameCheckBox.CheckedChanged += RenameCheckBox_CheckedChanged;
            // 
            // MainSplitContainer
            // 
            MainSplitContainer.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            MainSplitContainer.BorderStyle = BorderStyle.FixedSingle;
            MainSplitContainer.Location = new Point(2, 98);
            MainSplitContainer.Name = "MainSplitContainer";
            MainSplitContainer.Orientation = Orientation.Horizontal;
            // 
            // MainSplitContainer.Panel1
            // 
            MainSplitContainer.Panel1.AutoScroll = true;
            MainSplitContainer.Panel1.BackColor = System.Drawing.SystemColors.Control;
            MainSplitContainer.Panel1.Controls.Add(LockBox);
            MainSplitContainer.Panel1.Controls.Add(DownloadButton);
            MainSplitContainer.Panel1.Controls.Add(label4);
            MainSplitContainer.Panel1.Controls.Add(label2);
            MainSplitContainer.Panel1.Controls.Add(StartingNumberBox);
            MainSplitContainer.Panel1.Controls.Add(ZeroPaddingBox);
            MainSplitContainer.Panel1.Controls.Add(ConcurrentDownloadsBox);
            MainSplitContainer.Panel1.Controls.Add(MainTabControl);
            MainSplitContainer.Panel1.Controls.Add(DefaultFileNamePanel);
            MainSplitContainer.Panel1.Controls.Add(label3);
            MainSplitContainer.Panel1.Controls.Add(FileNameLabel);
            MainSplitContainer.Panel1.Controls.Add(label1);
            MainSplitContainer.Panel1.Controls.Add(SetFolderButton);
            MainSplitContainer.Panel1.Controls.Add(ProgressBar);
            MainSplitContainer.Panel1.Controls.Add(DefaultFolderBox);
            MainSplitContainer.Panel1.Controls.Add(CancelAllButton);
            // 
            // MainSplitContainer.Panel2
            // 
            MainSplitContainer.Panel2.Controls.Add(SplitLogPreview);
            MainSplitContainer.Size = new Size(841, 513);
            MainSplitContainer.SplitterDistance = 341;
            MainSplitContainer.TabIndex = 20;
            // 
            // LockBox
            // 
            LockBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            LockBox.Cursor = Cursors.Hand;
            LockBox.Image = Properties.Resources.Lock;
            LockBox.Location = new Point(400, 301);
            LockBox.Name = "LockBox";
            LockBox.Size = new Size(16, 16);
            LockBox.SizeMode = PictureBoxSizeMode.AutoSize;
            LockBox.TabIndex = 910;
            LockBox.TabStop = false;
            LockBox.Click += LockBox_Click;
            // 
            // label4
            // 
            label4.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            label4.AutoSize = true;
            label4.Location = new Point(421, 302);
            label4.Name = "label4";
            label4.Size = new Size(73, 13);
            label4.TabIndex = 909;
            label4.Text = "Zero padding:";
            // 
            // label2
            // 
            label2.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            label2.AutoSize = true;
            label2.Location = new Point(548, 302);
            label2.Name = "label2";
            label2.Size = new Size(116, 13);
            label2.TabIndex = 909;
            label2.Text = "Concurrent downloads:";
            // 
            // StartingNumberBox
            // 
            StartingNumberBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            StartingNumberBox.BorderStyle = BorderStyle.FixedSingle;
            StartingNumberBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            StartingNumberBox.Location = new Point(341, 297);
            StartingNumberBox.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
            StartingNumberBox.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            StartingNumberBox.Name = "StartingNumberBox";
            StartingNumberBox.Size = new Size(54, 23);
            StartingNumberBox.TabIndex = 908;
            StartingNumberBox.TextAlign = HorizontalAlignment.Center;
            StartingNumberBox.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // ZeroPaddingBox
            // 
            ZeroPaddingBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            ZeroPaddingBox.BorderStyle = BorderStyle.FixedSingle;
            ZeroPaddingBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            ZeroPaddingBox.Location = new Point(500, 297);
            ZeroPaddingBox.Maximum = new decimal(new int[] { 5, 0, 0, 0 });
            ZeroPaddingBox.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            ZeroPaddingBox.Name = "ZeroPaddingBox";
            ZeroPaddingBox.Size = new Size(43, 23);
            ZeroPaddingBox.TabIndex = 908;
            ZeroPaddingBox.TextAlign = HorizontalAlignment.Center;
            ZeroPaddingBox.Value = new decimal(new int[] { 4, 0, 0, 0 });
            ZeroPaddingBox.ValueChanged += ZeroPaddingBox_ValueChanged;
            // 
            // ConcurrentDownloadsBox
            // 
            ConcurrentDownloadsBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            ConcurrentDownloadsBox.BorderStyle = BorderStyle.FixedSingle;
            ConcurrentDownloadsBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            ConcurrentDownloadsBox.Location = new Point(670, 297);
            ConcurrentDownloadsBox.Maximum = new decimal(new int[] { 20, 0, 0, 0 });
            ConcurrentDownloadsBox.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            ConcurrentDownloadsBox.Name = "ConcurrentDownloadsBox";
            ConcurrentDownloadsBox.Size = new Size(43, 23);
            ConcurrentDownloadsBox.TabIndex = 908;
            ConcurrentDownloadsBox.TextAlign = HorizontalAlignment.Center;
            ConcurrentDownloadsBox.Value = new decimal(new int[] { 1, 0, 0, 0 });
            ConcurrentDownloadsBox.ValueChanged += ConcurrentDownloadsBox_ValueChanged;
            // 
            // MainTabControl
            // 
            MainTabControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            MainTabControl.Appearance = TabAppearance.FlatButtons;
            MainTabControl.Controls.Add(WaitPage);
            MainTabControl.Controls.Add(ActivePage);
            MainTabControl.Controls.Add(CompletedPage);
            MainTabControl.Controls.Add(ErrorPage);
            MainTabControl.Cursor = Cursors.Default;
            MainTabControl.ImageList = TabsImageList;
            MainTabControl.ItemSize = new Size(200, 22);
            MainTabControl.Location = new Point(0, 1);
            MainTabControl.Multiline = true;
            MainTabControl.Name = "MainTabControl";
            MainTabControl.Padding = new Point(6, 4);
            MainTabControl.SelectedIndex = 0;
            MainTabControl.Size = new Size(839, 269);
            MainTabControl.SizeMode = TabSizeMode.Fixed;
            MainTabControl.TabIndex = 894;
            // 
            // WaitPage
            // 
            WaitPage.BackColor = System.Drawing.SystemColors.ControlLight;
            WaitPage.BackgroundImageLayout = ImageLayout.Center;
            WaitPage.Controls.Add(WaitLinksList);
            WaitPage.ImageIndex = 0;
            WaitPage.Location = new Point(4, 26);
            WaitPage.Name = "WaitPage";
            WaitPage.Size = new Size(831, 239);
            WaitPage.TabIndex = 0;
            WaitPage.Text = "Wait - 0";
            WaitPage.UseVisualStyleBackColor = true;
            // 
            // WaitLinksList
            // 
            WaitLinksList.AllowDrop = true;
            WaitLinksList.BackColor = System.Drawing.Color.White;
            WaitLinksList.BorderStyle = BorderStyle.FixedSingle;
            WaitLinksList.CheckBoxes = true;
            WaitLinksList.Columns.AddRange(new ColumnHeader[] { WLinkColumn, WFilePathColumn, WPreviewLinkColumn, WSizeColumn, WStatusColumn, WPluginColumn });
            WaitLinksList.ContextMenuStrip = WaitContextMenu;
            WaitLinksList.Dock = DockStyle.Fill;
            WaitLinksList.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            WaitLinksList.ForeColor = System.Drawing.Color.Black;
            WaitLinksList.FullRowSelect = true;
            WaitLinksList.GridLines = true;
            WaitLinksList.HideSelection = false;
            WaitLinksList.Location = new Point(0, 0);
            WaitLinksList.Name = "WaitLinksList";
            WaitLinksList.ShowItemToolTips = true;
            WaitLinksList.Size = new Size(831, 239);
            WaitLinksList.SmallImageList = ArrowsImagesList;
            WaitLinksList.StateImageList = stateImgList;
            WaitLinksList.TabIndex = 893;
            WaitLinksList.UseCompatibleStateImageBehavior = false;
            WaitLinksList.View = View.Details;
            WaitLinksList.ColumnClick += WaitLinksList_ColumnClick;
            WaitLinksList.ItemCheck += WaitLinksList_ItemCheck;
            WaitLinksList.ItemChecked += WaitLinksList_ItemChecked;
            WaitLinksList.SelectedIndexChanged += LinksList_SelectedIndexChanged;
            WaitLinksList.DragDrop += WaitLinksList_DragDrop;
            WaitLinksList.DragEnter += AddressBox_DragEnter;
            WaitLinksList.KeyDown += LinksList_KeyDown;
            // 
            // WLinkColumn
            // 
            WLinkColumn.Text = "Link";
            WLinkColumn.Width = 394;
            // 
            // WFilePathColumn
            // 
            WFilePathColumn.Text = "File path";
            WFilePathColumn.Width = 279;
            // 
            // WPreviewLinkColumn
            // 
            WPreviewLinkColumn.Text = "Preview";
            WPreviewLinkColumn.Width = 0;
            // 
            // WSizeColumn
            // 
            WSizeColumn.Text = "Size";
            // 
            // WStatusColumn
            // 
            WStatusColumn.Text = "Status";
            WStatusColumn.Width = 75;
            // 
            // WPluginColumn
            // 
            WPluginColumn.Text = "Plugin";
            WPluginColumn.Width = 0;
            // 
            // ArrowsImagesList
            // 
            ArrowsImagesList.ImageStream = (ImageListStreamer)resources.GetObject("ArrowsImagesList.ImageStream");
            ArrowsImagesList.TransparentColor = System.Drawing.Color.Transparent;
            ArrowsImagesList.Images.SetKeyName(0, "ArrowDown.ico");
            ArrowsImagesList.Images.SetKeyName(1, "ArrowUp.ico");
            ArrowsImagesList.Images.SetKeyName(2, "Clear.ico");
            // 
            // stateImgList
            // 
            stateImgList.ImageStream = (ImageListStreamer)resources.GetObject("stateImgList.ImageStream");
            stateImgList.TransparentColor = System.Drawing.Color.Transparent;
            stateImgList.Images.SetKeyName(0, "DownloadUnchecked.ico");
            stateImgList.Images.SetKeyName(1, "DownloadChecked.ico");
            // 
            // ActivePage
            // 
            ActivePage.Controls.Add(ActiveLinksList);
            ActivePage.ImageIndex = 1;
            ActivePage.Location = new Point(4, 26);
            ActivePage.Name = "ActivePage";
            ActivePage.Size = new Size(831, 239);
            ActivePage.TabIndex = 1;
            ActivePage.Text = "Active - 0";
            ActivePage.UseVisualStyleBackColor = true;
            // 
            // ActiveLinksList
            // 
            ActiveLinksList.BackColor = System.Drawing.SystemColors.Window;
            ActiveLinksList.BorderStyle = BorderStyle.FixedSingle;
            ActiveLinksList.Columns.AddRange(new ColumnHeader[] { ALinkColumn, AFilePathColumn, APreviewLinkColumn, ASizeColumn, AProgressColumn, APluginColumn });
            ActiveLinksList.ContextMenuStrip = ActiveContextMenu;
            ActiveLinksList.Dock = DockStyle.Fill;
            ActiveLinksList.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            ActiveLinksList.FullRowSelect = true;
            ActiveLinksList.GridLines = true;
            ActiveLinksList.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            ActiveLinksList.HideSelection = false;
            ActiveLinksList.Location = new Point(0, 0);
            ActiveLinksList.Name = "ActiveLinksList";
            ActiveLinksList.ShowItemToolTips = true;
            ActiveLinksList.Size = new Size(831, 239);
            ActiveLinksList.TabIndex = 894;
            ActiveLinksList.UseCompatibleStateImageBehavior = false;
            ActiveLinksList.View = View.Details;
            ActiveLinksList.SelectedIndexChanged += LinksList_SelectedIndexChanged;
            // 
            // ALinkColumn
            // 
            ALinkColumn.Text = "Link";
            ALinkColumn.Width = 370;
            // 
            // AFilePathColumn
            // 
            AFilePathColumn.Text = "File path";
            AFilePathColumn.Width = 279;
            // 
            // APreviewLinkColumn
            // 
            APreviewLinkColumn.Text = "Preview";
            APreviewLinkColumn.Width = 0;
            // 
            // ASizeColumn
            // 
            ASizeColumn.Text = "Size";
            // 
            // AProgressColumn
            // 
            AProgressColumn.Text = "Progress";
            AProgressColumn.Width = 99;
            // 
            // APluginColumn
            // 
            APluginColumn.Text = "Plugin";
            APluginColumn.Width = 0;
            // 
            // ActiveContextMenu
            // 
            ActiveContextMenu.Items.AddRange(new ToolStripItem[] { ActiveCancelMenuItem });
            ActiveContextMenu.Name = "CompletedContextMenu";
            ActiveContextMenu.Size = new Size(177, 26);
            // 
            // ActiveCancelMenuItem
            // 
            ActiveCancelMenuItem.DropDownItems.AddRange(new ToolStripItem[] { ActiveCancelAllMenuItem, ActiveCancelSelectedMenuItem });
            ActiveCancelMenuItem.Image = Properties.Resources.CancelDownload;
            ActiveCancelMenuItem.Name = "ActiveCancelMenuItem";
            ActiveCancelMenuItem.ShowShortcutKeys = false;
            ActiveCancelMenuItem.Size = new Size(176, 22);
            ActiveCancelMenuItem.Text = "Cancel downloading";
            ActiveCancelMenuItem.Click += ActiveCancelSelectedMenuItem_Click;
            // 
            // ActiveCancelAllMenuItem
            // 
            ActiveCancelAllMenuItem.Image = Properties.Resources.All;
            ActiveCancelAllMenuItem.Name = "ActiveCancelAllMenuItem";
            ActiveCancelAllMenuItem.Size = new Size(164, 22);
            ActiveCancelAllMenuItem.Text = "For all links";
            ActiveCancelAllMenuItem.Click += CancelAllButton_Click;
            // 
            // ActiveCancelSelectedMenuItem
            // 
            ActiveCancelSelectedMenuItem.Image = Properties.Resources.Selected;
            ActiveCancelSelectedMenuItem.Name = "ActiveCancelSelectedMenuItem";
            ActiveCancelSelectedMenuItem.Size = new Size(164, 22);
            ActiveCancelSelectedMenuItem.Text = "For selected links";
            ActiveCancelSelectedMenuItem.Click += ActiveCancelSelectedMenuItem_Click;
            // 
            // CompletedPage
            // 
            CompletedPage.Controls.Add(CompletedLinksList);
            CompletedPage.ImageIndex = 2;
            CompletedPage.Location = new Point(4, 26);
            CompletedPage.Name = "CompletedPage";
            CompletedPage.Size = new Size(831, 239);
            CompletedPage.TabIndex = 2;
            CompletedPage.Text = "Completed - 0";
            CompletedPage.UseVisualStyleBackColor = true;
            // 
            // CompletedLinksList
            // 
            CompletedLinksList.BackColor = System.Drawing.SystemColors.Window;
            CompletedLinksList.BorderStyle = BorderStyle.FixedSingle;
            CompletedLinksList.Columns.AddRange(new ColumnHeader[] { CLinkColumn, CFilePathColumn, CPreviewLinkColumn, CSizeColumn, CStatusColumn, CPluginColumn });
            CompletedLinksList.ContextMenuStrip = CompletedContextMenu;
            CompletedLinksList.Dock = DockStyle.Fill;
            CompletedLinksList.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            CompletedLinksList.FullRowSelect = true;
            CompletedLinksList.GridLines = true;
            CompletedLinksList.HideSelection = false;
            CompletedLinksList.Location = new Point(0, 0);
            CompletedLinksList.Name = "CompletedLinksList";
            CompletedLinksList.ShowItemToolTips = true;
            CompletedLinksList.Size = new Size(831, 239);
            CompletedLinksList.SmallImageList = ArrowsImagesList;
            CompletedLinksList.TabIndex = 895;
            CompletedLinksList.UseCompatibleStateImageBehavior = false;
            CompletedLinksList.View = View.Details;
            CompletedLinksList.ColumnClick += WaitLinksList_ColumnClick;
            CompletedLinksList.SelectedIndexChanged += LinksList_SelectedIndexChanged;
            CompletedLinksList.KeyDown += LinksList_KeyDown;
            // 
            // CLinkColumn
            // 
            CLinkColumn.Text = "Link";
            CLinkColumn.Width = 394;
            // 
            // CFilePathColumn
            // 
            CFilePathColumn.Text = "File path";
            CFilePathColumn.Width = 279;
            // 
            // CPreviewLinkColumn
            // 
            CPreviewLinkColumn.Text = "Preview";
            CPreviewLinkColumn.Width = 0;
            // 
            // CSizeColumn
            // 
            CSizeColumn.Text = "Size";
            // 
            // CStatusColumn
            // 
            CStatusColumn.Text = "Status";
            CStatusColumn.Width = 75;
            // 
            // CPluginColumn
            // 
            CPluginColumn.Text = "Plugin";
            CPluginColumn.Width = 0;
            // 
            // CompletedContextMenu
            // 
            CompletedContextMenu.Items.AddRange(new ToolStripItem[] { CompletedMoveToWaitMenuItem, CompletedOpenFolderMenuItem, CompletedOpenFileMenuItem, CompletedClearMenuItem });
            CompletedContextMenu.Name = "CompletedContextMenu";
            CompletedContextMenu.Size = new Size(162, 92);
            // 
            // CompletedMoveToWaitMenuItem
            // 
            CompletedMoveToWaitMenuItem.DropDownItems.AddRange(new ToolStripItem[] { CompletedMoveAllToWaitMenuItem, CompletedMoveSelectedToWaitMenuItem });
            CompletedMoveToWaitMenuItem.Image = Properties.Resources.Wait;
            CompletedMoveToWaitMenuItem.Name = "CompletedMoveToWaitMenuItem";
            CompletedMoveToWaitMenuItem.Size = new Size(161, 22);
            CompletedMoveToWaitMenuItem.Text = "Move to wait list";
            CompletedMoveToWaitMenuItem.Click += CompletedMoveSelectedToWaitMenuItem_Click;
            // 
            // CompletedMoveAllToWaitMenuItem
            // 
            CompletedMoveAllToWaitMenuItem.Image = Properties.Resources.All;
            CompletedMoveAllToWaitMenuItem.Name = "CompletedMoveAllToWaitMenuItem";
            CompletedMoveAllToWaitMenuItem.Size = new Size(145, 22);
            CompletedMoveAllToWaitMenuItem.Text = "All links";
            CompletedMoveAllToWaitMenuItem.Click += CompletedMoveAllToWaitMenuItem_Click;
            // 
            // CompletedMoveSelectedToWaitMenuItem
            // 
            CompletedMoveSelectedToWaitMenuItem.Image = Properties.Resources.Selected;
            CompletedMoveSelectedToWaitMenuItem.Name = "CompletedMoveSelectedToWaitMenuItem";
            CompletedMoveSelectedToWaitMenuItem.Size = new Size(145, 22);
            CompletedMoveSelectedToWaitMenuItem.Text = "Selected links";
            CompletedMoveSelectedToWaitMenuItem.Click += CompletedMoveSelectedToWaitMenuItem_Click;
            // 
            // CompletedOpenFolderMenuItem
            // 
            CompletedOpenFolderMenuItem.Image = Properties.Resources.Folder;
            CompletedOpenFolderMenuItem.Name = "CompletedOpenFolderMenuItem";
            CompletedOpenFolderMenuItem.Size = new Size(161, 22);
            CompletedOpenFolderMenuItem.Text = "Open folder";
            CompletedOpenFolderMenuItem.Click += CompletedOpenFolderMenuItem_Click;
            // 
            // CompletedOpenFileMenuItem
            // 
            CompletedOpenFileMenuItem.Image = Properties.Resources.Pictures;
            CompletedOpenFileMenuItem.Name = "CompletedOpenFileMenuItem";
            CompletedOpenFileMenuItem.Size = new Size(161, 22);
            CompletedOpenFileMenuItem.Text = "Open file";
            CompletedOpenFileMenuItem.Click += CompletedOpenFileMenuItem_Click;
            // 
            // CompletedClearMenuItem
            // 
            CompletedClearMenuItem.Image = Properties.Resources.Delete;
            CompletedClearMenuItem.Name = "CompletedClearMenuItem";
            CompletedClearMenuItem.Size = new Size(161, 22);
            CompletedClearMenuItem.Text = "Clear";
            CompletedClearMenuItem.Click += ClearLinksMenuItem_Click;
            // 
            // ErrorPage
            // 
            ErrorPage.Controls.Add(ErrorLinksList);
            ErrorPage.ImageIndex = 3;
            ErrorPage.Location = new Point(4, 26);
            ErrorPage.Name = "ErrorPage";
            ErrorPage.Size = new Size(831, 239);
            ErrorPage.TabIndex = 3;
            ErrorPage.Text = "Errors - 0";
            ErrorPage.UseVisualStyleBackColor = true;
            // 
            // ErrorLinksList
            // 
            ErrorLinksList.BackColor = System.Drawing.SystemColors.Window;
            ErrorLinksList.BorderStyle = BorderStyle.FixedSingle;
            ErrorLinksList.Columns.AddRange(new ColumnHeader[] { ELinkColumn, EFilePathColumn, EPreviewLinkColumn, ESizeColumn, EErrorColumn, EPluginColumn });
            ErrorLinksList.ContextMenuStrip = ErrorsContextMenu;
            ErrorLinksList.Dock = DockStyle.Fill;
            ErrorLinksList.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            ErrorLinksList.FullRowSelect = true;
            ErrorLinksList.GridLines = true;
            ErrorLinksList.HideSelection = false;
            ErrorLinksList.Location = new Point(0, 0);
            ErrorLinksList.Name = "ErrorLinksList";
            ErrorLinksList.ShowItemToolTips = true;
            ErrorLinksList.Size = new Size(831, 239);
            ErrorLinksList.SmallImageList = ArrowsImagesList;
            ErrorLinksList.TabIndex = 896;
            ErrorLinksList.UseCompatibleStateImageBehavior = false;
            ErrorLinksList.View = View.Details;
            ErrorLinksList.ColumnClick += WaitLinksList_ColumnClick;
            ErrorLinksList.SelectedIndexChanged += LinksList_SelectedIndexChanged;
            ErrorLinksList.KeyDown += LinksList_KeyDown;
            // 
            // ELinkColumn
            // 
            ELinkColumn.Text = "Link";
            ELinkColumn.Width = 394;
            // 
            // EFilePathColumn
            // 
            EFilePathColumn.Text = "File path";
            EFilePathColumn.Width = 279;
            // 
            // EPreviewLinkColumn
            // 
            EPreviewLinkColumn.Text = "Preview";
            EPreviewLinkColumn.Width = 0;
            // 
            // ESizeColumn
            // 
            ESizeColumn.Text = "Size";
            // 
            // EErrorColumn
            // 
            EErrorColumn.Text = "Error";
            EErrorColumn.Width = 75;
            // 
            // EPluginColumn
            // 
            EPluginColumn.Text = "Plugin";
            EPluginColumn.Width = 0;
            // 
            // ErrorsContextMenu
            // 
            ErrorsContextMenu.Items.AddRange(new ToolStripItem[] { ErrorsMoveToWaitMenuItem, ErrOpenLinksMenuItem, ErrorsClearMenuItem });
            ErrorsContextMenu.Name = "CompletedContextMenu";
            ErrorsContextMenu.Size = new Size(189, 70);
            // 
            // ErrorsMoveToWaitMenuItem
            // 
            ErrorsMoveToWaitMenuItem.DropDownItems.AddRange(new ToolStripItem[] { ErrorsMoveToWaitAllMenuItem, ErrorsMoveToWaitSelectedMenuItem });
            ErrorsMoveToWaitMenuItem.Image = Properties.Resources.Wait;
            ErrorsMoveToWaitMenuItem.Name = "ErrorsMoveToWaitMenuItem";
            ErrorsMoveToWaitMenuItem.Size = new Size(188, 22);
            ErrorsMoveToWaitMenuItem.Text = "Move to wait list";
            ErrorsMoveToWaitMenuItem.Click += ErrorsMoveToWaitSelectedMenuItem_Click;
            // 
            // ErrorsMoveToWaitAllMenuItem
            // 
            ErrorsMoveToWaitAllMenuItem.Image = Properties.Resources.All;
            ErrorsMoveToWaitAllMenuItem.Name = "ErrorsMoveToWaitAllMenuItem";
            ErrorsMoveToWaitAllMenuItem.Size = new Size(145, 22);
            ErrorsMoveToWaitAllMenuItem.Text = "All links";
            ErrorsMoveToWaitAllMenuItem.Click += ErrorsMoveToWaitAllMenuItem_Click;
            // 
            // ErrorsMoveToWaitSelectedMenuItem
            // 
            ErrorsMoveToWaitSelectedMenuItem.Image = Properties.Resources.Selected;
            ErrorsMoveToWaitSelectedMenuItem.Name = "ErrorsMoveToWaitSelectedMenuItem";
            ErrorsMoveToWaitSelectedMenuItem.Size = new Size(145, 22);
            ErrorsMoveToWaitSelectedMenuItem.Text = "Selected links";
            ErrorsMoveToWaitSelectedMenuItem.Click += ErrorsMoveToWaitSelectedMenuItem_Click;
            // 
            // ErrOpenLinksMenuItem
            // 
            ErrOpenLinksMenuItem.DropDownItems.AddRange(new ToolStripItem[] { ErrOpenAllLinksInBrowserMenuItem, ErrOpenSelectedLinksInBrowserMenuItem });
            ErrOpenLinksMenuItem.Image = Properties.Resources.FireFox;
            ErrOpenLinksMenuItem.Name = "ErrOpenLinksMenuItem";
            ErrOpenLinksMenuItem.Size = new Size(188, 22);
            ErrOpenLinksMenuItem.Text = "Open links in browser";
            ErrOpenLinksMenuItem.Click += OpenSelectedLinksInBrowserMenuItem_Click;
            // 
            // ErrOpenAllLinksInBrowserMenuItem
            // 
            ErrOpenAllLinksInBrowserMenuItem.Image = Properties.Resources.All;
            ErrOpenAllLinksInBrowserMenuItem.Name = "ErrOpenAllLinksInBrowserMenuItem";
            ErrOpenAllLinksInBrowserMenuItem.Size = new Size(145, 22);
            ErrOpenAllLinksInBrowserMenuItem.Text = "All links";
            ErrOpenAllLinksInBrowserMenuItem.Click += OpenAllLinksInBrowserMenuItem_Click;
            // 
            // ErrOpenSelectedLinksInBrowserMenuItem
            // 
            ErrOpenSelectedLinksInBrowserMenuItem.Image = Properties.Resources.Selected;
            ErrOpenSelectedLinksInBrowserMenuItem.Name = "ErrOpenSelectedLinksInBrowserMenuItem";
            ErrOpenSelectedLinksInBrowserMenuItem.Size = new Size(145, 22);
            ErrOpenSelectedLinksInBrowserMenuItem.Text = "Selected links";
            ErrOpenSelectedLinksInBrowserMenuItem.Click += OpenSelectedLinksInBrowserMenuItem_Click;
            // 
            // ErrorsClearMenuItem
            // 
            ErrorsClearMenuItem.Image = Properties.Resources.Delete;
            ErrorsClearMenuItem.Name = "ErrorsClearMenuItem";
            ErrorsClearMenuItem.Size = new Size(188, 22);
            ErrorsClearMenuItem.Text = "Clear";
            ErrorsClearMenuItem.Click += ClearLinksMenuItem_Click;
            // 
            // TabsImageList
            // 
            TabsImageList.ImageStream = (ImageListStreamer)resources.GetObject("TabsImageList.ImageStream");
            TabsImageList.TransparentColor = System.Drawing.Color.Transparent;
            TabsImageList.Images.SetKeyName(0, "Wait.ico");
            TabsImageList.Images.SetKeyName(1, "Active.ico");
            TabsImageList.Images.SetKeyName(2, "Completed.ico");
            TabsImageList.Images.SetKeyName(3, "Error.ico");
            // 
            // DefaultFileNamePanel
            // 
            DefaultFileNamePanel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            DefaultFileNamePanel.BorderStyle = BorderStyle.FixedSingle;
            DefaultFileNamePanel.Controls.Add(DefaultFileNameBox);
            DefaultFileNamePanel.Location = new Point(61, 297);
            DefaultFileNamePanel.Name = "DefaultFileNamePanel";
            DefaultFileNamePanel.Size = new Size(184, 23);
            DefaultFileNamePanel.TabIndex = 896;
            // 
            // DefaultFileNameBox
            // 
            DefaultFileNameBox.AutoCompleteMode = AutoCompleteMode.Suggest;
            DefaultFileNameBox.AutoCompleteSource = AutoCompleteSource.ListItems;
            DefaultFileNameBox.Dock = DockStyle.Fill;
            DefaultFileNameBox.FlatStyle = FlatStyle.Flat;
            DefaultFileNameBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            DefaultFileNameBox.Items.AddRange(new object[] { "{SUBDIRNAME}", "Image" });
            DefaultFileNameBox.Location = new Point(0, 0);
            DefaultFileNameBox.MaxDropDownItems = 10;
            DefaultFileNameBox.Name = "DefaultFileNameBox";
            DefaultFileNameBox.RightToLeft = RightToLeft.No;
            DefaultFileNameBox.Size = new Size(182, 24);
            DefaultFileNameBox.Sorted = true;
            DefaultFileNameBox.TabIndex = 895;
            DefaultFileNameBox.Text = "Image";
            DefaultFileNameBox.DropDownClosed += DefaultFileNameBox_Enter;
            DefaultFileNameBox.VisibleChanged += DefaultFileNameBox_VisibleChanged;
            DefaultFileNameBox.Enter += DefaultFileNameBox_Enter;
            DefaultFileNameBox.KeyUp += DefaultFileNameBox_KeyUp;
            DefaultFileNameBox.Leave += DefaultFileNameBox_Leave;
            DefaultFileNameBox.Validating += DefaultFileNameBox_Validating;
            // 
            // label3
            // 
            label3.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            label3.AutoSize = true;
            label3.ForeColor = System.Drawing.SystemColors.ControlText;
            label3.Location = new Point(251, 302);
            label3.Name = "label3";
            label3.Size = new Size(84, 13);
            label3.TabIndex = 894;
            label3.Text = "Starting number:";
            // 
            // label1
            // 
            label1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            label1.AutoSize = true;
            label1.Location = new Point(2, 275);
            label1.Name = "label1";
            label1.Size = new Size(39, 13);
            label1.TabIndex = 17;
            label1.Text = "Folder:";
            // 
            // CancelAllButton
            // 
            CancelAllButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            CancelAllButton.BackColor = System.Drawing.SystemColors.Control;
            CancelAllButton.Cursor = Cursors.Default;
            CancelAllButton.FlatStyle = FlatStyle.Flat;
            CancelAllButton.Image = Properties.Resources.CancelDownload;
            CancelAllButton.ImageAlign = ContentAlignment.MiddleLeft;
            CancelAllButton.Location = new Point(719, 297);
            CancelAllButton.Name = "CancelAllButton";
            CancelAllButton.Size = new Size(116, 23);
            CancelAllButton.TabIndex = 904;
            CancelAllButton.Text = "   Cancel all";
            CancelAllButton.UseVisualStyleBackColor = false;
            CancelAllButton.Click += CancelAllButton_Click;
            CancelAllButton.MouseUp += CancelAllButton_MouseUp;
            // 
            // SplitLogPreview
            // 
            SplitLogPreview.BorderStyle = BorderStyle.FixedSingle;
            SplitLogPreview.Dock = DockStyle.Fill;
            SplitLogPreview.Location = new Point(0, 0);
            SplitLogPreview.Name = "SplitLogPreview";
            // 
            // SplitLogPreview.Panel1
            // 
            SplitLogPreview.Panel1.Controls.Add(LogBox);
            // 
            // SplitLogPreview.Panel2
            // 
            SplitLogPreview.Panel2.Controls.Add(PreviewBox);
            SplitLogPreview.Size = new Size(841, 168);
            SplitLogPreview.SplitterDistance = 712;
            SplitLogPreview.TabIndex = 1;
            // 
            // LogBox
            // 
            LogBox.BackColor = System.Drawing.Color.White;
            LogBox.BorderStyle = BorderStyle.None;
            LogBox.ContextMenuStrip = LogContextMenuStrip;
            LogBox.Dock = DockStyle.Fill;
            LogBox.Location = new Point(0, 0);
            LogBox.Name = "LogBox";
            LogBox.ReadOnly = true;
            LogBox.Size = new Size(710, 166);
            LogBox.TabIndex = 0;
            LogBox.Text = "";
            LogBox.LinkClicked += LogBox_LinkClicked;
            // 
            // LogContextMenuStrip
            // 
            LogContextMenuStrip.Items.AddRange(new ToolStripItem[] { CopyLogContextMenuItem, SaveToFileLogContextMenuItem, ClearLogContextMenuItem });
            LogContextMenuStrip.Name = "LogContextMenuStrip";
            LogContextMenuStrip.Size = new Size(170, 70);
            // 
            // CopyLogContextMenuItem
            // 
            CopyLogContextMenuItem.DropDownItems.AddRange(new ToolStripItem[] { CopyAllLogMenuItem, CopyLogSelectionMenuItem });
            CopyLogContextMenuItem.Image = Properties.Resources.Copy;
            CopyLogContextMenuItem.Name = "CopyLogContextMenuItem";
            CopyLogContextMenuItem.Size = new Size(169, 22);
            CopyLogContextMenuItem.Text = "Copy to clipboard";
            CopyLogContextMenuItem.Click += CopyLogSelectionMenuItem_Click;
            // 
            // CopyAllLogMenuItem
            // 
            CopyAllLogMenuItem.Image = Properties.Resources.All;
            CopyAllLogMenuItem.Name = "CopyAllLogMenuItem";
            CopyAllLogMenuItem.Size = new Size(122, 22);
            CopyAllLogMenuItem.Text = "All";
            CopyAllLogMenuItem.Click += CopyAllLogMenuItem_Click;
            // 
            // CopyLogSelectionMenuItem
            // 
            CopyLogSelectionMenuItem.Image = Properties.Resources.Selected;
            CopyLogSelectionMenuItem.Name = "CopyLogSelectionMenuItem";
            CopyLogSelectionMenuItem.Size = new Size(122, 22);
            CopyLogSelectionMenuItem.Text = "Selection";
            CopyLogSelectionMenuItem.Click += CopyLogSelectionMenuItem_Click;
            // 
            // SaveToFileLogContextMenuItem
            // 
            SaveToFileLogContextMenuItem.Image = Properties.Resources.Save;
            SaveToFileLogContextMenuItem.Name = "SaveToFileLogContextMenuItem";
            SaveToFileLogContextMenuItem.Size = new Size(169, 22);
            SaveToFileLogContextMenuItem.Text = "Save to file";
            SaveToFileLogContextMenuItem.Click += SaveToFileLogMenuItem_Click;
            // 
            // ClearLogContextMenuItem
            // 
            ClearLogContextMenuItem.Image = Properties.Resources.Delete;
            ClearLogContextMenuItem.Name = "ClearLogContextMenuItem";
            ClearLogContextMenuItem.Size = new Size(169, 22);
            ClearLogContextMenuItem.Text = "Clear";
            ClearLogContextMenuItem.Click += ClearLogMenuItem_Click;
            // 
            // PreviewBox
            // 
            PreviewBox.Dock = DockStyle.Fill;
            PreviewBox.Location = new Point(0, 0);
            PreviewBox.Name = "PreviewBox";
            PreviewBox.Size = new Size(123, 166);
            PreviewBox.SizeMode = PictureBoxSizeMode.Zoom;
            PreviewBox.TabIndex = 0;
            PreviewBox.TabStop = false;
            PreviewBox.Click += PreviewBox_Click;
            // 
            // CancelGetLinksButton
            // 
            CancelGetLinksButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            CancelGetLinksButton.BackColor = System.Drawing.SystemColors.Control;
            CancelGetLinksButton.Cursor = Cursors.Default;
            CancelGetLinksButton.FlatStyle = FlatStyle.Flat;
            CancelGetLinksButton.Image = Properties.Resources.CancelGet;
            CancelGetLinksButton.ImageAlign = ContentAlignment.MiddleLeft;
            CancelGetLinksButton.Location = new Point(644, 71);
            CancelGetLinksButton.Name = "CancelGetLinksButton";
            CancelGetLinksButton.Size = new Size(101, 23);
            CancelGetLinksButton.TabIndex = 898;
            CancelGetLinksButton.TabStop = false;
            CancelGetLinksButton.Text = "     Cancel";
            CancelGetLinksButton.UseVisualStyleBackColor = false;
            CancelGetLinksButton.Click += CancelGetLinksButton_Click;
            // 
            // AddressPanel
            // 
            AddressPanel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            AddressPanel.BackColor = System.Drawing.SystemColors.Window;
            AddressPanel.BorderStyle = BorderStyle.FixedSingle;
            AddressPanel.Controls.Add(DeleteReplaceItemButton);
            AddressPanel.Controls.Add(AddReplaceItemButton);
            AddressPanel.Controls.Add(AddressBox);
            AddressPanel.Location = new Point(2, 71);
            AddressPanel.Name = "AddressPanel";
            AddressPanel.Size = new Size(636, 23);
            AddressPanel.TabIndex = 897;
            // 
            // DeleteReplaceItemButton
            // 
            DeleteReplaceItemButton.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            DeleteReplaceItemButton.BackColor = System.Drawing.SystemColors.Control;
            DeleteReplaceItemButton.Cursor = Cursors.Default;
            DeleteReplaceItemButton.FlatAppearance.BorderSize = 0;
            DeleteReplaceItemButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Salmon;
            DeleteReplaceItemButton.FlatStyle = FlatStyle.Flat;
            DeleteReplaceItemButton.Font = new System.Drawing.Font("Arial", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
            DeleteReplaceItemButton.ImageAlign = ContentAlignment.MiddleLeft;
            DeleteReplaceItemButton.Location = new Point(597, 1);
            DeleteReplaceItemButton.Name = "DeleteReplaceItemButton";
            DeleteReplaceItemButton.Size = new Size(18, 20);
            DeleteReplaceItemButton.TabIndex = 899;
            DeleteReplaceItemButton.TabStop = false;
            DeleteReplaceItemButton.Text = "-";
            DefaultToolTip.SetToolTip(DeleteReplaceItemButton, "Remove item from autoreplace list");
            DeleteReplaceItemButton.UseVisualStyleBackColor = false;
            DeleteReplaceItemButton.Click += DeleteReplaceItemButton_Click;
            DeleteReplaceItemButton.MouseUp += DeleteReplaceItemButton_MouseUp;
            // 
            // AddReplaceItemButton
            // 
            AddReplaceItemButton.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            AddReplaceItemButton.BackColor = System.Drawing.SystemColors.Control;
            AddReplaceItemButton.Cursor = Cursors.Default;
            AddReplaceItemButton.FlatAppearance.BorderSize = 0;
            AddReplaceItemButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.PaleGreen;
            AddReplaceItemButton.FlatStyle = FlatStyle.Flat;
            AddReplaceItemButton.Font = new System.Drawing.Font("Arial", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
            AddReplaceItemButton.ImageAlign = ContentAlignment.MiddleLeft;
            AddReplaceItemButton.Location = new Point(615, 1);
            AddReplaceItemButton.Name = "AddReplaceItemButton";
            AddReplaceItemButton.Size = new Size(18, 20);
            AddReplaceItemButton.TabIndex = 899;
            AddReplaceItemButton.TabStop = false;
            AddReplaceItemButton.Text = "+";
            DefaultToolTip.SetToolTip(AddReplaceItemButton, "Add item to autoreplace list");
            AddReplaceItemButton.UseVisualStyleBackColor = false;
            AddReplaceItemButton.Click += AddReplaceItemButton_Click;
            // 
            // AddressBox
            // 
            AddressBox.AllowDrop = true;
            AddressBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            AddressBox.FlatStyle = FlatStyle.Flat;
            AddressBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            AddressBox.Location = new Point(0, 0);
            AddressBox.MaxDropDownItems = 10;
            AddressBox.Name = "AddressBox";
            AddressBox.RightToLeft = RightToLeft.No;
            AddressBox.Size = new Size(598, 24);
            AddressBox.Sorted = true;
            AddressBox.TabIndex = 895;
            AddressBox.DropDownClosed += DefaultFileNameBox_Enter;
            AddressBox.VisibleChanged += DefaultFileNameBox_VisibleChanged;
            AddressBox.DragDrop += AddressBox_DragDrop;
            AddressBox.DragEnter += AddressBox_DragEnter;
            AddressBox.Enter += DefaultFileNameBox_Enter;
            AddressBox.KeyDown += AddressBox_KeyDown;
            // 
            // OpenFileDialog
            // 
            OpenFileDialog.Filter = "XML Files (*.xml)|*.xml";
            OpenFileDialog.RestoreDirectory = true;
            // 
            // SaveFileDialog
            // 
            SaveFileDialog.DefaultExt = "txt";
            SaveFileDialog.Filter = "Text Files (*.txt)|*.txt";
            SaveFileDialog.RestoreDirectory = true;
            // 
            // PageDownloadBWorker
            // 
            PageDownloadBWorker.WorkerReportsProgress = true;
            PageDownloadBWorker.WorkerSupportsCancellation = true;
            PageDownloadBWorker.DoWork += PageDownloadBWorker_DoWork;
            PageDownloadBWorker.RunWorkerCompleted += PageDownloadBWorker_RunWorkerCompleted;
            // 
            // ConnGroup
            // 
            ConnGroup.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            ConnGroup.Controls.Add(SpeedLabel);
            ConnGroup.Location = new Point(644, 22);
            ConnGroup.Name = "ConnGroup";
            ConnGroup.Size = new Size(199, 46);
            ConnGroup.TabIndex = 19;
            ConnGroup.TabStop = false;
            // 
            // SpeedLabel
            // 
            SpeedLabel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            SpeedLabel.BorderStyle = BorderStyle.Fixed3D;
            SpeedLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            SpeedLabel.ImageAlign = ContentAlignment.MiddleRight;
            SpeedLabel.Location = new Point(6, 11);
            SpeedLabel.Name = "SpeedLabel";
            SpeedLabel.Size = new Size(187, 29);
            SpeedLabel.TabIndex = 906;
            SpeedLabel.Text = "0 Kb/s";
            SpeedLabel.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // TrayIcon
            // 
            TrayIcon.BalloonTipIcon = ToolTipIcon.Info;
            TrayIcon.BalloonTipText = null;
            TrayIcon.BalloonTipTitle = null;
            TrayIcon.ContextMenuStrip = TrayContextMenu;
            TrayIcon.Icon = (System.Drawing.Icon)resources.GetObject("TrayIcon.Icon");
            TrayIcon.Text = "III Downloader";
            TrayIcon.Visible = true;
            TrayIcon.MouseClick += TrayIcon_MouseClick;
            TrayIcon.MouseDoubleClick += TrayIcon_MouseDoubleClick;
            // 
            // TrayContextMenu
            // 
            TrayContextMenu.Items.AddRange(new ToolStripItem[] { ShowHideTrayMenuItem, GetLinksFromClipboardTrayMenuItem, toolStripSeparator12, ExitTrayMenuItem });
            TrayContextMenu.Name = "TrayContextMenu";
            TrayContextMenu.Size = new Size(202, 76);
            // 
            // ShowHideTrayMenuItem
            // 
            ShowHideTrayMenuItem.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
            ShowHideTrayMenuItem.Image = Properties.Resources.Get;
            ShowHideTrayMenuItem.Name = "ShowHideTrayMenuItem";
            ShowHideTrayMenuItem.Size = new Size(201, 22);
            ShowHideTrayMenuItem.Text = "Show/hide DRARETRO";
            ShowHideTrayMenuItem.Click += ShowHideTrayMenuItem_Click;
            // 
            // GetLinksFromClipboardTrayMenuItem
            // 
            GetLinksFromClipboardTrayMenuItem.Image = Properties.Resources.GetOrange;
            GetLinksFromClipboardTrayMenuItem.Name = "GetLinksFromClipboardTrayMenuItem";
            GetLinksFromClipboardTrayMenuItem.Size = new Size(201, 22);
            GetLinksFromClipboardTrayMenuItem.Text = "Get links from clipboard";
            GetLinksFromClipboardTrayMenuItem.Click += GetLinksFromClipboardMenuItem_Click;
            // 
            // toolStripSeparator12
            // 
            toolStripSeparator12.Name = "toolStripSeparator12";
            toolStripSeparator12.Size = new Size(198, 6);
            // 
            // ExitTrayMenuItem
            // 
            ExitTrayMenuItem.Image = Properties.Resources.Delete;
            ExitTrayMenuItem.Name = "ExitTrayMenuItem";
            ExitTrayMenuItem.Size = new Size(201, 22);
            ExitTrayMenuItem.Text = "Exit";
            ExitTrayMenuItem.Click += ExitMainMenuItem_Click;
            // 
            // AnalyseBWorker
            // 
            AnalyseBWorker.WorkerSupportsCancellation = true;
            AnalyseBWorker.DoWork += AnalyseBWorker_DoWork;
            AnalyseBWorker.RunWorkerCompleted += AnalyseBWorker_RunWorkerCompleted;
            // 
            // NoPreview
            // 
            NoPreview.ImageStream = (ImageListStreamer)resources.GetObject("NoPreview.ImageStream");
            NoPreview.TransparentColor = System.Drawing.Color.Transparent;
            NoPreview.Images.SetKeyName(0, "NoPreview.jpg");
            // 
            // StartDownloadTimer
            // 
            StartDownloadTimer.Interval = 10000;
            StartDownloadTimer.Tick += StartDownloadTimer_Tick;
            // 
            // ClearLinksButton
            // 
            ClearLinksButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            ClearLinksButton.BackColor = System.Drawing.SystemColors.Control;
            ClearLinksButton.Cursor = Cursors.Default;
            ClearLinksButton.FlatStyle = FlatStyle.Flat;
            ClearLinksButton.Image = Properties.Resources.Delete;
            ClearLinksButton.ImageAlign = ContentAlignment.MiddleLeft;
            ClearLinksButton.Location = new Point(751, 71);
            ClearLinksButton.Name = "ClearLinksButton";
            ClearLinksButton.Size = new Size(92, 23);
            ClearLinksButton.TabIndex = 892;
            ClearLinksButton.TabStop = false;
            ClearLinksButton.Text = "       Clear links";
            ClearLinksButton.UseVisualStyleBackColor = false;
            ClearLinksButton.Click += ClearLinksMenuItem_Click;
            // 
            // TrayTimer
            // 
            TrayTimer.Interval = 200;
            TrayTimer.Tick += TrayTimer_Tick;
            // 
            // FindDuplicateBW
            // 
            FindDuplicateBW.WorkerReportsProgress = true;
            FindDuplicateBW.DoWork += FindDuplicateBW_DoWork;
            FindDuplicateBW.ProgressChanged += FindDuplicateBW_ProgressChanged;
            FindDuplicateBW.RunWorkerCompleted += FindDuplicateBW_RunWorkerCompleted;
            // 
            // MultiSetAnalyseBW
            // 
            MultiSetAnalyseBW.DoWork += MultiSetAnalyseBW_DoWork;
            MultiSetAnalyseBW.RunWorkerCompleted += MultiSetAnalyseBW_RunWorkerCompleted;
            // 
            // FindDuplicateFilePathsBW
            // 
            FindDuplicateFilePathsBW.WorkerReportsProgress = true;
            FindDuplicateFilePathsBW.DoWork += FindDuplicateFilePathsBW_DoWork;
            FindDuplicateFilePathsBW.ProgressChanged += FindDuplicateBW_ProgressChanged;
            FindDuplicateFilePathsBW.RunWorkerCompleted += FindDuplicateFilePathsBW_RunWorkerCompleted;
            // 
            // SpeedMeasureTimer
            // 
            SpeedMeasureTimer.Interval = 2000;
            SpeedMeasureTimer.Tick += SpeedMeasureTimer_Tick;
            // 
            // LockImageList
            // 
            LockImageList.ImageStream = (ImageListStreamer)resources.GetObject("LockImageList.ImageStream");
            LockImageList.TransparentColor = System.Drawing.Color.Transparent;
            LockImageList.Images.SetKeyName(0, "Lock.ico");
            LockImageList.Images.SetKeyName(1, "LockGrey.ico");
            // 
            // CompareSetNamesWithLogBW
            // 
            CompareSetNamesWithLogBW.WorkerReportsProgress = true;
            CompareSetNamesWithLogBW.DoWork += CompareSetNamesWithLogBW_DoWork;
            CompareSetNamesWithLogBW.ProgressChanged += FindDuplicateBW_ProgressChanged;
            CompareSetNamesWithLogBW.RunWorkerCompleted += CompareSetNamesWithLogBW_RunWorkerCompleted;
            // 
            // CancelDownloadTimer
            // 
            CancelDownloadTimer.Interval = 10000;
            CancelDownloadTimer.Tick += CancelDownloadTimer_Tick;
            // 
            // DownloadNewVersionBW
            // 
            DownloadNewVersionBW.WorkerSupportsCancellation = true;
            DownloadNewVersionBW.DoWork += DownloadNewVersionBW_DoWork;
            DownloadNewVersionBW.RunWorkerCompleted += DownloadNewVersionBW_RunWorkerCompleted;
            // 
            // CheckForUpdateBW
            // 
            CheckForUpdateBW.WorkerSupportsCancellation = true;
            CheckForUpdateBW.DoWork += CheckForUpdateBW_DoWork;
            CheckForUpdateBW.RunWorkerCompleted += CheckForUpdateBW_RunWorkerCompleted;
            // 
            // MainWindow
            // 
            AllowDrop = true;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(845, 613);
            Controls.Add(GetLinksButton);
            Controls.Add(AddressPanel);
            Controls.Add(ServerGroupBox);
            Controls.Add(MenuStrip);
            Controls.Add(ConnGroup);
            Controls.Add(MainSplitContainer);
            Controls.Add(ClearLinksButton);
            Controls.Add(CancelGetLinksButton);
            DoubleBuffered = true;
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            KeyPreview = true;
            MainMenuStrip = MenuStrip;
            MinimumSize = new Size(861, 651);
            Name = "MainWindow";
            SizeGripStyle = SizeGripStyle.Hide;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "III Downloader";
            FormClosing += MainWindow_FormClosing;
            FormClosed += MainWindow_FormClosed;
            Load += MainWindow_Load;
            Shown += MainWindow_Shown;
            ResizeEnd += MainWindow_ResizeEnd;
            KeyDown += MainWindow_KeyDown;
            WaitContextMenu.ResumeLayout(false);
            GetLinksButtonContextMenu.ResumeLayout(false);
            MenuStrip.ResumeLayout(false);
            MenuStrip.PerformLayout();
            ServerGroupBox.ResumeLayout(false);
            ServerGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
            MainSplitContainer.Panel1.ResumeLayout(false);
            MainSplitContainer.Panel1.PerformLayout();
            MainSplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)MainSplitContainer).EndInit();
            MainSplitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)LockBox).EndInit();
            ((System.ComponentModel.ISupportInitialize)StartingNumberBox).EndInit();
            ((System.ComponentModel.ISupportInitialize)ZeroPaddingBox).EndInit();
            ((System.ComponentModel.ISupportInitialize)ConcurrentDownloadsBox).EndInit();
            MainTabControl.ResumeLayout(false);
            WaitPage.ResumeLayout(false);
            ActivePage.ResumeLayout(false);
            ActiveContextMenu.ResumeLayout(false);
            CompletedPage.ResumeLayout(false);
            CompletedContextMenu.ResumeLayout(false);
            ErrorPage.ResumeLayout(false);
            ErrorsContextMenu.ResumeLayout(false);
            DefaultFileNamePanel.ResumeLayout(false);
            SplitLogPreview.Panel1.ResumeLayout(false);
            SplitLogPreview.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)SplitLogPreview).EndInit();
            SplitLogPreview.ResumeLayout(false);
            LogContextMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)PreviewBox).EndInit();
            AddressPanel.ResumeLayout(false);
            ConnGroup.ResumeLayout(false);
            TrayContextMenu.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}

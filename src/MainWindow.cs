/*
 * Builds and starts the application's main download window. The constructor creates the form's
 * controls, publishes the instance through a static field and creates one column sorter each for
 * the waiting, completed and error lists. On Load, settings are read from Settings.xml beside the
 * executable, then the program, plugin, preview and update paths are fixed, and the saved values
 * are copied into the controls. After that come hotkeys, recent links, cookies, the auto-replace
 * and category tables, the agent, the proxy, the tray icon, the after-update cleanup and finally
 * plugins. A failure in a fatal step shows a message box, sets closeProgramForced, closes the form
 * and returns, so later steps do not run.
 */
using System;
using System.IO;
using System.Text;
using System.Net;
using System.Collections;
using System.Windows.Forms;
using System.Threading;
using System.Drawing;
using System.Reflection;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;
using Timer = System.Windows.Forms.Timer;

namespace DRARETRO
{
    public partial class MainWindow : Form
    {
        //Controls system definitions
        #region Controls system definitions
        //link columns
        #region link columns
        readonly ListViewColumnSorter lvWaitColumnSorter;
        /// <summary>
        /// Sorters exist only for the waiting, completed and error lists; the active list gets
        /// none. Being readonly, they can only be assigned in the constructor.
        /// </summary>
        readonly ListViewColumnSorter lvCompletedColumnSorter;
        readonly ListViewColumnSorter lvErrorColumnSorter;
        #endregion

        //static object for state-related data
        #region static object for state-related data
        public static MainWindow myMainWindow = null;
        #endregion

        //working with event of starting next item in list after current completed or failed
        #region working with event of starting next item in list after current completed or failed
        event delResumeDownloadOnStart ResumeDownloadOnStart;
        #endregion

        //form controls
        #region form controls
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Designer-created controls. The public ones, such as LogBox, WaitLinksList, ProgressBar
        /// and the background workers, can be reached from other classes through the static
        /// myMainWindow reference as well as from inside the form.
        /// </summary>
        private System.Windows.Forms.Button DownloadButton;
        private System.Windows.Forms.Button SetFolderButton;
        private System.Windows.Forms.FolderBrowserDialog FolderBrowserDialog;
        private System.Windows.Forms.MenuStrip MenuStrip;
        private System.Windows.Forms.GroupBox ServerGroupBox;
        private System.Windows.Forms.SplitContainer MainSplitContainer;
        private System.Windows.Forms.ToolStripMenuItem ExitMainMenuItem;
        private System.Windows.Forms.ContextMenuStrip WaitContextMenu;
        private System.Windows.Forms.ToolStripMenuItem ClearLinksMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copytoclipboardLinksContextMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem SaveToFileMenuItem;
        private System.Windows.Forms.ContextMenuStrip LogContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem ClearLogContextMenuItem;
        private System.Windows.Forms.ToolStripMenuItem CopyLogContextMenuItem;
        private System.Windows.Forms.ToolStripMenuItem SaveToFileLogContextMenuItem;
        private System.Windows.Forms.ToolStripMenuItem CopyToClipboardMenuItem;
        public System.Windows.Forms.RichTextBox LogBox;
        private System.Windows.Forms.ToolStripMenuItem OpenLinksMainMenuItem;
        private System.Windows.Forms.OpenFileDialog OpenFileDialog;
        private System.Windows.Forms.SaveFileDialog SaveFileDialog;
        public System.Windows.Forms.ToolStripMenuItem FileMainMenuItem;
        private System.Windows.Forms.Label FileNameLabel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ToolStripMenuItem HelpMainMenuItem;
        private System.Windows.Forms.GroupBox ConnGroup;
        private System.Windows.Forms.ToolStripMenuItem SettingsMainMenuItem;
        private System.Windows.Forms.ToolStripMenuItem HelpMenuItem;
        private System.Windows.Forms.ToolStripMenuItem AboutHelpMenuItem;
        private System.Windows.Forms.ColumnHeader WLinkColumn;
        private System.Windows.Forms.ColumnHeader WFilePathColumn;
        private System.Windows.Forms.ToolStripMenuItem EditFolderMenuItem;
        private System.Windows.Forms.ToolStripMenuItem OpenLinksMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.SplitContainer SplitLogPreview;
        private System.Windows.Forms.PictureBox PreviewBox;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem RenameMenuItem;
        private System.Windows.Forms.ToolStripMenuItem OriginalNamesMenuItem;
        private System.Windows.Forms.CheckBox RenameCheckBox;
        private System.Windows.Forms.CheckBox ShutdownCheckBox;
        private System.Windows.Forms.CheckBox DownloadPreviewsCheckBox;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem PreviewDownloadMenuItem;
        private System.Windows.Forms.NotifyIcon TrayIcon;
        private System.Windows.Forms.ToolStripMenuItem CopyForumLinksMenuItem;
        private System.Windows.Forms.ToolStripMenuItem CopyToClipboardMainMenuItem;
        private System.Windows.Forms.ToolStripMenuItem CopyForumLinksMainMenuItem;
        private System.Windows.Forms.ToolStripMenuItem SaveToFileMainMenuItem;
        private System.Windows.Forms.ToolStripMenuItem PreviewModeMenuItem;
        private System.Windows.Forms.CheckBox ShowPreviewsCheckBox;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ToolStripMenuItem SetTimerMenuItem;
        private System.Windows.Forms.Timer StartDownloadTimer;
        public System.Windows.Forms.ToolStripMenuItem AgentMenuItem;
        public System.Windows.Forms.CheckBox GetForumLinksCheckBox;
        public System.Windows.Forms.Button ClearLinksButton;
        public System.Windows.Forms.ListView WaitLinksList;
        public System.Windows.Forms.ProgressBar ProgressBar;
        public System.ComponentModel.BackgroundWorker PageDownloadBWorker;
        public System.Windows.Forms.TextBox DefaultFolderBox;
        private System.Windows.Forms.ToolStripMenuItem CopyAllLinksMenuItem;
        private System.Windows.Forms.ToolStripMenuItem CopySelectedLinksMenuItem;
        private System.Windows.Forms.ToolStripMenuItem CopyAllForumLinksMenuItem;
        private System.Windows.Forms.ToolStripMenuItem CopySelectedForumLinksMenuItem;
        private System.Windows.Forms.ToolStripMenuItem EditFolderAllMenuItem;
        private System.Windows.Forms.ToolStripMenuItem EditFolderSelectedMenuItem;
        private System.Windows.Forms.ToolStripMenuItem OriginalNamesAllMenuItem;
        private System.Windows.Forms.ToolStripMenuItem OriginalNamesSelectedMenuItem;
        private System.Windows.Forms.ToolStripMenuItem RenameAllMenuItem;
        private System.Windows.Forms.ToolStripMenuItem RenameSelectedMenuItem;
        private System.Windows.Forms.Timer TrayTimer;
        private System.Windows.Forms.ContextMenuStrip TrayContextMenu;
        private System.Windows.Forms.ToolStripMenuItem ExitTrayMenuItem;
        private System.Windows.Forms.ToolStripMenuItem FindDuplicateMenuItem;
        private System.ComponentModel.BackgroundWorker FindDuplicateBW;
        private System.Windows.Forms.Panel DefaultFileNamePanel;
        public System.Windows.Forms.ComboBox DefaultFileNameBox;
        private System.Windows.Forms.ToolStripMenuItem RussianHelpMenuItem;
        private System.Windows.Forms.ToolStripMenuItem EnglishHelpMenuItem;
        private System.ComponentModel.BackgroundWorker MultiSetAnalyseBW;
        private System.Windows.Forms.ToolStripMenuItem MoveOnTopMenuItem;
        private System.ComponentModel.BackgroundWorker FindDuplicateFilePathsBW;
        private System.Windows.Forms.ToolStripMenuItem FindDuplicateLinksMenuItem;
        private System.Windows.Forms.ToolStripMenuItem FindDuplicateFilePathsMenuItem;
        private System.Windows.Forms.ToolStripMenuItem CalculateTotalFileSizeMenuItem;
        private System.Windows.Forms.ColumnHeader WPreviewLinkColumn;
        private System.Windows.Forms.ColumnHeader WSizeColumn;
        private System.Windows.Forms.ToolStripMenuItem GetFileSizeMenuItem;
        private System.Windows.Forms.ToolStripMenuItem GetFileSizeAllMenuItem;
        private System.Windows.Forms.ToolStripMenuItem GetFileSizeSelectedMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem MarkMenuItem;
        private System.Windows.Forms.ToolStripMenuItem MarkAllLinksMenuItem;
        private System.Windows.Forms.ToolStripMenuItem MarkSelectedLinksMenuItem;
        private System.Windows.Forms.ToolStripMenuItem UnmarkMenuItem;
        private System.Windows.Forms.ToolStripMenuItem UnmarkAllLinksMenuItem;
        private System.Windows.Forms.ToolStripMenuItem UnmarkSelectedLinksMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.CheckBox GetFileSizeCheckBox;
        public System.Windows.Forms.ImageList NoPreview;
        private System.Windows.Forms.ToolStripMenuItem AddLinksMenuItem;
        private System.Windows.Forms.ToolStripMenuItem AddLinksMainMenuItem;
        private System.Windows.Forms.ToolStripMenuItem DownloadPreviewsMenuItem;
        private System.Windows.Forms.ToolStripMenuItem DownloadPreviewsAllMenuItem;
        private System.Windows.Forms.ToolStripMenuItem DownloadPreviewsSelectedMenuItem;
        private System.Windows.Forms.TabPage WaitPage;
        private System.Windows.Forms.TabPage ActivePage;
        private System.Windows.Forms.TabPage CompletedPage;
        private System.Windows.Forms.TabPage ErrorPage;
        public System.Windows.Forms.ListView ActiveLinksList;
        private System.Windows.Forms.ColumnHeader ALinkColumn;
        private System.Windows.Forms.ColumnHeader AFilePathColumn;
        private System.Windows.Forms.ColumnHeader APreviewLinkColumn;
        private System.Windows.Forms.ColumnHeader ASizeColumn;
        public System.Windows.Forms.ImageList TabsImageList;
        public System.Windows.Forms.ListView CompletedLinksList;
        private System.Windows.Forms.ColumnHeader CLinkColumn;
        private System.Windows.Forms.ColumnHeader CFilePathColumn;
        private System.Windows.Forms.ColumnHeader CPreviewLinkColumn;
        private System.Windows.Forms.ColumnHeader CSizeColumn;
        public System.Windows.Forms.ListView ErrorLinksList;
        private System.Windows.Forms.ColumnHeader ELinkColumn;
        private System.Windows.Forms.ColumnHeader EFilePathColumn;
        private System.Windows.Forms.ColumnHeader EPreviewLinkColumn;
        private System.Windows.Forms.ColumnHeader ESizeColumn;
        private System.Windows.Forms.ColumnHeader AProgressColumn;
        private System.Windows.Forms.ColumnHeader WStatusColumn;
        private System.Windows.Forms.ColumnHeader CStatusColumn;
        private System.Windows.Forms.ColumnHeader EErrorColumn;
        private System.Windows.Forms.Button CancelAllButton;
        private System.Windows.Forms.ContextMenuStrip CompletedContextMenu;
        private System.Windows.Forms.ToolStripMenuItem CompletedMoveToWaitMenuItem;
        private System.Windows.Forms.ToolStripMenuItem CompletedMoveAllToWaitMenuItem;
        private System.Windows.Forms.ToolStripMenuItem CompletedMoveSelectedToWaitMenuItem;
        private System.Windows.Forms.ToolStripMenuItem CompletedClearMenuItem;
        private System.Windows.Forms.ContextMenuStrip ErrorsContextMenu;
        private System.Windows.Forms.ToolStripMenuItem ErrorsMoveToWaitMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ErrorsMoveToWaitAllMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ErrorsMoveToWaitSelectedMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ErrorsClearMenuItem;
        private System.Windows.Forms.ContextMenuStrip ActiveContextMenu;
        private System.Windows.Forms.ToolStripMenuItem ActiveCancelMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ActiveCancelAllMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ActiveCancelSelectedMenuItem;
        private System.Windows.Forms.Label SpeedLabel;
        private System.Windows.Forms.Timer SpeedMeasureTimer;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        public System.Windows.Forms.TabControl MainTabControl;
        private System.Windows.Forms.CheckBox DisconnectCheckBox;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        public System.Windows.Forms.ImageList ArrowsImagesList;
        private System.Windows.Forms.Panel AddressPanel;
        private System.Windows.Forms.ToolStripMenuItem MoveToBottomMenuItem;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown ConcurrentDownloadsBox;
        public System.Windows.Forms.Button CancelGetLinksButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripMenuItem SaveForumLinksMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ClearPreviewDirectoryMenuItem;
        private System.Windows.Forms.ToolStripMenuItem HighlightLinksWithoutPreviewsMenuItem;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.ToolStripMenuItem CompletedOpenFolderMenuItem;
        private System.Windows.Forms.ToolStripMenuItem CompletedOpenFileMenuItem;
        private System.Windows.Forms.ToolStripMenuItem GetLinksFromMenuItem;
        private System.Windows.Forms.ToolStripMenuItem GetLinksFromHTMMenuItem;
        private System.Windows.Forms.ToolStripMenuItem GetLinksFromTxtMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripMenuItem FindInFilePathMenuItem;
        private System.Windows.Forms.PictureBox LockBox;
        public System.Windows.Forms.ImageList LockImageList;
        private System.Windows.Forms.ToolStripMenuItem DeletePreviewsNotInListMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ShowPreviewsMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ShowPreviewsAllMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ShowPreviewsSelectedMenuItem;
        private System.Windows.Forms.ToolStripMenuItem CalculateAllMenuItem;
        private System.Windows.Forms.ToolStripMenuItem CalculateMarkedMenuItem;
        private System.Windows.Forms.ToolStripMenuItem SettingsMenuItem;
        private System.Windows.Forms.ToolStripMenuItem OpenLinksInBrowserMenuItem;
        private System.Windows.Forms.ToolStripMenuItem OpenAllLinksInBrowserMenuItem;
        private System.Windows.Forms.ToolStripMenuItem OpenSelectedLinksInBrowserMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ErrOpenLinksMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ErrOpenAllLinksInBrowserMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ErrOpenSelectedLinksInBrowserMenuItem;
        private System.Windows.Forms.ToolStripMenuItem GetLinksFromClipboardTrayMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        private System.Windows.Forms.ToolStripMenuItem CompareWithSetNamesLogMenuItem;
        private System.ComponentModel.BackgroundWorker CompareSetNamesWithLogBW;
        public System.Windows.Forms.ToolStripMenuItem CheckForUpdatesMenuItem;
        private System.Windows.Forms.ToolStripMenuItem GetLinksFromPlainTxtMenuItem;
        private System.Windows.Forms.ToolStripMenuItem GetLinksFromClipboardMenuItem;
        private System.Windows.Forms.ToolStripMenuItem GetLinksFromMainMenuItem;
        private System.Windows.Forms.ToolStripMenuItem GetLinksFromTXTMainMenuItem;
        private System.Windows.Forms.ToolStripMenuItem GetLinksFromHTMMainMenuItem;
        private System.Windows.Forms.ToolStripMenuItem GetLinksFromPlainTXTMainMenuItem;
        private System.Windows.Forms.ToolStripMenuItem GetLinksFromClipboardMainMenuItem;
        private System.Windows.Forms.ToolStripMenuItem CheckIfFilesExistMenuItem;
        public System.ComponentModel.BackgroundWorker AnalyseBWorker;
        private System.Windows.Forms.ToolStripMenuItem ShowHideTrayMenuItem;
        private System.Windows.Forms.ToolStripMenuItem PluginManagerMenuItem;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown ZeroPaddingBox;
        private System.Windows.Forms.Timer CancelDownloadTimer;
        private System.Windows.Forms.ToolStripMenuItem DonateMenuItem;
        private System.Windows.Forms.ToolStripMenuItem SupportMenuItem;
        private System.Windows.Forms.ToolStripMenuItem HomeForumMenuItem;
        private System.Windows.Forms.ColumnHeader WPluginColumn;
        private System.Windows.Forms.ColumnHeader APluginColumn;
        private System.Windows.Forms.ColumnHeader CPluginColumn;
        private System.Windows.Forms.ColumnHeader EPluginColumn;
        private System.Windows.Forms.ToolStripMenuItem CopyAllLogMenuItem;
        private System.Windows.Forms.ToolStripMenuItem CopyLogSelectionMenuItem;
        private System.Windows.Forms.ImageList stateImgList;
        private System.ComponentModel.BackgroundWorker DownloadNewVersionBW;
        private System.ComponentModel.BackgroundWorker CheckForUpdateBW;
        private System.Windows.Forms.NumericUpDown StartingNumberBox;
        private System.Windows.Forms.Button DeleteReplaceItemButton;
        private System.Windows.Forms.Button AddReplaceItemButton;
        private System.Windows.Forms.ToolTip DefaultToolTip;
        private System.Windows.Forms.ComboBox AddressBox;
        private System.Windows.Forms.ToolStripMenuItem GetIIIUploaderMenuItem;
        private System.Windows.Forms.ContextMenuStrip GetLinksButtonContextMenu;
        private System.Windows.Forms.ToolStripMenuItem GetMultiThreadPageMenuItem;
        private System.Windows.Forms.Button GetLinksButton;
        public System.Windows.Forms.CheckBox WatchClipboardCheckBox;
        public System.Windows.Forms.CheckBox SpecifySubfolderCheckBox;
        #endregion

        //hotkeys definitions
        #region hotkeys definitions
        private int[] hk_HideShowMW = new int[2];
        /// <summary>
        /// Each hotkey field holds two integers for one action. Every array is allocated with its
        /// field, so none of them is null before RegisterNewHotKeys runs.
        /// </summary>
        private int[] hk_StartDownload = new int[2];
        private int[] hk_CancelDownload = new int[2];
        private int[] hk_GetFromClipboard = new int[2];
        private int[] hk_Settings = new int[2];
        private int[] hk_OpenLinks = new int[2];
        private int[] hk_SaveLinks = new int[2];
        private int[] hk_EditSubfolder = new int[2];
        private int[] hk_CopyLinks = new int[2];
        private int[] hk_OpenInBrowser = new int[2];
        private int[] hk_DownloadPreviews = new int[2];
        private int[] hk_ShowPreviews = new int[2];
        private int[] hk_GetSize = new int[2];
        private int[] hk_Find = new int[2];
        #endregion
        #endregion

        #region Miscellaneous definitions
        #region properties
        //application name
        private string appName = "III Downloader";
        //internal arrays
        public CookieCollection Cookies = new();
        //internal data for recording and analysing purposes
        private List<ListViewItem> JustFoundLinks = [];
        //internal colors for various messages and backcolors
        System.Drawing.Color DoneListColor = System.Drawing.Color.FromArgb(0xC0, 0xFF, 0xC0);
        /// <summary>
        /// Back colors for the done, error and active list states and fore colors for log messages.
        /// WriteMessageToLog is called later with SuccessMsgColor or ErrorMsgColor, or with no
        /// color at all.
        /// </summary>
        System.Drawing.Color ErrorListColor = System.Drawing.Color.FromArgb(0xFF, 0xA4, 0xA4);
        System.Drawing.Color ActiveListColor = System.Drawing.Color.FromArgb(0xC0, 0xC0, 0xFF);
        System.Drawing.Color SuccessMsgColor = System.Drawing.Color.DarkGreen;
        System.Drawing.Color ErrorMsgColor = System.Drawing.Color.Red;
        System.Drawing.Color HeaderMsgColor = System.Drawing.Color.Navy;
        System.Drawing.Color CommentMsgColor = System.Drawing.Color.DimGray;
        //internal data while downloading page
        private int ErrorsCount;
        /// <summary>
        /// Public, so code outside the form can read or set whether the agent is running.
        /// </summary>
        public bool AgentActive;
        /// <summary>
        /// Starts at 1, not 0.
        /// </summary>
        private int RetryAttempt = 1;
        /// <summary>
        /// Each entry is a string array, so one queued page can carry more than one value.
        /// </summary>
        private readonly List<string[]> pagesToDownload = [];
        /// <summary>
        /// Untyped ArrayList, so anything taken out of it has to be cast back.
        /// </summary>
        private readonly ArrayList Threads = [];
        /// <summary>
        /// Set while a page is being processed; it marks that page as holding several sets.
        /// </summary>
        private bool pageIsMultiSet;
        //internal data while using file set with hash codes
        public Hashtable AutoReplaceTable = new Hashtable();
        /// <summary>
        /// Filled the same way from Options.Instance.CategoriesTable and under the same rule about
        /// duplicate keys.
        /// </summary>
        private Hashtable CategoriesTable = new Hashtable();
        //internal icons or tray
        private Icon[] TrayFrames;
        /// <summary>
        /// Position in TrayFrames. TrayFrames is filled in Load by CutTrayFrames and stays null
        /// until then.
        /// </summary>
        private int TrayIndex;
        private bool closeProgramForced;
        private bool shutDown;
        //internal data while downloading file
        private int ActiveDownloads;
        /// <summary>
        /// Download state shared across the form's handlers, for example the number of running
        /// downloads and a flag that asks all of them to stop.
        /// </summary>
        private bool CancelAll;
        private long TotalDownloadedBytes;
        public bool fileDownloading;
        /// <summary>
        /// Kept apart from fileDownloading, so a preview download and a file download can be
        /// tracked on their own.
        /// </summary>
        private bool previewDownloading;
        //internal data and flags while calculating total size
        private bool gettingSize;
        /// <summary>
        /// Flags that let a size lookup or a preview display be skipped without changing the
        /// matching check boxes.
        /// </summary>
        private bool dontGetSize;
        private bool dontShowPreviews;
        //internal data and flags for delegates
        private bool DontReadFromClipboard;
        //internal data and flags while updating program
        private bool autoUpdate;
        /// <summary>
        /// Stays null until update data is collected; the strings below start empty, not null.
        /// </summary>
        private List<string> updateFiles = null;
        string newVersion = "";
        string updateInfo = "";
        string updaterURL = "";
        string updateInfoURL = "";
        //items counters of the lists
        public int WaitItemsCount;
        /// <summary>
        /// Item counters for the lists. WaitItemsCount is public, while the checked, completed and
        /// error counters stay private.
        /// </summary>
        private int WaitCheckedItemsCount;
        private int CompletedItemsCount;
        private int ErrorItemsCount;
        //clipboard viewer chain
        private IntPtr ClipboardViewerNext;
        /// <summary>
        /// Next window handle in the clipboard viewer chain, plus a flag recording whether this
        /// window has been registered in it.
        /// </summary>
        private bool ClipboardViewerRegistered;
        #endregion

        #region controls initialisation
        /// <summary>
        /// The order matters. Controls must exist before anything can touch them, and the static
        /// reference is set before the sorters are created.
        /// </summary>
        public MainWindow()
        {
            // Creates and lays out every control field; until this runs, all of them are null.
            InitializeComponent();
            // Static handle to the live window. If a second MainWindow were built, it would
            // overwrite this with the newer instance.
            myMainWindow = this;

            // The sorters are only created here; attaching them to their lists is not done in this
            // constructor.
            this.lvWaitColumnSorter = new ListViewColumnSorter();
            this.lvCompletedColumnSorter = new ListViewColumnSorter();
            this.lvErrorColumnSorter = new ListViewColumnSorter();
        }

        #endregion
        #endregion

        /// <summary>
        /// Runs once when the form first loads. Each stage depends on the ones before it: settings
        /// must be loaded before paths are fixed, paths before files are created, and controls and
        /// tables before the agent starts and plugins load. Any fatal failure ends in the same
        /// pattern of message box, closeProgramForced = true, Close() and return.
        /// </summary>
        private void MainWindow_Load(object sender, EventArgs e)
        {

            // Sets the process-wide protocol before any request is made, so every later
            // ServicePointManager-based connection uses TLS 1.2 only.
            System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            // The window title always comes from appName, no matter which settings are loaded.
            this.Text = appName;

            //working directory
            StreamReader reader = null;
            // BaseDirectory normally ends with a separator. For example, "C:\App\" becomes
            // "C:\App", so that appending "\\Settings.xml" gives "C:\App\Settings.xml" and not a
            // doubled backslash.
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            if (dir.EndsWith(@"\"))
            {
                dir = dir.Remove(dir.Length - 1);
            }
            // If there is no Settings.xml, LoadSettings is skipped and Options.Instance keeps
            // whatever values it already holds.
            if (File.Exists(dir + "\\Settings.xml"))
            {
                try
                {
                    // Passed by ref, so LoadSettings can replace the singleton itself. The path
                    // assignments below therefore have to come after this call, or the loaded
                    // object would overwrite them.
                    OptionsControl.LoadSettings(ref Options.Instance, dir + "\\Settings.xml");
                }
                catch (Exception ex)
                {
                    // A settings file that cannot be read stops startup instead of going on with
                    // partial settings.
                    MessageBox.Show(ex.Message, "Loading settings from XML error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    try
                    {
                        // Renames the bad file, so the next start finds no Settings.xml and skips
                        // the load. If bad_Settings.xml already exists, the move throws, the error
                        // is swallowed, and the same file fails again on the next start.
                        File.Move(dir + "\\Settings.xml", dir + "\\bad_Settings.xml");
                    }
                    catch { };
                    // The flag is set before Close(), so the closing code runs with
                    // closeProgramForced already true.
                    closeProgramForced = true;
                    this.Close();
                    return;
                };
            };

            // Every folder is derived from the executable's folder and overrides anything loaded
            // from XML. For example, dir "C:\App" gives "C:\App\Plugins", "C:\App\Previews" and
            // "C:\App\Update\Updater.exe".
            Options.Instance.ProgramDirectory = dir;
            Options.Instance.PluginsDirectory = dir + "\\Plugins";
            Options.Instance.PreviewDirectory = dir + "\\Previews";
            Options.Instance.UpdateDirectory = dir + "\\Update";
            Options.Instance.UpdaterPath = dir + "\\Update\\Updater.exe";

            // Only the plugins folder is created here. Previews and Update are only given paths.
            if (!Directory.Exists(Options.Instance.PluginsDirectory))
            {
                Directory.CreateDirectory(Options.Instance.PluginsDirectory);
            }
            // Creates an empty cookie file when none exists, so the StreamReader further down
            // always finds a file. An empty file makes the cookie loop run zero times.
            if (!File.Exists(Options.Instance.ProgramDirectory + "\\Cookies.txt"))
            {
                File.WriteAllText(Options.Instance.ProgramDirectory + "\\Cookies.txt", "");
            }
            // When the SQLite assembly is missing beside the executable, it is written out from
            // the embedded resource bytes.
            string sqlDLL = Options.Instance.ProgramDirectory + "\\System.Data.SQLite.dll";
            if (!File.Exists(sqlDLL))
            {
                try
                {
                    File.WriteAllBytes(sqlDLL, Properties.Resources.System_Data_SQLite);
                }
                catch (Exception ex)
                {
                    // Unlike the other failures, this one is only a warning, and startup goes on
                    // without the DLL.
                    MessageBox.Show(ex.Message, "Failed to create SQLite DLL!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            };
            // Everything inside this try shares one failure path. For example, a saved
            // ConcurrentDownloads value outside the NumericUpDown's Minimum to Maximum range
            // throws ArgumentOutOfRangeException and ends startup as a main settings error.
            try
            {
                //scalars
                DefaultFolderBox.Text = Options.Instance.DefaultFolder;
                // Copies the saved scalar options into their controls, one control per option.
                DefaultFileNameBox.Text = Options.Instance.DefaultFileName;
                RenameCheckBox.Checked = Options.Instance.RenameFiles;
                DownloadPreviewsCheckBox.Checked = Options.Instance.DownloadPreviews;
                // Show previews can only be used while downloading previews is checked. Its
                // Enabled state is taken from the download check box as it stands at this point.
                ShowPreviewsCheckBox.Enabled = DownloadPreviewsCheckBox.Checked;
                ShowPreviewsCheckBox.Checked = Options.Instance.ShowPreviews;
                GetFileSizeCheckBox.Checked = Options.Instance.GetFileSize;
                GetForumLinksCheckBox.Checked = Options.Instance.GetForumLinks;
                // Forum-links mode turns off preview downloads and size lookup, and unchecks them,
                // whatever values were saved for them.
                if (GetForumLinksCheckBox.Checked)
                {
                    DownloadPreviewsCheckBox.Enabled = false;
                    DownloadPreviewsCheckBox.Checked = false;
                    GetFileSizeCheckBox.Enabled = false;
                    GetFileSizeCheckBox.Checked = false;
                };
                WatchClipboardCheckBox.Checked = Options.Instance.WatchClipboard;
                SpecifySubfolderCheckBox.Checked = Options.Instance.SpecifySubfolder;
                ShutdownCheckBox.Checked = Options.Instance.Shutdown;
                DisconnectCheckBox.Checked = Options.Instance.Disconnect;
                // Both values are assigned straight to NumericUpDown.Value, so they must lie
                // inside each box's configured range.
                ConcurrentDownloadsBox.Value = Options.Instance.ConcurrentDownloads;
                ZeroPaddingBox.Value = Options.Instance.FNumberZeroPadding;
                // A locked starting number disables the box and shows image 0 of LockImageList;
                // unlocked enables it and shows image 1.
                if (Options.Instance.LockStartingNumber)
                {
                    StartingNumberBox.Enabled = false;
                    LockBox.Image = LockImageList.Images[0];
                }
                else
                {
                    StartingNumberBox.Enabled = true;
                    LockBox.Image = LockImageList.Images[1];
                };

                //restoring window location and size		
                if (Options.Instance.RememberSizeAndPosition)
                {
                    // Manual positioning is needed so that the saved Location is used instead of
                    // the default start position.
                    this.StartPosition = FormStartPosition.Manual;
                    this.Location = new Point(Options.Instance.LocX, Options.Instance.LocY);
                    this.Size = new Size(Options.Instance.Width, Options.Instance.Height);
                    // The window state comes from the application's Properties.Settings store, not
                    // from Options.Instance like the other layout values.
                    this.WindowState = Properties.Settings.Default.WinState;

                    //restoring list view
                    for (int k = 0; k < Options.Instance.WaitColumnWidthMass.Count; k++)
                    {
                        // Widths are applied by index for as many entries as were saved. For
                        // example, if four widths are saved for a list that has only three
                        // columns, Columns[3] throws, and startup ends as a main settings error.
                        this.WaitLinksList.Columns[k].Width = Options.Instance.WaitColumnWidthMass[k];
                    };
                    // The same width restore is repeated for the active, completed and error
                    // lists, each with its own saved list.
                    for (int k = 0; k < Options.Instance.ActiveColumnWidthMass.Count; k++)
                    {
                        this.ActiveLinksList.Columns[k].Width = Options.Instance.ActiveColumnWidthMass[k];
                    };
                    for (int k = 0; k < Options.Instance.CompletedColumnWidthMass.Count; k++)
                    {
                        this.CompletedLinksList.Columns[k].Width = Options.Instance.CompletedColumnWidthMass[k];
                    };
                    for (int k = 0; k < Options.Instance.ErrorColumnWidthMass.Count; k++)
                    {
                        this.ErrorLinksList.Columns[k].Width = Options.Instance.ErrorColumnWidthMass[k];
                    };

                    //restoring location of splitters
                    this.MainSplitContainer.SplitterDistance = Options.Instance.HSplitter;
                    // Both splitter distances are restored only when size and position are
                    // remembered, just like the column widths.
                    this.SplitLogPreview.SplitterDistance = Options.Instance.VSplitter;
                }
                //to avoid invalid char exception
                var getSyntaxMethod =
                       typeof(UriParser).GetMethod("GetSyntax",
                       BindingFlags.Static | BindingFlags.NonPublic);
                // Both members are internal to UriParser and are looked up by reflection, so
                // either lookup can come back null.
                var flagsField =
                    typeof(UriParser).GetField("m_Flags",
                        BindingFlags.Instance | BindingFlags.NonPublic);
                // If either member cannot be found, the adjustment is skipped without any error
                // and startup continues.
                if (getSyntaxMethod != null && flagsField != null)
                {
                    // Only the http and https parsers are changed; every other scheme is left as
                    // it is.
                    foreach (string scheme in new[] { "http", "https" })
                    {
                        // Static invocation, so no target instance is passed. A null parser for a
                        // scheme just skips that scheme.
                        var parser = (UriParser)getSyntaxMethod.Invoke(null, new object[] { scheme });
                        if (parser != null)
                        {
                            // The flags are read as an int and written back with that single bit
                            // cleared. A parser that does not have the bit set is left untouched.
                            int flagsValue = (int)flagsField.GetValue(parser);
                            // Убираем флаги, которые определяют ограничения на формат
                            if ((flagsValue & 0x1000000) != 0)
                                flagsField.SetValue(parser, flagsValue & ~0x1000000);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception from the control setup above, including the reflection calls, ends
                // startup here.
                MessageBox.Show(ex.Message, "Main settings error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                closeProgramForced = true;
                this.Close();
                return;
            };

            // The handler is attached before the keys are registered, so a key press that arrives
            // right after registration is not lost.
            HotKeyHelper.Instance.HotKeyPressed += Instance_HotKeyPressed;
            try
            {
                // A failed hotkey registration is fatal, just like a settings error.
                RegisterNewHotKeys();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Hotkeys settings error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                closeProgramForced = true;
                this.Close();
                return;
            };
            //loading links from file recent links
            LoadRecentLinks(Options.Instance.ProgramDirectory + "\\RecentLinks.xml");

            //loading cookies
            try
            {
                // Reads with the system default ANSI encoding, the same encoding used later for
                // Update.log.
                reader = new StreamReader(Options.Instance.ProgramDirectory + "\\Cookies.txt", System.Text.Encoding.Default);
                while (!reader.EndOfStream)
                {
                    // Each cookie takes four lines in this order: domain, name, value, path. If
                    // the file ends in the middle of a group, the missing lines come back as null,
                    // and the Cookie constructor or Add throws into the catch below.
                    string[] cookie = [reader.ReadLine(), reader.ReadLine(), reader.ReadLine(), reader.ReadLine()];
                    // Reordered to match Cookie(name, value, path, domain). For example, the lines
                    // "site.example", "sid", "abc", "/" give name sid, value abc, path / and
                    // domain site.example.
                    Cookies.Add(new Cookie(cookie[1], cookie[2], cookie[3], cookie[0]));
                };
                // The finally block closes the reader again, which is harmless because closing a
                // StreamReader twice has no further effect.
                reader.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Loading cookies error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                closeProgramForced = true;
                this.Close();
                return;
            }
            finally
            {
                // Makes sure the file handle is released on every path, including the early return
                // from the catch.
                if (reader is not null)
                {
                    reader.Close();
                };
            };

            //autoreplacetable
            try
            {
                // Each pair's key goes both into the lookup table and into the address drop-down.
                // If a key repeats, Add throws after the earlier items have already been added to
                // AddressBox.
                foreach (string[] pair in Options.Instance.AutoReplaceTable)
                {
                    AutoReplaceTable.Add(pair[0], pair[1]);
                    AddressBox.Items.Add(pair[0]);
                };
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Autoreplace table settings error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                closeProgramForced = true;
                this.Close();
                return;
            };

            //categories table
            try
            {
                foreach (string[] pair in Options.Instance.CategoriesTable)
                {
                    // Only the table is filled here; categories are not shown in any control.
                    CategoriesTable.Add(pair[0], pair[1]);
                };
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Categories table settings error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                closeProgramForced = true;
                this.Close();
                return;
            };

            //starting agent
            if (Options.Instance.StartAgent)
            {
                // Raises the menu item's Click as if the user had clicked it. This happens after
                // the tables are filled, so whatever the click runs already sees them.
                AgentMenuItem.PerformClick();
            };

            //setting proxy
            SettingProxy();

            // An empty NoPreview image list leaves PreviewBox without an image.
            if (NoPreview.Images.Count > 0)
            {
                PreviewBox.Image = NoPreview.Images[0];
            };

            // The frames are cut before the tray icon is shown, so they already exist once it is
            // visible.
            TrayFrames = CutTrayFrames();
            TrayIcon.Visible = true;

            //immediate download files if user click on button with icon from tray
            ResumeDownloadOnStart += DownloadButton_Click;

            //deleting files used during the update process
            if (Directory.Exists(Options.Instance.UpdateDirectory))
            {
                // Only a log that exists is reported. Without one, the folder is still deleted
                // below and nothing is logged.
                if (File.Exists(Options.Instance.UpdateDirectory + "\\Update.log"))
                {
                    string text = "";
                    try
                    {
                        text = File.ReadAllText(Options.Instance.UpdateDirectory + "\\Update.log", Encoding.Default);
                    }
                    catch { };
                    // A log that cannot be read leaves text empty. That counts as "completed with
                    // errors" and is followed by an empty log message.
                    if (text.Contains("successfully"))
                    {
                        WriteMessageToLog("Update successfully completed!", SuccessMsgColor);
                        WriteMessageToLog("Current version is: " + Assembly.GetExecutingAssembly().GetName().Version.ToString(), SuccessMsgColor);
                    }
                    else
                    {
                        WriteMessageToLog("Update completed with errors!" + "\n" + "See log for details:", ErrorMsgColor);
                        WriteMessageToLog(text);
                    }
                };
                // Blocks the UI thread for two seconds before the recursive delete, so the form
                // does not respond during that time.
                Thread.Sleep(2000);
                try
                {
                    // Removes the whole Update folder, together with Updater.exe. If the delete
                    // fails, the error is ignored and the folder is handled again on the next
                    // start.
                    Directory.Delete(Options.Instance.UpdateDirectory, true);
                }
                catch { };
            };
            // Selects the first waiting item when recent links filled the list; an empty list is
            // left with nothing selected.
            if (WaitLinksList.Items.Count > 0)
            {
                WaitLinksList.Items[0].Selected = true;
            };

            // Plugins are loaded last, once settings, tables, cookies and the proxy are already in
            // place.
            LoadPluginsToMemory();
        }
    }
}

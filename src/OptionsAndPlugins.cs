/*
 * Holds the program's settings and site plugins as shared singleton objects that are written to
 * and read from XML files, and provides the logic that picks a plugin and runs its rules.
 * PluginControl keeps a small table of named variables (int1..int3, str1..str3, pageURL,
 * imageLink, previewLink). Callers reset that table, seed the three link variables, and then
 * evaluate a plugin's condition groups and string operations against those values. GetPluginByName
 * and GetParsingPluginByURL search the loaded plugin lists and fall back to the shared
 * Plugin.Instance reset to defaults. Further helpers clean file names and paths, turn relative
 * links into absolute ones, expand time and random placeholders, and re-add cookies from
 * Set-Cookie headers, while the MainWindow part here declares delegate types for window updates.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;                  // Monitor
using System.Web;
using System.Windows.Forms;              // Application
using System.Xml.Serialization;

namespace DRARETRO {
  public partial class MainWindow : Form {

    private static object lockObject    = new object();   // Объект для синхронизации потоков. Значение не имеет.

    /// <summary>
    /// Delegate types for logging: the variants take one colour, a text and a background colour, or
    /// no colour at all.
    /// </summary>
    private delegate void delWriteMessageToLog (string message, Color color);
    private delegate void delWriteMessageToLog1 (string message, Color fcolor, Color bcolor);
    private delegate void delWriteMessageToLog2 (string message);

    /// <summary>
    /// Each download, preview and size-finder worker is passed as the first argument so the
    /// receiving method knows which item to update; sizes are long because file lengths can exceed
    /// the int range.
    /// </summary>
    private delegate void delSetProgress (FileDownloader f, long downloaded, long correctsize);
    private delegate void delSetStatus (FileDownloader f);
    private delegate void delReportRetry (FileDownloader f);

    private delegate void delPreviewDownloaded (PreviewDownloader f);
    private delegate void delPreviewReportRetry (PreviewDownloader f);

    private delegate void delSizeGot (SizeFinder f);
    private delegate void delSizeReportRetry (SizeFinder f);

    private delegate void delSetMainWindowHeader (string header);
    private delegate void delProgressBarsSetMax (int Max);
    private delegate void delSetTotalProgress (string operation);
    private delegate void delButtonsEnable (bool State);

    /// <summary>
    /// Shaped like an EventHandler, so a click-style handler can be wrapped in it and invoked with
    /// a sender and event arguments.
    /// </summary>
    private delegate void delResumeDownloadOnStart (object sender, EventArgs e);

  }

  /// <summary>
  /// Every setting is a public field, so XmlSerializer writes each one as an element; because a new
  /// object is built with these initializers before the file's values are applied, any element
  /// missing from a settings file keeps the default shown here.
  /// </summary>
  public sealed class Options {
    private Options () { }
    /// <summary>
    /// Instance is a plain field rather than read-only, which lets OptionsControl.LoadSettings
    /// receive it by ref and replace it with the deserialized object.
    /// </summary>
    public static Options Instance = new Options ();

    public bool DownloadPreviews = true;
    public bool ShowPreviews = false;
    public bool GetFileSize = false;
    public bool GetForumLinks = false;
    public bool Shutdown = false;
	public bool Disconnect = false;
	public bool StartAgent = false;
    public bool ConfirmExit = false;
    public bool WatchClipboard = false;
    public bool StartWithWindows = false;
    public bool StartMinimized = false;
    public bool ResumeDownload = true;
    public bool CheckForUpdate = true;
    public bool EnableSetNamesLogging = false;
    public bool RememberSizeAndPosition = true;
    public bool UseProxy = false;
    public bool RenumberFiles = false;
    public bool SubdirForEachPost = false;
    public bool RemoveAnonymizers = false;
    public bool UseClipboardFilter = false;
    public bool RegisterGlobalHotKeys = false;
    public bool IsHidden = false;

    public int PreviewMaximumRetries = 0;
    public int GettingSizeMaximumRetries = 0;
    public int DefaultBrowser = 0;

    public string ProgramDirectory = AppDomain.CurrentDomain.BaseDirectory;
    public string PluginsDirectory = AppDomain.CurrentDomain.BaseDirectory + "\\Plugins";
    public string PreviewDirectory = AppDomain.CurrentDomain.BaseDirectory + "\\Previews";
    public string UpdateDirectory = AppDomain.CurrentDomain.BaseDirectory + "\\Update";
    public string DefaultFolder = "C:";
    public string DefaultFileName = "Image";

    public string UpdaterPath = AppDomain.CurrentDomain.BaseDirectory + "\\Update\\Updater.exe";
    public string UpdateURL = "http://www.downloads.example/soft/updateiiid.php";
    public string UpdatePluginsLink = "http://downloads.example/soft/draretro/update_plugins.php";
    public DateTime PluginLastUpdateCheck = new DateTime (2009, 3, 17);
    public string httpUserAgent = "Mozilla/5.0 (Windows NT 5.1; rv:5.0) Gecko/20100101 Firefox/5.0";
    public bool RenameFiles = true;
    public bool SpecifySubfolder = true;
    public bool LockStartingNumber = true;

    public int AgentX = 100;
    public int AgentY = 100;

    public double PreviewsPerPage = 50;
    public int MaximumGlobalRetries = 5;
    public int FNumberZeroPadding = 4;
    public string ProxyHost = "HostName";
    public string ProxyPort = "8118";
    public string ProxyLogin = "Login";
    public string ProxyPassword = "Password";
    public int PageAnalyseTO = 15000;
    public int ImageDownloadTO = 30000;
    public int PreviewDownloadTO = 30000;
    public int GettingSizeTO = 30000;
    public int ConcurrentDownloads = 10;
    public int ConcurrentPreviewDownloads = 5;
    public int ConcurrentGettingSize = 5;
    public int MaximumRetries = 3;
    public int PauseBetweenRetries = 10000;
    public string FireFoxCookiesPath = "";
    public string OperaCookiesPath = "";
    public string IECookiesFolder = "";
    public string ChromeCookiesPath = "";

    /// <summary>
    /// Empty arrays rather than null, so code that loops over these lists works before any settings
    /// file is loaded.
    /// </summary>
    public string[] Anonymizers = {};
    public string[] ClipboardFilter = {};

    /// <summary>
    /// Tables are kept as lists of string-array rows, a shape XmlSerializer can write as nested
    /// arrays; all three start empty.
    /// </summary>
    public List<string[]> AutoReplaceTable = new List<string[]> ();
    public List<string[]> CategoriesTable = new List<string[]> ();
    public List<string[]> HotKeysTable = new List<string[]> (); //Global Hot Keys

    public int LocX = 100;
    public int LocY = 100;
    public int Width = 853;
    public int Height = 630;
    public List<int> WaitColumnWidthMass = new List<int> ();
    public List<int> ActiveColumnWidthMass = new List<int> ();
    public List<int> CompletedColumnWidthMass = new List<int> ();
    public List<int> ErrorColumnWidthMass = new List<int> ();
    public int HSplitter = 716;
    public int VSplitter = 342;
  }//OPTIONS



  internal class OptionsControl {
    private OptionsControl () { }

    /// <summary>
    /// Serializes by the runtime type of o, so the same method can write any serializable object.
    /// The file is overwritten, not appended, and written in the system's default ANSI code page.
    /// The writer is closed in finally even when serialization throws, and the exception still
    /// reaches the caller.
    /// </summary>
    public static void SaveSettings (object o, string path) {
      StreamWriter sw = null;
      try {
        XmlSerializer ser = new XmlSerializer (o.GetType ());
        sw = new StreamWriter (path, false, System.Text.Encoding.Default);
        ser.Serialize (sw, o);
      }
      finally {
        if (sw != null) {
          sw.Close ();
          sw.Dispose ();
        }
      }
    }

    /// <summary>
    /// op is assigned only after Deserialize succeeds, so a missing file (FileMode.Open throws) or
    /// malformed XML leaves op holding its previous object and the exception propagates. Passing
    /// Options.Instance by ref replaces the shared settings in one step.
    /// </summary>
    public static void LoadSettings (ref Options op, string path) {
      FileStream fs = null;

      try {
        XmlSerializer ser = new XmlSerializer (typeof (Options));
        fs = new FileStream (path, FileMode.Open);
        op = (Options)ser.Deserialize (fs);
      }
      finally {
        if (fs != null) {
          fs.Close ();
          fs.Dispose ();
        }
      }
    }

  }//OPTIONSCONTROL



  /// <summary>
  /// Plugin.Instance is the one shared object that DefaultPlugin resets and hands out; plugins read
  /// by LoadPlugin are separate objects.
  /// </summary>
  public sealed class Plugin {
    private Plugin () { }
    public static Plugin Instance = new Plugin ();
    public bool ImgLnkDontGetSize = false;
    public string PluginName = "";
    public string PageURL = "";
    public string PreviewLink = "";
    public string ImageLink = "";
    public bool ImgLnkUseDefaultReferer = true;
    public string ImgLnkLogin = "";
    public string ImgLnkPassword = "";
    public string ImgLnkReferer = "";
    public string ImgLnkHostingBaseURL = "";
    public string ExpectedContentType = "image";
    public string ParsePageCodeCondition = "";
    public string ParsePageCodeRegEx = "";
    public string ImageLinkTemplate = "";
    public string PreviewLinkTemplate = "";
    public string ParsePageCodeBaseURL = "";

    public string PostDelimiter = "";
    public string PostTitleRegEx = "";
    public int PostTitleMatchIndex = 1;
    public int PostTitleMaxLength = 150;
    public string ThanksgivingRegEx = "";
    public int ThanksgivingMatchIndex = 1;

    public string ParsingMultithreadRegEx = "";
    public string MultiPageTemplate = "";
    public int MultiPageFirstIndex = 2;
    public int MultiPageIndexIncrement = 1;
    public int MultiPageMaxPages = 1;

    /// <summary>
    /// Each inner list is a group of rows of the form [variable name, operator, literal value];
    /// checkPluginConditions accepts the plugin when every row of any one group holds.
    /// </summary>
    public List<List<string[]>> ConditionsList = new List<List<string[]>> ();
    public List<string[]> OperationsList = new List<string[]> ();
    public List<string[]> RedirectRulesList = new List<string[]> ();
  }

  public sealed class PluginControl {
    /// <summary>
    /// Fills the variable table with fixed names, each entry an object array of name then value.
    /// Ints and strings are kept in separate lists because callers choose the list by whether a
    /// name starts with "int".
    /// </summary>
    private PluginControl () {
      intVariables.Add (new object[] {"int1", 0});
      intVariables.Add (new object[] {"int2", 0});
      intVariables.Add (new object[] {"int3", 0});
      stringVariables.Add (new object[] {"str1", ""});
      stringVariables.Add (new object[] {"str2", ""});
      stringVariables.Add (new object[] {"str3", ""});
      stringVariables.Add (new object[] {"pageURL", ""});
      stringVariables.Add (new object[] {"imageLink", ""});
      stringVariables.Add (new object[] {"previewLink", ""});
    }
    public static PluginControl Instance = new PluginControl ();

    /// <summary>
    /// Values are stored boxed inside object[] pairs; names are compared with ==, so lookups are
    /// case-sensitive and the first entry with a given name wins.
    /// </summary>
    private System.Collections.ArrayList intVariables = new System.Collections.ArrayList ();
    private System.Collections.ArrayList stringVariables = new System.Collections.ArrayList ();
    public bool NeedReloadPlugins = false;
    /// <summary>
    /// pluginsCollection is searched by plugin name, parsingPluginsCollection by a text fragment of
    /// the page URL; the order of each list decides which plugin wins when several match.
    /// </summary>
    public List<Plugin> pluginsCollection = new List<Plugin> ();
    public List<Plugin> parsingPluginsCollection = new List<Plugin> ();

    /// <summary>
    /// Same XML write as SaveSettings: overwrite, default ANSI encoding, writer closed in finally,
    /// errors passed to the caller.
    /// </summary>
    public static void SavePlugin (object o, string path) {
      StreamWriter sw = null;
      try {
        XmlSerializer ser = new XmlSerializer (o.GetType ());
        sw = new StreamWriter (path, false, System.Text.Encoding.Default);
        ser.Serialize (sw, o);
      }
      finally {
        if (sw != null) {
          sw.Close ();
          sw.Dispose ();
        }
      }
    }

    /// <summary>
    /// plg changes only after a successful read, so a failure leaves the caller's reference
    /// untouched and the exception propagates.
    /// </summary>
    public static void LoadPlugin (ref Plugin plg, string path) {
      FileStream fs = null;

      try {
        XmlSerializer ser = new XmlSerializer (typeof (Plugin));
        fs = new FileStream (path, FileMode.Open);
        plg = (Plugin)ser.Deserialize (fs);
      }
      finally {
        if (fs != null) {
          fs.Close ();
          fs.Dispose ();
        }
      }
    }

    /// <summary>
    /// Leading and trailing spaces are removed and case is ignored, so " Foo " finds a plugin named
    /// "foo"; only the requested name is trimmed, not stored names. The first match in list order
    /// wins, and an empty name or no match yields the reset default plugin.
    /// </summary>
    public Plugin GetPluginByName (string plgName) {
      plgName = plgName.Trim ();
      if (plgName != "") {
        foreach (Plugin p in pluginsCollection) {
          if (p.PluginName.ToLower () == plgName.ToLower ())
            return p;
        }
      }
      return DefaultPlugin ();
    }

    public Plugin GetParsingPluginByURL (string url) {
      foreach (Plugin p in PluginControl.Instance.parsingPluginsCollection) {
        if (url.ToLower ().Contains (p.ParsePageCodeCondition.ToLower ()))
          return p;
      }
      foreach (Plugin p in PluginControl.Instance.parsingPluginsCollection) {
        if (p.ParsePageCodeCondition == "{DEFAULT}")
          return p;
      }
      return DefaultPlugin ();
    }

    /// <summary>
    /// Clears the shared Plugin.Instance and names it "&lt;default&gt;". Every caller receives that
    /// same object, so a later call resets fields a previous caller may still be reading.
    /// </summary>
    private Plugin DefaultPlugin () {
      ClearCurrentPlugin ();
      Plugin.Instance.PluginName = "<default>";
      return Plugin.Instance;
    }

    /// <summary>
    /// Resets the shared instance field by field. MultiPageMaxPages becomes 15 here while the field
    /// initializer gives 1, and ExpectedContentType is not touched, so it keeps whatever value it
    /// had.
    /// </summary>
    public void ClearCurrentPlugin () {
      Plugin.Instance.PluginName = "";
      Plugin.Instance.PageURL = "";
      Plugin.Instance.PreviewLink = "";
      Plugin.Instance.ImageLink = "";
      Plugin.Instance.ImgLnkUseDefaultReferer = true;
      Plugin.Instance.ImgLnkDontGetSize = false;
      Plugin.Instance.ImgLnkLogin = "";
      Plugin.Instance.ImgLnkPassword = "";
      Plugin.Instance.ImgLnkReferer = "";
      Plugin.Instance.ImgLnkHostingBaseURL = "";
      Plugin.Instance.ParsePageCodeCondition = "";
      Plugin.Instance.ParsePageCodeRegEx = "";
      Plugin.Instance.ParsePageCodeBaseURL = "";
      Plugin.Instance.ImageLinkTemplate = "";
      Plugin.Instance.PreviewLinkTemplate = "";

      Plugin.Instance.PostDelimiter = "";

      Plugin.Instance.PostTitleRegEx = "";
      Plugin.Instance.PostTitleMatchIndex = 1;
      Plugin.Instance.PostTitleMaxLength = 150;

      Plugin.Instance.ThanksgivingRegEx = "";
      Plugin.Instance.ThanksgivingMatchIndex = 1;

      Plugin.Instance.ParsingMultithreadRegEx = "";

      Plugin.Instance.MultiPageTemplate = "";
      Plugin.Instance.MultiPageFirstIndex = 2;
      Plugin.Instance.MultiPageIndexIncrement = 1;
      Plugin.Instance.MultiPageMaxPages = 15;

      Plugin.Instance.ConditionsList.Clear ();
      Plugin.Instance.OperationsList.Clear ();
      Plugin.Instance.RedirectRulesList.Clear ();
    }

    /// <summary>
    /// Slash-separated digit groups such as 12/34/56 are first rewritten as 12-34-56 so that
    /// removing slashes does not fuse the numbers; then characters Windows forbids in names are
    /// removed. Backslashes stay, with runs collapsed to one, so the result may still name
    /// subfolders. Example: "Set 12/34/56: a?b" becomes "Set 12-34-56 ab". Trimming happens before
    /// removal, so "a ?" ends as "a " with a trailing space.
    /// </summary>
    public string ValidateFileName (string name) {
      Regex r = new Regex (@"\d{1,2}\/\d{1,2}\/(\d{2}|\d{4})", RegexOptions.None);
      foreach (Match m in r.Matches (name)) {
        name = name.Replace (m.Value, m.Value.Replace ("/", "-"));
      }
      name    = name.Trim ();
      name    = name.Replace ("/",  "");
      name    = name.Replace (":",  "");
      name    = name.Replace ("*",  "");
      name    = name.Replace ("?",  "");
      name    = name.Replace ("\"", "");
      name    = name.Replace (">",  "");
      name    = name.Replace ("<",  "");
      name    = name.Replace ("|",  "");
      while (name.Contains ("\\\\"))
        name = name.Replace ("\\\\", "\\");
      return name;
    }

    /// <summary>
    /// Unlike ValidateFileName, this keeps colons so a drive letter survives, removes newlines, and
    /// drops slashes instead of turning digit groups into dashes. Example: "D:\a\\b?" becomes
    /// "D:\a\b".
    /// </summary>
    public string ValidateFilePath (string name) {
      name    = name.Trim ();
      name    = name.Replace ("/",  "");
      name    = name.Replace ("*",  "");
      name    = name.Replace ("?",  "");
      name    = name.Replace ("\"", "");
      name    = name.Replace (">",  "");
      name    = name.Replace ("<",  "");
      name    = name.Replace ("|",  "");
      name    = name.Replace ("\n", "");
      while (name.Contains ("\\\\"))
        name = name.Replace ("\\\\", "\\");
      return name;
    }

    public string decodeUrl (string inputStr) {
      inputStr = inputStr.Replace ("\\/", "/");
      return inputStr;
    }

    /// <summary>
    /// Absolute http and https links pass through unchanged; otherwise the link is joined to the
    /// directory of the source page, or of baseURL when that is not empty. The source's query
    /// string is cut first. For a path link, a leading slash is added and the source's last path
    /// segment removed. The loop then drops trailing segments of the link until one is a suffix of
    /// the source, cutting that overlap so shared folders are not repeated. Any exception is
    /// returned as text starting with "ERROR: " instead of being thrown.
    /// </summary>
    public string AddUrlPrefix (string targetURL, string sourceURL, string baseURL) {
      if (baseURL != "")
        sourceURL = baseURL;
      if (!targetURL.StartsWith ("http:") && !targetURL.StartsWith ("https:")) {
        try {
          if (sourceURL.Contains ("?"))
            sourceURL = sourceURL.Remove (sourceURL.IndexOf ("?", 0));

          if (!targetURL.StartsWith ("?")) {
            if (!targetURL.StartsWith ("/"))
              targetURL = "/" + targetURL;
            if (sourceURL.StartsWith ("https://") && sourceURL.IndexOf ("/", 8) > 0)
              sourceURL = sourceURL.Remove (sourceURL.LastIndexOf ("/"));
            if (sourceURL.StartsWith ("http://") && sourceURL.IndexOf ("/", 7) > 0)
              sourceURL = sourceURL.Remove (sourceURL.LastIndexOf ("/"));
          }


          string oldTargetURL = targetURL;
          int lastIndex = 0;
          while (oldTargetURL.Contains ("/")) {
            lastIndex = oldTargetURL.LastIndexOf ("/");
            oldTargetURL = oldTargetURL.Remove (lastIndex);
            if (sourceURL.EndsWith (oldTargetURL)) {
              targetURL = targetURL.Substring (lastIndex);
              break;
            }
          }

          targetURL = sourceURL + targetURL;
        }
        catch (Exception e) {
          targetURL = "ERROR: " + e.Message;
        }
      }
      return targetURL;
    }

    /// <summary>
    /// Groups are alternatives, and every row inside a group must hold: a group stops at its first
    /// false row, and the method stops at the first true group. With groups [A, B] and [C], A true
    /// and B false makes the first group fail, and C true makes the result true. No groups, or only
    /// empty ones, gives false. A row with only two elements throws inside the try and makes the
    /// whole check false; a row naming an unknown variable is tested against the text "&lt;name&gt;
    /// not found".
    /// </summary>
    public bool checkPluginConditions (Plugin plg) {
      bool fulfilled = false;
      foreach (List<string[]> group in plg.ConditionsList) {
        foreach (string[] condition in group) {
          // An operator name not listed here leaves fulfilled as it was, so an unknown row takes on
          // the result of the row before it, or false if it is first.
          switch (condition[1]) {
            case "Contains":
              try { fulfilled = PluginControl.Instance.myContains (condition[0], condition[2]); }
              catch { return false; }
              break;
            case "Doesn't contain":
              try { fulfilled = !PluginControl.Instance.myContains (condition[0], condition[2]); }
              catch { return false; }
              break;
            case "Starts with":
              try { fulfilled = PluginControl.Instance.myStartsWith (condition[0], condition[2]); }
              catch { return false; }
              break;
            case "Doesn't start with":
              try { fulfilled = !PluginControl.Instance.myStartsWith (condition[0], condition[2]); }
              catch { return false; }
              break;
            case "Ends with":
              try { fulfilled = PluginControl.Instance.myEndsWith (condition[0], condition[2]); }
              catch { return false; }
              break;
            case "Doesn't end with":
              try { fulfilled = !PluginControl.Instance.myEndsWith (condition[0], condition[2]); }
              catch { return false; }
              break;
          }
          if (fulfilled == false)
            break;
        }
        if (fulfilled == true)
          break;
      }
      return fulfilled;
    }

    /// <summary>
    /// Lists every variable as name=value, one per line, int entries first and in table order,
    /// without a trailing newline; after setDefaultParamsValues the text starts with "int1=0" and
    /// ends with "previewLink=".
    /// </summary>
    public string getCurParamsValues () {
      string s = "";
      foreach (object[] variable in intVariables)
        s += variable[0].ToString () + "=" + variable[1].ToString () + "\n";
      foreach (object[] variable in stringVariables)
        s += variable[0].ToString () + "=" + variable[1].ToString () + "\n";
      if (s.EndsWith ("\n"))
        s = s.Remove (s.LastIndexOf ("\n"));
      return s;
    }

    /// <summary>
    /// Names beginning with "int" are read from the int table, so an unknown one yields "-99"; any
    /// other unknown name yields "&lt;name&gt; not found".
    /// </summary>
    public string getParamValue (string pName) {
      if (pName.StartsWith ("int"))
        return getIntegerValue (pName).ToString ();
      return getStringValue (pName);
    }

    /// <summary>
    /// Resets values to 0 and "" but keeps every name, so the table always holds the same nine
    /// variables.
    /// </summary>
    public void setDefaultParamsValues () {
      foreach (object[] variable in intVariables)
        variable[1] = 0;
      foreach (object[] variable in stringVariables)
        variable[1] = "";
    }

    /// <summary>
    /// Sets only the three link variables; the scratch variables keep earlier values unless
    /// setDefaultParamsValues is called first. Condition rows read these values, so this must run
    /// before checkPluginConditions.
    /// </summary>
    public void setInitialParamsValues (string pURL, string prvLink, string imgLink) {
      assignStringValue ("pageURL", pURL);
      assignStringValue ("imageLink", imgLink);
      assignStringValue ("previewLink", prvLink);
    }

    public string getDecodedExecutingString (string exeString) {
      try {
        string key = exeString.Remove (exeString.IndexOf ("=", 0));
        string val = exeString.Substring (exeString.IndexOf ("=", 0) + 1);
        foreach (object[] variable in intVariables)
          val = val.Replace (variable[0].ToString (), variable[1].ToString ());
        foreach (object[] variable in stringVariables)
          val = val.Replace (variable[0].ToString (), "'" + variable[1].ToString () + "'");
        return key + "=" + val;
      }
      catch {
        return exeString;
      }
    }

    /// <summary>
    /// An unknown name, including a string variable name, is ignored without error; only the first
    /// entry with that name is changed.
    /// </summary>
    private void assignIntegerValue (string parName, int parValue) {
      foreach (object[] variable in intVariables) {
        if ((string)variable[0] == parName) {
          variable[1] = parValue;
          break;
        }
      }
    }

    /// <summary>
    /// -99 stands for an unknown name; the cast unboxes the stored value, which the methods here
    /// only ever set to an int.
    /// </summary>
    private int getIntegerValue (string parName) {
      foreach (object[] variable in intVariables) {
        if ((string)variable[0] == parName)
          return (int)variable[1];
      }
      return -99;
    }

    private void assignStringValue (string parName, string parValue) {
      foreach (object[] variable in stringVariables) {
        if ((string)variable[0] == parName) {
          variable[1] = parValue;
          break;
        }
      }
    }

    /// <summary>
    /// Never returns null: an unknown name gives "&lt;name&gt; not found", which later string
    /// operations then treat as ordinary text.
    /// </summary>
    private string getStringValue (string parName) {
      foreach (object[] variable in stringVariables) {
        if ((string)variable[0] == parName)
          return variable[1].ToString ();
      }
      return parName + " not found";
    }

    /// <summary>
    /// The first argument is a variable name and the second is literal text; both sides are
    /// lower-cased, so "Contains" with "JPG" matches a value ending in ".jpg".
    /// </summary>
    public bool myContains (string pCheckVar, string pValue) {
      return getStringValue (pCheckVar).ToLower ().Contains (pValue.ToLower ());
    }

    public bool myStartsWith (string pCheckVar, string pValue) {
      return getStringValue (pCheckVar).ToLower ().StartsWith (pValue.ToLower ());
    }

    public bool myEndsWith (string pCheckVar, string pValue) {
      return getStringValue (pCheckVar).ToLower ().EndsWith (pValue.ToLower ());
    }

    /// <summary>
    /// Names starting with "int" go through int.Parse, so non-numeric text throws FormatException
    /// to the caller; "12" stores 12.
    /// </summary>
    public void myAssignValue (string pName, string pValue) {
      if (pName.StartsWith ("int")) {
        assignIntegerValue (pName, int.Parse (pValue));
        return;
      }

      assignStringValue (pName, pValue);
    }

    /// <summary>
    /// Copies one variable into another; for an int target the source is read from the int table,
    /// so a string source name gives -99.
    /// </summary>
    public void myAssignVariable (string pName, string pVariable) {
      if (pName.StartsWith ("int")) {
        assignIntegerValue (pName, getIntegerValue (pVariable));
        return;
      }

      assignStringValue (pName, getStringValue (pVariable));
    }

    /// <summary>
    /// Both the text and the searched value come from variables, not literals. A value that is not
    /// found stores -1, and a result name that is not an int variable is ignored.
    /// </summary>
    public void myIndexOf (string pResult, string pSearchIn, string pSearchVal) {
      string text = getStringValue (pSearchIn);
      string value = getStringValue (pSearchVal);
      assignIntegerValue (pResult, text.IndexOf (value, 0));
    }

    /// <summary>
    /// An index outside the text, such as -1 from a failed myIndexOf, copies the whole text instead
    /// of throwing. Example: "abc/def" with index 3 gives "/def".
    /// </summary>
    public void mySubstring (string pResult, string pSubstrFrom, string pSubstrIdx) {
      string text = getStringValue (pSubstrFrom);
      int index = getIntegerValue (pSubstrIdx);
      string result = text;
      if (index >= 0 && index < text.Length)
        result = text.Substring (index);
      assignStringValue (pResult, result);
    }

    /// <summary>
    /// Keeps the part before the index, so "abc?x=1" with index 3 gives "abc"; an out-of-range
    /// index leaves the text whole.
    /// </summary>
    public void myRemove (string pResult, string pRemFrom, string pRemIdx) {
      string text = getStringValue (pRemFrom);
      int index = getIntegerValue (pRemIdx);
      string result = text;
      if (index >= 0 && index < text.Length)
        result = text.Remove (index);
      assignStringValue (pResult, result);
    }

    /// <summary>
    /// All three arguments are variable names, so literal old and new text must first be stored
    /// with myAssignValue. An old value of "" makes String.Replace throw ArgumentException, which
    /// reaches the caller.
    /// </summary>
    public void myReplace (string pResult, string pReplaceIn, string pOldVal, string pNewVal) {
      string text = getStringValue (pReplaceIn);
      string oldValue = getStringValue (pOldVal);
      string newValue = getStringValue (pNewVal);
      assignStringValue (pResult, text.Replace (oldValue, newValue));
    }

    /// <summary>
    /// The index may equal the text length, which appends: "ab" with "c" at 2 gives "abc"; a larger
    /// index copies the text unchanged.
    /// </summary>
    public void myInsert (string pResult, string pInsInto, string pInsVal, string pInsIdx) {
      string text = getStringValue (pInsInto);
      string value = getStringValue (pInsVal);
      int index = getIntegerValue (pInsIdx);
      string result = text;
      if (index >= 0 && index <= text.Length)
        result = text.Insert (index, value);
      assignStringValue (pResult, result);
    }

    /// <summary>
    /// An int result name adds two int variables, each -99 if unknown, wrapping on overflow in the
    /// default unchecked context; any other result name concatenates two string variables.
    /// </summary>
    public void myAddition (string pResult, string pFirstS, string pSecondS) {
      if (pResult.StartsWith ("int")) {
        int i1 = getIntegerValue (pFirstS);
        int i2 = getIntegerValue (pSecondS);
        assignIntegerValue (pResult, i1 + i2);
        return;
      }

      string s1 = getStringValue (pFirstS);
      string s2 = getStringValue (pSecondS);
      assignStringValue (pResult, s1 + s2);
    }

    /// <summary>
    /// Integer only; if the result name is not an int variable, assignIntegerValue finds no entry
    /// and nothing changes.
    /// </summary>
    public void mySubtraction (string pResult, string pFirstS, string pSecondS) {
      int i1 = getIntegerValue (pFirstS);
      int i2 = getIntegerValue (pSecondS);
      assignIntegerValue (pResult, i1 - i2);
    }

    /// <summary>
    /// Each placeholder name is matched together with its opening brace, so "{HEXDATETIMETICKS"
    /// never triggers the "{DATETIMETICKS" branch. The fixed Substring offsets equal the
    /// placeholder name lengths and assume the placeholder starts the text. The number after the
    /// name, if any, is a digit count, and the whole field is replaced by the generated value.
    /// Example: "{DATETIMETICKS6}" yields the last six digits of the current ticks, while
    /// "{DATETIMETICKS}" parses to 0 and keeps all digits.
    /// </summary>
    public string decodeFieldValue (string fieldVal) {
      if (fieldVal.Contains ("{DATETIMETICKS") && fieldVal.EndsWith ("}")) {
        int digits = 0;
        int.TryParse (fieldVal.Substring (14).Replace ("}", ""), out digits);
        fieldVal = System.DateTime.Now.Ticks.ToString ();
        if (digits < 1 || digits > fieldVal.Length)
          digits = fieldVal.Length;
        if (fieldVal.Length > digits)
          fieldVal = fieldVal.Substring (fieldVal.Length - digits);
      }

      else if (fieldVal.Contains ("{HEXDATETIMETICKS") && fieldVal.EndsWith ("}")) {
        int digits = 0;
        int.TryParse (fieldVal.Substring (17).Replace ("}", ""), out digits);
        fieldVal = System.DateTime.Now.Ticks.ToString ("X");
        if (digits < 1 || digits > fieldVal.Length)
          digits = fieldVal.Length;
        if (fieldVal.Length > digits)
          fieldVal = fieldVal.Substring (fieldVal.Length - digits);
      }

      else if (fieldVal.Contains ("{RANDOMNUMBER") && fieldVal.EndsWith ("}")) {
        int digits = 0;
        int.TryParse (fieldVal.Substring (13).Replace ("}", ""), out digits);
        // Digit counts outside 1..32, including a missing number, become 32.
        if (digits < 1 || digits > 32)
          digits = 32;
        Random rnd = new Random ();
        // The first digit is drawn from 1..9 so the decimal result never starts with zero and
        // always has exactly that many digits. The hex form allows a leading zero.
        fieldVal = rnd.Next (1, 10).ToString ();
        for (int x = 0; x < digits - 1; x++)
          fieldVal += rnd.Next (0, 10).ToString ();
      }

      else if (fieldVal.Contains ("{HEXRANDOMNUMBER") && fieldVal.EndsWith ("}")) {
        int digits = 0;
        int.TryParse (fieldVal.Substring (16).Replace ("}", ""), out digits);
        if (digits < 1 || digits > 32)
          digits = 32;
        Random rnd = new Random ();
        fieldVal = "";
        // Each hex digit comes from 0..15 formatted with "X", so "{HEXRANDOMNUMBER4}" gives four
        // uppercase hex digits.
        for (int x = 0; x < digits; x++)
          fieldVal += rnd.Next (0, 16).ToString ("X");
      }

      return fieldVal;
    }

    /// <summary>
    /// Parses each Set-Cookie header itself and adds what it finds to response.Cookies, with path
    /// "/" and the request host as domain.
    /// </summary>
    public void fixCookies (HttpWebRequest request, HttpWebResponse response) {
      //Fix for cookies because .NET sucks
      for (int i = 0; i < response.Headers.Count; ++i) {
        if (response.Headers.GetKey (i) == "Set-Cookie") {
          //One Set-Cookie header can have more than one cookie, so split it and add each
          foreach (string cookieText in response.Headers.Get (i).Split (new char[] { ',' })) {
            //Match the cookie name and value and add
            Match match = Regex.Match (cookieText, "(.+?)=(.+?);");
            // The name is everything before the first "=" and the value runs to the first ";"; a
            // fragment with no ";" after its value does not match and is skipped.
            if (match.Captures.Count != 0)
              try {
                // The Cookie constructor throws on an invalid name or value; the exception is
                // swallowed so one bad fragment does not stop the rest.
                response.Cookies.Add (new Cookie (match.Groups[1].ToString (), match.Groups[2].ToString (), "/", request.RequestUri.Host));
              }
              catch { }
          }
        }
      }
    }
  
  }//PLUGINCONTROL
} //NAMESPACE

using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace DRARETRO {

  /// <summary>
  /// The link lists as stored in RecentLinks.xml: one string[8] a row, the six columns, the
  /// checked state and the list letter (W, C or E).
  /// </summary>
  public sealed class RecentLinks {
    private RecentLinks () { }
    public static RecentLinks Instance = new RecentLinks ();

    public List<string[]> RecentLinksList = new List<string[]> ();
  }//RECENTLINKS

  internal class RecentLinksControl {
    private RecentLinksControl () { }

    public static void SaveRecentLinks (object o, string path) {
      OptionsControl.SaveSettings (o, path);
    }

    public static void LoadRecentLinks (ref RecentLinks rl, string path) {
      FileStream fs = null;

      try {
        XmlSerializer ser = new XmlSerializer (typeof (RecentLinks));
        fs = new FileStream (path, FileMode.Open);
        rl = (RecentLinks)ser.Deserialize (fs);
      }
      finally {
        if (fs != null) {
          fs.Close ();
          fs.Dispose ();
        }
      }
    }

  }//RECENTLINKSCONTROL
}

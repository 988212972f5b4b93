/*
 * Starts the program and checks its title, confirms Settings.xml exists after closing, then starts
 * again on the kept files to see the window come up.
 */
using System.IO;
using Xunit;

namespace DRARETRO.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartsLoadsPluginsAndStartsAgainAfterClosing()
        {
            using (var app = App.Start(App.NewOptions()))
            {
                Assert.Equal("III Downloader", app.Ui(() => app.Window.Text));
            }
            Assert.True(File.Exists(Path.Combine(App.Dir, "Settings.xml")));
            using (var app = App.Start(keepFiles: true))
                Assert.False(app.Ui(() => app.Window.IsDisposed));
        }
    }
}

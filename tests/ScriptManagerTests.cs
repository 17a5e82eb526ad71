/*
 * Exercises the Loader, About, Updater and BolFile on real forms with xUnit. Each test instance
 * first aims the update address at a loopback port nobody listens on, so an update check made
 * while a Loader is built gets a refused connection and shows nothing, unless the helper puts its
 * own listener there. Dispose restores and saves the path read at construction.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Script_Manager;
using Script_Manager.Properties;
using Xunit;

// Run under Xvfb. Each test leaves the saved path as it found it.
public class ScriptManagerTests : IDisposable
{
    private readonly string savedPath = Settings.Default.BoLPath;

    public ScriptManagerTests()
    {
        Settings.Default["UpdateURL"] = "http://127.0.0.1:" + FreePort() + "/version";
    }

    public void Dispose()
    {
        Settings.Default.BoLPath = savedPath;
        Settings.Default.Save();
    }

    /// <summary>
    /// Binding port 0 lets the system pick an unused loopback port; the probe is stopped at once so
    /// the port is free again for the caller.
    /// </summary>
    private static int FreePort()
    {
        TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        int port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        return port;
    }

    private static T Find<T>(Form form, string name) where T : Control
    {
        return (T)form.Controls.Find(name, true).Single();
    }

    // Builds a Loader as the program does and returns the text of the message box shown meanwhile,
    // or null. When published is given, a loopback listener answers it as the published version.
    private static string MessageWhileBuildingLoader(string published)
    {
        HttpListener listener = null;
        if (published != null)
        {
            string prefix = "http://127.0.0.1:" + FreePort() + "/";
            listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            Settings.Default["UpdateURL"] = prefix + "version";
            // Answers exactly one request with the given text; the listener is closed once the
            // Loader has been built.
            Task.Run(() =>
            {
                HttpListenerContext context = listener.GetContext();
                byte[] body = Encoding.UTF8.GetBytes(published);
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            });
        }

        string message = null;
        // A Windows Forms timer ticks through the message loop that MessageBox.Show runs while it
        // blocks, so it can read the box's text and close it, letting the Loader constructor
        // return; with no box, message stays null.
        Timer timer = new Timer { Interval = 100 };
        timer.Tick += (s, e) =>
        {
            Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
            if (box != null)
            {
                timer.Stop();
                // Mono's message box keeps its text in this field.
                message = (string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box);
                box.Close();
            }
        };
        timer.Start();
        try
        {
            new Loader().Dispose();
        }
        finally
        {
            timer.Dispose();
            if (listener != null)
            {
                listener.Close();
            }
        }
        return message;
    }

    [Fact]
    public void LoaderWithSavedPathConfirmStoresTheBoxAndCloses()
    {
        Settings.Default.BoLPath = "/opt/bol/BoL Studio.exe";
        Loader loader = new Loader();
        loader.Show();
        TextBox box = Find<TextBox>(loader, "locationTextBox");
        Button confirm = Find<Button>(loader, "confirmButton");
        Assert.Equal("/opt/bol/BoL Studio.exe", box.Text);
        Assert.True(confirm.Enabled);

        // Changing the text after loading checks that Confirm stores what the box holds, not the
        // earlier setting.
        box.Text = "/srv/BoL Studio.exe";
        confirm.PerformClick();

        Assert.Equal("/srv/BoL Studio.exe", Settings.Default.BoLPath);
        Assert.True(loader.Completed);
        Assert.True(loader.IsDisposed);
    }

    [Fact]
    public void LoaderWithoutSavedPathStartsDisabledAndOtherCloseIsNotCompleted()
    {
        Settings.Default.BoLPath = "";
        Loader loader = new Loader();
        loader.Show();
        Assert.False(Find<Button>(loader, "confirmButton").Enabled);

        // Closing any way but Confirm must leave Completed false, so Main would not go on to
        // About.
        loader.Close();

        Assert.True(loader.IsDisposed);
        Assert.False(loader.Completed);
    }

    [Fact]
    public void UpdaterTellsOfANewerPublishedVersion()
    {
        // The trailing newline is trimmed before parsing, and 9.2.1 is newer than the running
        // 1.0.0 that the About test expects.
        Assert.Equal("Version 9.2.1 is available at http://scripts.example/", MessageWhileBuildingLoader("9.2.1\n"));
    }

    [Theory]
    [InlineData(null)]
    [InlineData("1.0.0")]
    [InlineData("<html>not found</html>")]
    public void UpdaterStaysSilentWhenUnreachableNotNewerOrNoVersion(string published)
    {
        // null leaves the constructor's unanswered port, so the download fails; 1.0.0 equals the
        // running version, so it is not newer; the HTML text does not parse as a version.
        Assert.Null(MessageWhileBuildingLoader(published));
    }

    [Fact]
    public void AboutShowsAuthorPlainVersionAndDate()
    {
        using (About about = new About())
        {
            string nl = Environment.NewLine;
            Assert.Equal("Author: Privevik" + nl + nl + "Version: 1.0.0" + nl + nl + "Release Date: January 4th, 2016",
                Find<Label>(about, "info").Text);
        }
    }

    [Fact]
    public void BolFileNameComesFromPath()
    {
        BolFile file = new BolFile("s", "/scripts/s/a.lua", "http://scripts.example/a.lua");
        // The name is the last segment of the path, and ToString brackets each of the three parts.
        Assert.Equal("a.lua", file.Name);
        Assert.Equal("[s] [a.lua] [http://scripts.example/a.lua]", file.ToString());
    }
}

/*
 * Checks for a newer release: reads the published version as plain text from the UpdateURL
 * setting and, only when it is newer than the running one, tells the user where to find it.
 * An unreachable address or a text that is no version is passed over in silence.
 */
using System;
using System.Net;
using System.Windows.Forms;

namespace Script_Manager
{
    public class Updater
    {
        public Updater()
        {
            string published;
            try
            {
                using (WebClient client = new WebClient())
                {
                    published = client.DownloadString(Properties.Settings.Default.UpdateURL);
                }
            }
            catch (WebException)
            {
                return;
            }

            Version latest;
            if (Version.TryParse(published.Trim(), out latest) && latest > new Version(About.Version))
            {
                MessageBox.Show("Version " + latest + " is available at http://scripts.example/", "Update");
            }
        }
    }
}

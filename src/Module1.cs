using System;
using System.IO;
using System.Windows.Forms;

namespace LilithPort
{
    /// <summary>
    /// The program's module: its start, its end, and the launch settings that the Welcome window
    /// saves and the next start reads back.
    /// </summary>
    public static class Module1
    {
        /// <summary>
        /// The launch settings are key=value lines in launch.ini, beside the built program.
        /// </summary>
        private static readonly string SettingsPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "launch.ini");
        public static string PlayerName;
        public static decimal ListenPort;

        /// <summary>
        /// The form runs with Application.Run, not ShowDialog: under Mono a modal form closes
        /// before the pressed button's Click handler has set ReadyToLaunch. Once the form has
        /// closed ready to launch, the launch is handed on here; the session itself is not part
        /// of this program, and this line is where it would begin.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            StartupForm form = new StartupForm();
            Application.Run(form);
            string mode = form.DialogResult == DialogResult.OK ? "online" : "offline";
            Console.WriteLine("Launching " + mode + ": player " + PlayerName + ", listen port " + ListenPort);
        }

        public static void exit(int code)
        {
            Environment.Exit(code);
        }

        /// <summary>
        /// Reads the saved launch settings into PlayerName and ListenPort; false when there are none.
        /// </summary>
        public static bool LoadSettings()
        {
            if (!File.Exists(SettingsPath))
            {
                return false;
            }
            foreach (string line in File.ReadAllLines(SettingsPath))
            {
                string[] pair = line.Split(new char[] { '=' }, 2);
                if (pair[0] == "name")
                {
                    PlayerName = pair[1];
                }
                else if (pair[0] == "port")
                {
                    ListenPort = decimal.Parse(pair[1]);
                }
            }
            return true;
        }

        public static void SaveSettings(string name, decimal port)
        {
            PlayerName = name;
            ListenPort = port;
            File.WriteAllLines(SettingsPath, new string[] { "name=" + name, "port=" + port });
        }
    }
}

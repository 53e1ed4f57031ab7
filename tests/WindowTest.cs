using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LilithPort
{
    /// <summary>
    /// Runs the program through Module1.Main and drives its window from a second thread as a user
    /// does: real X input from xdotool at the controls' places on the screen, while the program's
    /// own message loop runs. Each message box is read and closed as it appears.
    /// </summary>
    public abstract class WindowTest : IDisposable
    {
        protected static readonly Point PlayPlace = new Point(292, 235);
        protected static readonly string SettingsPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "launch.ini");
        private static readonly Point Background = new Point(30, 30);
        protected readonly List<string> Messages = new List<string>();
        protected StartupForm Form;

        protected WindowTest()
        {
            File.Delete(SettingsPath);
        }

        public void Dispose()
        {
            File.Delete(SettingsPath);
        }

        protected T Find<T>(string name) where T : Control
        {
            return (T)Form.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// Runs code on the window's own thread.
        /// </summary>
        protected void OnWindow(Action action)
        {
            Form.Invoke(action);
        }

        protected void Click(string name)
        {
            Control control = Find<Control>(name);
            ClickAt(control, new Point(control.Width / 2, control.Height / 2));
        }

        protected void ClickAt(Control control, Point point)
        {
            Xdotool(Pointer(control, point) + " click 1");
        }

        /// <summary>
        /// A click on the form's own background, away from every control.
        /// </summary>
        protected void ClickBackground()
        {
            ClickAt(Form, Background);
        }

        /// <summary>
        /// A click on the name panel, left of the name box.
        /// </summary>
        protected void ClickPanel()
        {
            ClickAt(Find<Panel>("panelBoxProfile"), new Point(60, 20));
        }

        protected void Type(string text)
        {
            Xdotool("type " + text);
        }

        protected void Key(string keys)
        {
            Xdotool("key " + keys);
        }

        /// <summary>
        /// Runs Module1.Main while the user's script drives its window, and returns what Main wrote
        /// to standard output. A window that the script leaves open is disposed, which ends Main's
        /// loop without a launch.
        /// </summary>
        protected string RunMain(Action script)
        {
            Exception failure = null;
            Thread user = new Thread(() =>
            {
                try
                {
                    while ((Form = Application.OpenForms.OfType<StartupForm>().FirstOrDefault()) == null || !Form.Visible)
                    {
                        Thread.Sleep(100);
                    }
                    // Without a window manager, keys go to the window under the pointer.
                    Xdotool(Pointer(Form, Background) + " search --name ^Welcome$ windowfocus");
                    script();
                }
                catch (Exception e)
                {
                    failure = e;
                }
                if (!Form.IsDisposed && Form.Visible)
                {
                    OnWindow(Form.Dispose);
                }
            });
            TextWriter console = Console.Out;
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            user.Start();
            try
            {
                Module1.Main();
                // Mono takes the closed window off the screen only when this thread's messages run.
                Application.DoEvents();
            }
            finally
            {
                Console.SetOut(console);
            }
            user.Join();
            if (failure != null)
            {
                ExceptionDispatchInfo.Capture(failure).Throw();
            }
            return output.ToString();
        }

        private static string Pointer(Control control, Point point)
        {
            Point screen = (Point)control.Invoke(new Func<Point>(() => control.PointToScreen(point)));
            return "mousemove " + screen.X + " " + screen.Y;
        }

        private void Xdotool(string arguments)
        {
            Process.Start("xdotool", arguments).WaitForExit();
            Thread.Sleep(400);
            // Mono's message box keeps its text in the field msgbox_text.
            foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
            {
                FieldInfo text = box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                Messages.Add(box.Text + ": " + text.GetValue(box));
                box.Invoke(new Action(box.Close));
                Thread.Sleep(200);
            }
        }
    }
}

/*
 * Test scaffolding that drives MainForm with no user present. It makes temp game folders and UI
 * zips, sets the program's saved settings through reflection, calls private button handlers and
 * reads private fields by name, and answers modal boxes from a timer. Service stands in for the
 * log web service on a free local port, and Dialogs answers boxes in the order they open. Settings
 * are one process-wide instance and boxes are found through Application.OpenForms, so the assembly
 * attribute below runs the tests one at a time.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using AOC_UI_Installer;
using ICSharpCode.SharpZipLib.Zip;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AOCUIInstaller.Tests
{
    /// <summary>
    /// Drives MainForm the way its buttons do, with game folders and UI zips made on the fly.
    /// </summary>
    internal static class Harness
    {
        /// <summary>
        /// A minimal HUD view with a $Change tag of 200 and one BuffListView at icon size
        /// Point(24,24). Tests swap 200 for 100 to make an older copy, which patching is expected
        /// to bring back to 200.
        /// </summary>
        public const string Hud = "<!-- $Change: 200 $ -->\n<View>\n  <BuffListView icon_size = \"Point(24,24)\" icon_spacing=\"Point(2,2)\" full_size_limit=\"10\" max_columns=\"8\" filter=\"friendly\"/>\n</View>\n";
        /// <summary>
        /// The three HUD files that NewGame writes and that showing timers patches.
        /// </summary>
        public static readonly string[] HudFiles = { "HUDView.xml", "CharPortraitLeft.xml", "CharPortraitRight.xml" };

        public static string NewFolder()
        {
            // Eight hex digits of a new GUID give each call its own folder.
            string path = Path.Combine(Path.GetTempPath(), "aoctest-" + Guid.NewGuid().ToString("N").Substring(0, 8));
            Directory.CreateDirectory(path);
            return path;
        }

        /// <summary>
        /// A game folder: Data/Gui/Default/Views/HUD holding the three HUD files.
        /// </summary>
        public static string NewGame()
        {
            string game = NewFolder();
            foreach (string file in HudFiles)
            {
                // Every HUD file gets the same Hud text, so the Default copies carry tag 200.
                Write(game, "Data/Gui/Default/Views/HUD/" + file, Hud);
            }
            return game;
        }

        public static string Write(string root, string relative, string text)
        {
            string path = Path.Combine(root, relative);
            // Parent folders are created first, so relative may be a nested path. An existing file
            // is overwritten.
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, text);
            return path;
        }

        /// <summary>
        /// Zips the files (relative path, text) under a new archive named zipName.
        /// </summary>
        public static string Zip(string zipName, params string[] pathsAndTexts)
        {
            string source = NewFolder();
            // The array alternates path and text, so its length must be even; an odd length throws
            // on pathsAndTexts[i + 1].
            for (int i = 0; i < pathsAndTexts.Length; i += 2)
            {
                string path = Write(source, pathsAndTexts[i], pathsAndTexts[i + 1]);
                // A .png path is first written as text and then overwritten with a real 4×4 PNG,
                // so the file can be loaded as an image.
                if (path.EndsWith(".png"))
                {
                    using (Bitmap image = new Bitmap(4, 4))
                    {
                        image.Save(path, ImageFormat.Png);
                    }
                }
            }
            // The zip goes into its own fresh folder, so its file name is exactly zipName, which
            // the program matches rules against. The true argument makes CreateZip recurse into
            // subfolders.
            string zip = Path.Combine(NewFolder(), zipName);
            new FastZip().CreateZip(zip, source, true, "");
            return zip;
        }

        /// <summary>
        /// A UI with its own rules: a core folder, two bar sizes (the second the default) and two
        /// option groups of two options each, the second colour with a preview image.
        /// </summary>
        public static string OwnRuleZip(string zipName)
        {
            // Red and Serif start selected, and options index 1 makes Large the default bar size.
            // Both colours install to Customized\Colour and both fonts to Customized\Font.
            string rules = "<install name=\"My UI\" version=\"2.0\">"
                + "<corefiles><corefile path=\"core\" topath=\"Data\\Gui\\Customized\\Core\"/></corefiles>"
                + "<options index=\"1\"><option name=\"Small\" path=\"small\"/><option name=\"Large\" path=\"large\"/>"
                + "<optiongroup name=\"Colour\" description=\"The colour of the bars\">"
                + "<option name=\"Red\" path=\"red\" topath=\"Customized\\Colour\" selected=\"true\"/>"
                + "<option name=\"Blue\" path=\"blue\" topath=\"Customized\\Colour\" previewpath=\"blue.png\"/></optiongroup>"
                + "<optiongroup name=\"Font\" description=\"The font of the texts\">"
                + "<option name=\"Serif\" path=\"serif\" topath=\"Customized\\Font\" selected=\"true\"/>"
                + "<option name=\"Sans\" path=\"sans\" topath=\"Customized\\Font\"/></optiongroup></options></install>";
            // Large carries older copies (tag 100) of two HUD files, so an install can be checked
            // for patching them back to 200.
            string oldHud = Hud.Replace("200", "100");
            return Zip(zipName, "AOCUIInstaller.xml", rules, "core/core.txt", "core",
                "small/size.txt", "small", "large/size.txt", "large",
                "large/Views/HUD/HUDView.xml", oldHud, "large/Views/HUD/CharPortraitLeft.xml", oldHud,
                "red/colour.txt", "red", "blue/colour.txt", "blue", "blue.png", "",
                "serif/font.txt", "serif", "sans/font.txt", "sans");
        }

        /// <summary>
        /// Picks the zip in the "Select UI zip file" dialog; the answers go to the boxes that follow.
        /// </summary>
        public static Dialogs Load(MainForm form, string zip, params Action<Form>[] answers)
        {
            // The file name is set in advance; the first queued answer presses Open, and the
            // caller's answers handle the boxes that follow.
            Get<OpenFileDialog>(form, "openFileDialog").FileName = zip;
            Dialogs dialogs = new Dialogs(new Action<Form>[] { Press("Open") }.Concat(answers).ToArray());
            // The click runs inside the using block because the handler sits in modal message
            // loops that still dispatch the timer. The returned object keeps its Opened count
            // after disposal.
            using (dialogs)
            {
                Click(form, "BtnFindZipClick");
            }
            return dialogs;
        }

        public static string Read(string root, string relative)
        {
            string path = Path.Combine(root, relative);
            // Returns null for a file that does not exist, so tests can assert that something was
            // not installed.
            return File.Exists(path) ? File.ReadAllText(path) : null;
        }

        /// <summary>
        /// Reads a setting, writing it first when value is non-null; passing null only reads. The
        /// Settings class is internal, so it is reached by reflection on MainForm's assembly.
        /// </summary>
        public static object Setting(string name, object value)
        {
            ApplicationSettingsBase settings = (ApplicationSettingsBase)typeof(MainForm).Assembly
                .GetType("AOC_UI_Installer.Properties.Settings").GetProperty("Default").GetValue(null);
            if (value != null)
            {
                settings[name] = value;
            }
            return settings[name];
        }

        /// <summary>
        /// Starts the program's main window with the given saved game folder.
        /// </summary>
        public static MainForm Start(string conanPath, bool autoPatch = false)
        {
            // Settings are written before MainForm is made, so the form starts from them. DoEvents
            // then runs any messages queued by Show before the test asserts.
            Setting("ConanPath", conanPath);
            Setting("AutoPatch", autoPatch);
            MainForm form = new MainForm();
            form.Show();
            Application.DoEvents();
            return form;
        }

        public static T Get<T>(object target, string field)
        {
            // Finds a field by name, public or not; a wrong name makes GetField return null, and
            // the GetValue call then throws NullReferenceException.
            return (T)target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
        }

        public static object Call(object target, string method, params object[] args)
        {
            MethodInfo info = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            try
            {
                // A wrong method name leaves info null, so Invoke throws NullReferenceException.
                return info.Invoke(target, args);
            }
            catch (TargetInvocationException ex)
            {
                // Rethrows the handler's own exception, so a test fails with that exception rather
                // than the reflection wrapper.
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// Clicks one of MainForm's buttons through its handler.
        /// </summary>
        public static void Click(MainForm form, string handler)
        {
            // Passes the form as sender and empty args, the (object, EventArgs) shape of an event
            // handler.
            Call(form, handler, form, EventArgs.Empty);
        }

        public static IEnumerable<Control> All(Control parent)
        {
            // Depth-first: each child is yielded before its own descendants.
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control grandChild in All(child))
                {
                    yield return grandChild;
                }
            }
        }

        public static Action<Form> Press(string buttonText)
        {
            // Clicks the first button anywhere in the dialog whose text matches exactly; First
            // throws if there is no such button.
            return dialog => All(dialog).OfType<Button>().First(b => b.Text == buttonText).PerformClick();
        }
    }

    /// <summary>
    /// The log service's local replacement on a free port, which the program's setting then
    /// names; a MainForm made after it logs there.
    /// </summary>
    internal sealed class Service : IDisposable
    {
        /// <summary>
        /// The stub serves rule files from this folder and writes log.txt into it; tests drop rule
        /// XML here, named after the archive.
        /// </summary>
        public readonly string Rules = Harness.NewFolder();
        private readonly LogServiceStub.LogServiceStub stub;

        public Service()
        {
            // Port 0 lets the OS pick a free port, which is read and released at once so the stub
            // can bind it.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            // The generated property is read-only, so the URL is written through the base indexer.
            // A MainForm made after this calls the stub.
            Harness.Setting("AOC_UI_Installer_dk_caltaro_logws_LogService", "http://localhost:" + port + "/LogService.asmx");
            this.stub = new LogServiceStub.LogServiceStub(port, this.Rules, Path.Combine(this.Rules, "log.txt"));
            this.stub.Start();
        }

        public string Log
        {
            // Empty until something is logged; each logged call is a tab-separated line.
            get { return Harness.Read(this.Rules, "log.txt") ?? ""; }
        }

        public void Dispose()
        {
            // The URL setting still names this port after Stop, so later calls fail; one test
            // relies on that to reach the error path.
            this.stub.Stop();
        }
    }

    /// <summary>
    /// Answers the modal boxes that a click opens, one answer a box in the order they open.
    /// </summary>
    internal sealed class Dialogs : IDisposable
    {
        /// <summary>
        /// A Windows Forms timer ticks on the UI thread, so it also fires inside the modal loops of
        /// ShowDialog and message boxes.
        /// </summary>
        private readonly Timer timer = new Timer();
        private readonly Queue<Action<Form>> answers;
        /// <summary>
        /// Forms already answered, so a box still visible on the next tick is not answered twice.
        /// </summary>
        private readonly HashSet<Form> seen = new HashSet<Form>();
        /// <summary>
        /// Counts every modal box that appeared, answered or cancelled, so tests can check which
        /// path a click took.
        /// </summary>
        public int Opened;

        public Dialogs(params Action<Form>[] answers)
        {
            this.answers = new Queue<Action<Form>>(answers);
            this.timer.Interval = 50;
            this.timer.Tick += delegate
            {
                // The list is copied because an answer may close a form and change OpenForms
                // during the loop.
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    // Only visible modal forms count, which skips the main window and modeless
                    // windows.
                    if (form.Modal && form.Visible && this.seen.Add(form))
                    {
                        this.Opened++;
                        if (this.answers.Count > 0)
                        {
                            this.answers.Dequeue()(form);
                        }
                        else
                        {
                            // Once the answers run out, any further box is cancelled so the click
                            // can still return.
                            form.DialogResult = DialogResult.Cancel;
                        }
                    }
                }
            };
            this.timer.Start();
        }

        public void Dispose()
        {
            // Once the timer is disposed, boxes that open later go unanswered.
            this.timer.Dispose();
        }
    }
}

/*
 * Wraps a live FrmMain for the tests. The constructor links the program's start-up folders into
 * the test host's folder and shows the window. Get, Set, Call and Click reach the window's private
 * fields and handlers by reflection. Dispose closes the window, removes the links and deletes the
 * scan file. Static helpers make throwaway film folders and single-colour pictures under the temp
 * folder, and pump messages while a test waits for a condition. A test writes ScanFile before
 * building a MainWindow when it wants the window to start from a known tree.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Dune_Explorer.Forms;
using Dune_Explorer.Properties;

namespace DuneExplorer.Tests
{
    /// <summary>
    /// Test helper. FrmMain reads Providers/, Icons/ and Synopsis/ from Application.StartupPath,
    /// which under vstest is the test host's folder: links to the built program's folders are put
    /// there while the window lives. Private members are reached by name.
    /// </summary>
    internal sealed class MainWindow : IDisposable
    {
        /// <summary>
        /// The same list drives the linking in the constructor and the removal in Dispose.
        /// </summary>
        private static readonly string[] Folders = { "Providers", "Icons", "Synopsis" };
        public readonly FrmMain Form;

        public static string ProgramFolder
        {
            // Goes five levels up from the test assembly's folder, then into the program's Debug
            // net48 output. The links point here, so that build must exist before the tests run.
            get { return Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../DuneExplorer/bin/Debug/net48")); }
        }

        public static string ScanFile
        {
            // The file name comes from the program's settings and the file sits in the start-up
            // folder. Dispose deletes it, so a window starts from an earlier scan only when a test
            // wrote one.
            get { return Path.Combine(Application.StartupPath, Settings.Default.ScanFilename); }
        }

        public MainWindow()
        {
            foreach (var f in Folders)
            {
                // A folder or link that is already present is left alone. Otherwise ln -s makes a
                // symbolic link, which needs a Unix-like system. WaitForExit ensures the link
                // exists before FrmMain is built.
                if (!Directory.Exists(Path.Combine(Application.StartupPath, f)))
                    Process.Start("ln", "-s \"" + Path.Combine(ProgramFolder, f) + "\" \"" + Path.Combine(Application.StartupPath, f) + "\"").WaitForExit();
            }
            Settings.Default.UserShowOnStartup = false;
            Form = new FrmMain();
            Form.Show();
        }

        public T Get<T>(string name)
        {
            // Casts the private instance field to T. An unknown name makes GetField return null,
            // so GetValue then throws NullReferenceException. A wrong T throws
            // InvalidCastException.
            return (T)typeof(FrmMain).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
        }

        public void Set(string name, object value)
        {
            typeof(FrmMain).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(Form, value);
        }

        public object Call(string method, params object[] args)
        {
            // Looks up methods the same way. GetMethod throws AmbiguousMatchException if the name
            // is overloaded, and Invoke wraps any exception from the handler in a
            // TargetInvocationException.
            return typeof(FrmMain).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Form, args);
        }

        /// <summary>Runs a click handler of the window.</summary>
        public void Click(string handler)
        {
            // Handlers take (sender, EventArgs), so the form itself is passed as the sender.
            Call(handler, Form, EventArgs.Empty);
        }

        public TreeNode Node(string path)
        {
            var tree = Get<TreeView>("treeViewMovie");
            return FindNode(tree.Nodes, path);
        }

        /// <summary>
        /// Depth-first, pre-order search of the whole tree, comparing each node's FullPath.
        /// FullPath joins the node texts with the tree's PathSeparator, so a node matches only when
        /// those texts join into exactly the file path given. The first match wins, and null comes
        /// back when no node matches.
        /// </summary>
        private static TreeNode FindNode(TreeNodeCollection nodes, string path)
        {
            foreach (TreeNode n in nodes)
            {
                if (n.FullPath == path)
                    return n;
                var f = FindNode(n.Nodes, path);
                if (f != null)
                    return f;
            }
            return null;
        }

        public void Select(string path)
        {
            // A path that is not in the tree gives null, and setting null clears the selection.
            Get<TreeView>("treeViewMovie").SelectedNode = Node(path);
        }

        /// <summary>Pumps the window's messages until the condition holds, at most 30 seconds.</summary>
        public static void WaitFor(Func<bool> condition)
        {
            // DateTime.Now is read on every pass, so the wait ends after 30 seconds even if the
            // condition never holds.
            var end = DateTime.Now.AddSeconds(30);
            while (!condition() && DateTime.Now < end)
                Application.DoEvents();
            // The condition is checked once more after the loop, so a timeout fails the test here
            // instead of returning quietly. Meanwhile Application.DoEvents lets worker completion
            // events and other messages run on this thread.
            Xunit.Assert.True(condition());
        }

        public bool Modified
        {
            // The tests treat this label's visibility as the unsaved-changes state: it is true
            // after a drop or an add, and false after a save.
            get { return Get<ToolStripStatusLabel>("tStripModifiedLabel").Visible; }
        }

        public void Dispose()
        {
            // The label is hidden before the form is disposed, so the window is torn down in the
            // unmodified state.
            Get<ToolStripStatusLabel>("tStripModifiedLabel").Visible = false;
            Form.Dispose();
            foreach (var f in Folders)
                Process.Start("rm", "-f \"" + Path.Combine(Application.StartupPath, f) + "\"").WaitForExit();
            // Deleting the scan file means the next MainWindow does not start from this test's
            // tree.
            File.Delete(ScanFile);
        }

        /// <summary>A folder of films: a single film, a DVD, and a saga holding two films.</summary>
        public static string MakeFilms()
        {
            // All the files are empty; only their names and places matter. This class never
            // removes the root.
            var root = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(Path.Combine(root, "Alien (1979)"));
            File.WriteAllText(Path.Combine(root, "Alien (1979)", "alien.avi"), "");
            Directory.CreateDirectory(Path.Combine(root, "Avatar [DVD]", "VIDEO_TS"));
            File.WriteAllText(Path.Combine(root, "Avatar [DVD]", "VIDEO_TS", "VIDEO_TS.IFO"), "");
            Directory.CreateDirectory(Path.Combine(root, "Saga", "Part 1"));
            Directory.CreateDirectory(Path.Combine(root, "Saga", "Part 2"));
            File.WriteAllText(Path.Combine(root, "Saga", "Part 1", "one.mkv"), "");
            File.WriteAllText(Path.Combine(root, "Saga", "Part 2", "two.mkv"), "");
            return root;
        }

        public static string Picture(string folder, Color color, int width, int height)
        {
            // Each call gets a random name, so repeated calls into the same folder never overwrite
            // each other. Bitmap.Save with only a file name writes PNG for a bitmap made in
            // memory.
            var file = Path.Combine(folder, Path.GetRandomFileName() + ".png");
            using (var b = new Bitmap(width, height))
            {
                using (var g = Graphics.FromImage(b))
                    g.Clear(color);
                b.Save(file);
            }
            return file;
        }
    }
}

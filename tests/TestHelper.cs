using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace thermograph.Tests
{
    /// <summary>
    /// The tests run from tests/run/Bin, so tests/run is the install root (Conf, DATA, Update).
    /// </summary>
    static class TestHelper
    {
        public static string Root { get { return Path.GetFullPath(Path.Combine(Application.StartupPath, "..")); } }
        public static string RepoRoot { get { return Path.GetFullPath(Path.Combine(Root, "..", "..")); } }
        public static string Data { get { return Path.Combine(Root, "DATA"); } }

        /// <summary>A fresh install: the shipped Conf, no data or settings files, and no window left open.</summary>
        public static void ResetInstall()
        {
            foreach (Form frm in Application.OpenForms.Cast<Form>().ToList())
                frm.Dispose();
            foreach (string dir in new[] { "Conf", "DATA", "Update", "RECV" })
                if (Directory.Exists(Path.Combine(Root, dir))) Directory.Delete(Path.Combine(Root, dir), true);
            Directory.CreateDirectory(Path.Combine(Root, "Conf"));
            foreach (string file in Directory.GetFiles(Path.Combine(RepoRoot, "Conf")))
                File.Copy(file, Path.Combine(Root, "Conf", Path.GetFileName(file)));
            foreach (string file in new[] { "MACHINESET.SET", "User.G3C" })
                File.Delete(Path.Combine(Application.StartupPath, file));
        }

        /// <summary>Starts a server on loopback and waits until it takes connections on the port.</summary>
        public static Process StartServer(string program, string arguments, int port)
        {
            ProcessStartInfo start = new ProcessStartInfo(program, arguments);
            start.UseShellExecute = false;
            start.RedirectStandardError = true;
            start.RedirectStandardOutput = true;
            Process server = Process.Start(start);
            for (int i = 0; i < 100; i++)
            {
                try { using (new TcpClient("127.0.0.1", port)) break; }
                catch (SocketException) { Thread.Sleep(100); }
            }
            return server;
        }

        public static object Call(object target, string method, params object[] args)
        {
            try
            {
                return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }

        public static T Get<T>(object target, string field)
        {
            return (T)target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
        }

        /// <summary>
        /// Runs the action and closes every modal window it opens, answering OK. Returns the text
        /// of each message box, or the title (else the type) of any other window.
        /// </summary>
        public static List<string> Messages(Action action)
        {
            List<string> texts = new List<string>();
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += delegate
            {
                // The newest modal window first: a message box may stand over a dialog.
                Form box = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
                if (box == null) return;
                FieldInfo text = box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                texts.Add(text != null ? (string)text.GetValue(box) : box.Text != "" ? box.Text : box.GetType().Name);
                box.DialogResult = DialogResult.OK;
            };
            timer.Start();
            try { action(); }
            finally { timer.Dispose(); }
            return texts;
        }

        /// <summary>
        /// A recorder (.dtt) file of one 2048-byte block: a 128-byte header with the vehicle id at
        /// 39-50 and the date at 79-86, then 60 records of 32 bytes. Each row is {hour, minute,
        /// channel 1, channel 2}, temperatures in tenths of a degree, stored low byte first at
        /// 17-18 and 19-20, with a GPS position at 7-14. Unused records stay 0xFF.
        /// </summary>
        public static byte[] Dtt(string vehicle, string date, params int[][] rows)
        {
            byte[] block = Enumerable.Repeat((byte)0xFF, 2048).ToArray();
            Encoding.ASCII.GetBytes(vehicle).CopyTo(block, 39);
            Encoding.ASCII.GetBytes(date).CopyTo(block, 79);
            for (int i = 0; i < rows.Length; i++)
            {
                int r = 128 + i * 32;
                block[r + 3] = (byte)rows[i][0];
                block[r + 4] = (byte)rows[i][1];
                BitConverter.GetBytes(127123456).CopyTo(block, r + 7);
                BitConverter.GetBytes(37512345).CopyTo(block, r + 11);
                BitConverter.GetBytes((short)rows[i][2]).CopyTo(block, r + 17);
                BitConverter.GetBytes((short)rows[i][3]).CopyTo(block, r + 19);
            }
            return block;
        }

        /// <summary>Writes a .dtt file into DATA\date\ as the server download leaves it.</summary>
        public static string WriteDtt(string vehicle, string date, params int[][] rows)
        {
            string dir = Path.Combine(Data, date);
            Directory.CreateDirectory(dir);
            string path = Path.Combine(dir, date + "-" + vehicle + ".dtt");
            File.WriteAllBytes(path, Dtt(vehicle, date, rows));
            return path;
        }

        public static string[][] Rows(ListView list)
        {
            return list.Items.Cast<ListViewItem>().Select(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray()).ToArray();
        }
    }
}

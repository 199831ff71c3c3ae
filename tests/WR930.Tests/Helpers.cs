/*
 * Shared setup for the UI tests. Each main-window test starts from a database rebuilt from the SQL
 * script beside the test binaries, and the settings file is written before the window is made and
 * reset once it is shown. Other helpers raise protected Control events by reflection, dismiss
 * message boxes shown during an action while collecting their texts, and capture what is written
 * to file descriptor 1, which Console.SetOut does not catch.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Mono.Data.Sqlite;
using WR930;

namespace WR930.Tests
{
    /// <summary>
    /// Runs the program's own files beside the tests: a fresh database from Data/WR930.sql, the
    /// settings file, and what the native stand-ins print.
    /// </summary>
    static class Helpers
    {
        public static string Dir = Application.StartupPath;
        public static string DbPath = Path.Combine(Dir, "Data", "WR930.mdb");

        /// <summary>
        /// Deletes the database file and runs the whole script through Sql as one command, so each
        /// caller starts from the same rows.
        /// </summary>
        public static void ResetDb()
        {
            File.Delete(DbPath);
            Sql(File.ReadAllText(Path.Combine(Dir, "Data", "WR930.sql")));
        }

        /// <summary>
        /// Opens a new connection for each call and returns ExecuteScalar's result, the first
        /// column of the first row.
        /// </summary>
        public static object Sql(string strSql)
        {
            using (SqliteConnection conn = new SqliteConnection("Data Source=" + DbPath))
            {
                conn.Open();
                SqliteCommand cmd = conn.CreateCommand();
                cmd.CommandText = strSql;
                return cmd.ExecuteScalar();
            }
        }

        public static void WriteSetting(string strLanguage, string strShowCall)
        {
            File.WriteAllText(Path.Combine(Dir, "Language", "setting.ini"),
                "[setting]\r\nLanguage=" + strLanguage + "\r\nShowCall=" + strShowCall + "\r\n");
        }

        /// <summary>
        /// The main window as the program starts it, on a fresh database.
        /// </summary>
        public static MainFrm StartMainFrm(string strLanguage = "chinese", string strShowCall = "true")
        {
            ResetDb();
            WriteSetting(strLanguage, strShowCall);
            MainFrm frm = new MainFrm();
            frm.Show();
            Application.DoEvents();
            // Once the window is shown, the file goes back to the default, so windows and dialogs
            // made later start in Chinese with calls shown.
            WriteSetting("chinese", "true");
            return frm;
        }

        public static void Raise(Control control, string strEvent, EventArgs e)
        {
            // Looks up the protected method named On plus the event, e.g. OnMouseEnter for
            // "MouseEnter", and invokes it so the control's handlers run as they would for real
            // input.
            typeof(Control).GetMethod("On" + strEvent, BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(control, new object[] { e });
        }

        /// <summary>
        /// Runs the action, closes each message box that it shows and returns their texts.
        /// </summary>
        public static List<string> CloseMessageBoxes(Action action)
        {
            List<string> listText = new List<string>();
            using (Timer timer = new Timer())
            {
                // Every 50 ms, while the action is blocked in a modal box's message loop, the tick
                // finds open message boxes by type name, reads each box's text from its private
                // field msgbox_text and closes it.
                timer.Interval = 50;
                timer.Tick += delegate
                {
                    // ToArray copies the matches first, because closing a form changes
                    // Application.OpenForms during the loop.
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToArray())
                    {
                        listText.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box));
                        box.Close();
                    }
                };
                timer.Start();
                action();
            }
            return listText;
        }

        [DllImport("libc")] static extern int dup(int fd);
        [DllImport("libc")] static extern int dup2(int fd, int fd2);
        [DllImport("libc")] static extern int close(int fd);
        [DllImport("libc")] static extern int open(string path, int flags, int mode);

        /// <summary>
        /// What native code prints on standard output while the action runs.
        /// </summary>
        public static string CaptureStdout(Action action)
        {
            string strFile = Path.GetTempFileName();
            // Flag 1 opens the temp file write-only; dup keeps the real descriptor 1 so that dup2
            // can restore it in finally, even if the action throws.
            int fd = open(strFile, 1, 0);
            int saved = dup(1);
            dup2(fd, 1);
            try
            {
                action();
            }
            finally
            {
                dup2(saved, 1);
                close(saved);
                close(fd);
            }
            // The file is read only after the real standard output is back, so it holds just what
            // was written during the action.
            return File.ReadAllText(strFile);
        }
    }
}

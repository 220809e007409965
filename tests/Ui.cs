/*
 * Starts FmBase for tests, presses buttons and answers the dialogs they open. The static
 * constructor moves the process into a new temporary folder, so the database, the data folder and
 * the source files of every test live there. The assembly attribute runs tests one after another
 * because they share that folder and database file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace ElroVan.Tests
{
    /// <summary>
    /// FmBase を Program と同様に起動し、ボタン押下とダイアログへの応答を行う
    /// </summary>
    static class Ui
    {
        // ModLogger は起動時のフォルダに書き続ける為、実行ごとに1フォルダ
        static Ui()
        {
            // A GUID without hyphens gives a new folder for each run.
            Environment.CurrentDirectory = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "elroVanTest" + Guid.NewGuid().ToString("N"))).FullName;
        }

        /// <summary>
        /// 起動（fresh：DBと保存フォルダを消して初回起動にする）
        /// </summary>
        public static FmBase Start(bool fresh = true)
        {
            if (fresh)
            {
                File.Delete("elroVan.db");
                if (Directory.Exists("data")) { Directory.Delete("data", true); }
            }
            FmBase fm = new FmBase();
            fm.Show();
            Application.DoEvents();
            return fm;
        }

        public static T Get<T>(Control root, string name) where T : Control
        {
            // Searches all descendants; a missing name throws instead of returning null.
            return (T)root.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// ボタンを押し、表示されたメッセージボックスの見出しを返す
        /// </summary>
        /// <param name="answer">メッセージボックスへの応答</param>
        /// <param name="dialog">モーダル表示された画面への操作</param>
        public static List<string> Click(Control root, string button, DialogResult answer = DialogResult.OK, Action<Form> dialog = null)
        {
            List<string> captions = new List<string>();
            // A Forms timer ticks on the UI thread, so it still fires while PerformClick is
            // blocked inside a modal message loop.
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    // Copied to a list first because setting DialogResult closes the form.
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    {
                        if (f.GetType().Name == "MessageBoxForm")
                        {
                            captions.Add(f.Text);
                            f.DialogResult = answer;
                        }
                        else if (dialog != null)
                        {
                            Action<Form> act = dialog;
                            // Cleared so the callback runs once, and posted so it runs after this
                            // tick rather than inside it.
                            dialog = null;
                            f.BeginInvoke(act, f);
                        }
                    }
                };
                timer.Start();
                Get<Button>(root, button).PerformClick();
            }
            return captions;
        }
    }
}

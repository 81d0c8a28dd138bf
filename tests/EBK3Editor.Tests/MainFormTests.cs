/*
 * Drives a real MainForm on its own STA thread through menu clicks, private handlers called by
 * reflection, and private fields read or replaced directly. A click that opens a modal dialog does
 * not return until the dialog closes, so the dialog is answered by a timer armed before the click.
 * Chapter files live in a fresh temporary directory per test, which Dispose deletes.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using EBK3Class;
using Xunit;

namespace EBK3Editor.Tests
{
    /// <summary>
    /// Drives a shown MainForm through its menu items and list view handlers. A dialog that a
    /// handler opens is answered by a timer once it is shown.
    /// </summary>
    public class MainFormTests : IDisposable
    {
        const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
        /// <summary>
        /// xUnit creates a new instance for each test, so each test gets its own empty directory.
        /// </summary>
        readonly string m_Dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;

        public void Dispose()
        {
            Directory.Delete(m_Dir, true);
        }

        static void WithForm(Action<MainForm> body)
        {
            Exception error = null;
            // WinForms needs an STA thread with its own message loop. The exception is caught here
            // because, left unhandled on this thread, it would end the process instead of failing
            // the test.
            var thread = new Thread(() =>
            {
                try
                {
                    using (var form = new MainForm())
                    {
                        form.Show();
                        body(form);
                    }
                }
                catch (Exception e)
                {
                    error = e;
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            // Rethrown on the test thread with the original stack trace kept.
            if (error != null)
                ExceptionDispatchInfo.Capture(error).Throw();
        }

        static void Menu(MainForm form, string item)
        {
            Get<ToolStripMenuItem>(form, item).PerformClick();
        }

        static void Call(MainForm form, string method, params object[] args)
        {
            // GetMethod and GetField return null for a wrong name, so a typo fails as a
            // NullReferenceException that does not name the member.
            typeof(MainForm).GetMethod(method, Private).Invoke(form, args);
        }

        static T Get<T>(MainForm form, string field)
        {
            return (T)typeof(MainForm).GetField(field, Private).GetValue(form);
        }

        static ListView List(MainForm form)
        {
            return Get<ListView>(form, "listView1");
        }

        static string Status(MainForm form)
        {
            // The two labels are joined with "|", for example "章节总数：2个|选中：0项"; a closed book
            // empties both labels and gives just "|".
            return Get<ToolStripStatusLabel>(form, "章节数目状态").Text + "|" + Get<ToolStripStatusLabel>(form, "选中数目状态").Text;
        }

        /// <summary>Answers the next dialog that is shown, on the form's thread.</summary>
        static void Answer<T>(Action<T> answer) where T : Form
        {
            // A Forms timer ticks on the thread that created it, through whatever message loop
            // runs there, including a modal dialog's. It keeps polling every 50 ms until a
            // matching dialog appears.
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // Skips MainForm, hidden forms and forms already given a result, so a dialog that
                // is closing is not answered twice.
                var dialog = Application.OpenForms.OfType<T>().LastOrDefault(f => !(f is MainForm) && f.Visible && f.DialogResult == DialogResult.None);
                if (dialog == null)
                    return;
                // The timer stops before answering. An answer that arms another Answer, as the
                // refusal check does, then starts a fresh timer, and this one does not fire again.
                timer.Stop();
                answer(dialog);
            };
            timer.Start();
        }

        /// <summary>
        /// Picks a path in a file dialog as a user does, typing it into the focused name box and
        /// pressing the accept button; a folder dialog gets its path set and is confirmed.
        /// </summary>
        static void AnswerPath(MainForm form, string dialogField, string path)
        {
            // Only the component's type is used, to tell a folder dialog from a file dialog.
            object dialog = Get<object>(form, dialogField);
            Answer<Form>(f =>
            {
                if (dialog is FolderBrowserDialog)
                {
                    ((FolderBrowserDialog)dialog).SelectedPath = path;
                    // The component's SelectedPath is set, and closing the shown window with OK
                    // confirms it.
                    f.DialogResult = DialogResult.OK;
                    return;
                }
                // The path is typed into the focused box and the accept button pressed, so the
                // dialog takes its file name the way it does from a user.
                f.ActiveControl.Text = path;
                f.AcceptButton.PerformClick();
            });
        }

        void Drop(MainForm form, params string[] names)
        {
            var data = new DataObject(DataFormats.FileDrop, names.Select(n => Path.Combine(m_Dir, n)).ToArray());
            // Calls the private DragDrop handler directly, with form as sender and full paths
            // inside m_Dir, allowing and choosing Link.
            Call(form, "ListView1_DragDrop", form, new DragEventArgs(data, 0, 0, 0, DragDropEffects.Link, DragDropEffects.Link));
        }

        void WriteSection(string name, string text)
        {
            // Encoding.Unicode makes WriteAllText write UTF-16 preceded by the FF FE byte-order
            // mark.
            File.WriteAllText(Path.Combine(m_Dir, name), text, Encoding.Unicode);
        }

        static void NewBookWithChapters(MainForm form, params uint[] indexes)
        {
            Menu(form, "新建文件菜单项");
            var chapters = Get<章节列表>(form, "m_章节列表");
            foreach (var index in indexes)
                chapters[index] = new 章节项(index, chapters.密码) { Title = "T" + index, Data = "T" + index + "\r\nbody " + index };
            // The chapters went straight into the field, not through the form's handlers, so the
            // list view is refreshed from them here.
            Call(form, "更新列表视图项");
        }

        static string[] Selected(MainForm form)
        {
            return List(form).SelectedItems.Cast<ListViewItem>().Select(i => i.Text).ToArray();
        }

        [Fact]
        public void SettingsAreSavedToConfigXmlAndLoadedAtStart()
        {
            try
            {
                WithForm(form =>
                {
                    Answer<ConfigForm>(f => { f.TextEditor = "/usr/bin/editor"; f.DialogResult = DialogResult.OK; });
                    Menu(form, "程序设置菜单项");
                });
                // A new MainForm sees the path only if the dialog's OK saved it to Config.xml and
                // it was read back at start.
                WithForm(form => Assert.Equal("/usr/bin/editor", Get<ConfigInformation>(form, "m_Config").TextEditor));
            }
            finally
            {
                // Config.xml is in the working directory, not m_Dir, so it is removed here.
                File.Delete("Config.xml");
            }
        }

        [Fact]
        public void NewBookThenNewChapterIsAddedAndSelected()
        {
            WithForm(form =>
            {
                Answer<NewChapterForm>(f => { f.索引号 = 12; f.DialogResult = DialogResult.OK; });
                // With no book open, 章节 > 新建 asks nothing: the answer above is for the second call.
                Menu(form, "新建菜单项");
                Menu(form, "新建文件菜单项");
                Assert.Empty(List(form).Items);
                Assert.Equal("章节总数：0个|", Status(form));

                Menu(form, "新建菜单项");
                var chapters = Get<章节列表>(form, "m_章节列表");
                // A new chapter's text is just a line break: an empty first line and an empty
                // body.
                Assert.Equal("\r\n", chapters[12].Data);
                // Items are named Section plus the index as four digits, so 12 gives
                // Section0012.txt.
                Assert.Equal(new[] { "Section0012.txt" }, Selected(form));

                // An index that exists is refused with a message, and the chapter stays.
                chapters[12].Data = "kept";
                bool refused = false;
                Answer<NewChapterForm>(f =>
                {
                    f.索引号 = 12;
                    f.DialogResult = DialogResult.OK;
                    // Armed inside the first answer, so it finds the message that follows once the
                    // NewChapterForm closes.
                    Answer<Form>(m => { refused = true; m.DialogResult = DialogResult.OK; });
                });
                Menu(form, "新建菜单项");
                Assert.True(refused);
                Assert.Equal("kept", chapters[12].Data);
                Assert.Single(chapters);
            });
        }

        [Fact]
        public void DroppedSectionFilesAreImportedWithTheirFirstLineAsTitle()
        {
            WriteSection("Section0003.txt", "标题三\r\n正文");
            // Not named like a section file, so the drop below imports only chapter 3.
            WriteSection("notes.txt", "not a chapter");
            WithForm(form =>
            {
                // With no book open, a drop imports nothing.
                Drop(form, "Section0003.txt");
                Menu(form, "新建文件菜单项");
                Drop(form, "Section0003.txt", "notes.txt");
                var chapters = Get<章节列表>(form, "m_章节列表");
                Assert.Equal(new uint[] { 3 }, chapters.Keys.ToArray());
                Assert.Equal("标题三", chapters[3].Title);
                Assert.Equal("标题三\r\n正文", chapters[3].Data);
                Assert.Equal("Section0003.txt", List(form).Items[0].Text);
                // After a drop nothing is selected, so the second label reads 选中：0项.
                Assert.Equal("章节总数：1个|选中：0项", Status(form));

                // 章节 > 导入 takes the same files from the open dialog.
                WriteSection("Section0004.txt", "Four\r\n");
                AnswerPath(form, "DLG打开文本文件", Path.Combine(m_Dir, "Section0004.txt"));
                Menu(form, "导入菜单项");
                Assert.Equal("Four", chapters[4].Title);
                Assert.Equal("章节总数：2个|选中：0项", Status(form));

                // An existing chapter is replaced only when the user agrees.
                WriteSection("Section0003.txt", "New\r\ntext");
                // Answering No keeps chapter 3 as it was; the next drop, answered Yes, replaces it
                // from the rewritten file.
                Answer<Form>(f => f.DialogResult = DialogResult.No);
                Drop(form, "Section0003.txt");
                Assert.Equal("标题三", chapters[3].Title);
                Answer<Form>(f => f.DialogResult = DialogResult.Yes);
                Drop(form, "Section0003.txt");
                Assert.Equal("New", chapters[3].Title);
            });
        }

        [Fact]
        public void SelectAllInvertRangeAndDelete()
        {
            WithForm(form =>
            {
                NewBookWithChapters(form, 1, 2, 3, 4, 5);
                Menu(form, "全选菜单项");
                Assert.Equal(5, List(form).SelectedItems.Count);
                Menu(form, "反选菜单项");
                Assert.Empty(Selected(form));

                List(form).Items[1].Selected = true;
                List(form).Items[3].Selected = true;
                // Items 1 and 3 are Section0002 and Section0004; the range select adds everything
                // between them.
                Menu(form, "区选菜单项");
                Assert.Equal(new[] { "Section0002.txt", "Section0003.txt", "Section0004.txt" }, Selected(form));

                Menu(form, "删除菜单项");
                // Deleting those three leaves indexes 1 and 5.
                Assert.Equal(new uint[] { 1, 5 }, Get<章节列表>(form, "m_章节列表").Keys.OrderBy(k => k).ToArray());
                Assert.Equal(2, List(form).Items.Count);
                Assert.Equal("章节总数：2个|选中：0项", Status(form));
            });
        }

        [Fact]
        public void ExportWritesSelectedChaptersAsUtf16SectionFiles()
        {
            WithForm(form =>
            {
                NewBookWithChapters(form, 1, 2, 3);
                List(form).Items[0].Selected = true;
                List(form).Items[2].Selected = true;
                AnswerPath(form, "DLG目录选择", m_Dir);
                Menu(form, "导出菜单项");
            });
            // Checked after the form is gone; the directory started empty, so these two are the
            // only files written.
            Assert.Equal(new[] { "Section0001.txt", "Section0003.txt" }, Directory.GetFiles(m_Dir).Select(Path.GetFileName).OrderBy(n => n));
            byte[] bytes = File.ReadAllBytes(Path.Combine(m_Dir, "Section0003.txt"));
            // Each file is the chapter's text in UTF-16 after an FF FE byte-order mark, with
            // nothing added.
            Assert.Equal(new byte[] { 0xFF, 0xFE }.Concat(Encoding.Unicode.GetBytes("T3\r\nbody 3")), bytes);
        }

        [Fact]
        public void NewBookIsSavedWithItsMetadataAndReopened()
        {
            string file = Path.Combine(m_Dir, "book.ebk3");
            WithForm(form =>
            {
                NewBookWithChapters(form, 1, 2);
                string created = Get<EBK3Document>(form, "m_EBK3Doc").创建时间;
                Answer<MetaDataForm>(f =>
                {
                    // The dialog shows the document's creation time unchanged from when the book
                    // was made.
                    Assert.Equal(created, f.CreateTimer);
                    f.BookName = "书";
                    f.Author = "A";
                    f.Publisher = "P";
                    f.BookID = 77;
                    f.DialogResult = DialogResult.OK;
                });
                Menu(form, "属性菜单项");

                // A new book has no file yet: 保存 asks for one, as 另存为 does.
                AnswerPath(form, "DLG保存EBK3文件", file);
                Menu(form, "保存菜单项");
                Menu(form, "关闭菜单项");
                Assert.Empty(List(form).Items);
                Assert.Equal("|", Status(form));

                AnswerPath(form, "DLG打开EBK3文件", file);
                Menu(form, "打开菜单项");
                var doc = Get<EBK3Document>(form, "m_EBK3Doc");
                Assert.Equal(new object[] { "书", "A", "P", 77u, created }, new object[] { doc.书名, doc.作者, doc.发布者, doc.图书ID, doc.创建时间 });
                Assert.Equal("章节总数：2个|选中：0项", Status(form));
                // The third column's 20 matches "T1\r\nbody 1": 10 characters at 2 bytes each in
                // UTF-16.
                Assert.Equal(new[] { "Section0001.txt", "T1", "20", "T1\r\nbody 1" }, List(form).Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(i => i.Text));

                // 保存 on an opened book writes back into its file.
                List(form).Items[0].Selected = true;
                Menu(form, "删除菜单项");
                Menu(form, "保存菜单项");

                // The book is whole on disk as soon as 保存 returns, while the program still holds it open.
                var reopened = new EBK3Document();
                // FileShare.ReadWrite lets this open the file while the program still holds it; if
                // the program holds it for writing, a read-only share would be refused.
                using (var fs = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    reopened.Load(fs);
                Assert.Equal(new uint[] { 2 }, reopened.Chapters.Keys.ToArray());
                Assert.Equal("T2\r\nbody 2", reopened.Chapters[2].Data);
                Menu(form, "关闭菜单项");
            });
        }

        [Fact]
        public void ViewMenuSetsTheListModeAndExitCloses()
        {
            WithForm(form =>
            {
                var modes = new[] { "大图标", "小图标", "列表", "详细信息" };
                var views = new[] { View.LargeIcon, View.SmallIcon, View.List, View.Details };
                for (int i = 0; i < modes.Length; i++)
                {
                    Menu(form, modes[i] + "菜单项");
                    Assert.Equal(views[i], List(form).View);
                    // Exactly one view item is checked at a time, the one just clicked.
                    Assert.Equal(new[] { i == 0, i == 1, i == 2, i == 3 }, modes.Select(m => Get<ToolStripMenuItem>(form, m + "菜单项").Checked));
                }
                Menu(form, "退出菜单项");
                // 退出 disposes the form; the using in WithForm then disposes it again, which is
                // allowed.
                Assert.True(form.IsDisposed);
            });
        }

        [Fact]
        public void DoubleClickEditsTheChapterInTheConfiguredEditor()
        {
            string editor = Path.Combine(m_Dir, "editor.sh");
            // The editor waits while a hold file is there, then keeps the chapter's body and puts a
            // new first line before it.
            File.WriteAllText(editor, "#!/bin/sh\ntouch \"$0.ran\"; while [ -e \"$0.hold\" ]; do sleep 0.05; done\n{ printf 'Edited\\r\\n'; iconv -f UTF-16 -t UTF-8 \"$1\" | tail -n +2; } > \"$1.x\" && mv \"$1.x\" \"$1\"\n");
            // The script must be executable for the program to start it as the editor.
            System.Diagnostics.Process.Start("chmod", "+x " + editor).WaitForExit();
            WithForm(form =>
            {
                NewBookWithChapters(form, 1);
                // The editor path is set in the field directly, skipping the settings dialog and
                // Config.xml.
                typeof(MainForm).GetField("m_Config", Private).SetValue(form, new ConfigInformation { TextEditor = editor });
                List(form).Items[0].Selected = true;
                Call(form, "ListView1_DoubleClick", form, EventArgs.Empty);
                var chapter = Get<章节列表>(form, "m_章节列表")[1];
                // The edit finishes later, so messages are pumped for up to 200 × 50 ms (10
                // seconds), letting work handed back to the form's thread run.
                for (int i = 0; i < 200 && chapter.Title != "Edited"; i++)
                {
                    Application.DoEvents();
                    Thread.Sleep(50);
                }
                Assert.Equal("Edited", chapter.Title);
                Assert.Equal("Edited\r\nbody 1", chapter.Data);
                // The title, the text and the list item's title column all follow the edit.
                Assert.Equal("Edited", List(form).Items[0].SubItems[1].Text);

                // Closing the book while the editor runs drops the edit, and the program goes on.
                File.WriteAllText(editor + ".hold", "");
                // With .ran deleted, its reappearance shows that the second editor run has started
                // and is waiting on the hold file.
                File.Delete(editor + ".ran");
                Exception error = null;
                var item = List(form).Items[0];
                var worker = new Thread(() =>
                {
                    // Runs the editor thread function for the list item on a worker, so the test
                    // can wait for it to end.
                    try { Call(form, "OpenFileThreadFunc", item); }
                    catch (Exception e) { error = e; }
                });
                worker.Start();
                for (int i = 0; i < 200 && !File.Exists(editor + ".ran"); i++)
                    Thread.Sleep(50);
                // The book is closed while the editor is still waiting on the hold file.
                Menu(form, "关闭菜单项");
                File.Delete(editor + ".hold");
                // Messages are pumped while waiting, because a call the worker makes onto the
                // form's thread could not run while this thread only waited.
                while (worker.IsAlive)
                    Application.DoEvents();
                // Nothing was thrown on the worker after the book closed.
                Assert.Null(error);
            });
        }
    }
}

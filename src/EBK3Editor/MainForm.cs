/*
 * Main window for editing EBK3 books. It opens or creates a document, lists the document's
 * chapters in listView1, and lets the user add, delete, import, export, drag out and externally
 * edit chapters. The handlers share m_EBK3Doc, its open m_EBK3Stream and m_章节列表, which is always
 * taken from m_EBK3Doc.Chapters and is null when no book is open. After most changes the list is
 * rebuilt from m_章节列表 with 更新列表视图项, then the status bar is refreshed.
 */
using System;
using System.IO;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Diagnostics;
using System.Text.RegularExpressions;

namespace EBK3Editor
{
	public partial class MainForm : Form
	{
		/// <summary>
		/// Path shown in the title bar; empty for a new, unsaved book or when nothing is open.
		/// </summary>
		private string m_EBK3File = string.Empty;

		private EBK3Class.EBK3Document m_EBK3Doc;
		/// <summary>
		/// Stays open from Open or Save As until the next open, new or close, so Save writes back
		/// through this same stream; null means the book has no file yet.
		/// </summary>
		private FileStream m_EBK3Stream;
		/// <summary>
		/// The same object as m_EBK3Doc.Chapters; handlers test it for null to mean "no book open".
		/// </summary>
		private EBK3Class.章节列表 m_章节列表;
		private ConfigInformation m_Config;
		
		public MainForm()
		{
			
			InitializeComponent();
			// A relative path, so it resolves against the process's current directory.
			m_Config.LoadFromXMLFile("Config.xml");
			
			// The single image sits at index 0 in both lists, and every list item is created with
			// image index 0.
			Image i = EBK3Editor.Properties.Resources.Icon;
			listView1.LargeImageList = new ImageList(){ImageSize = new Size(50,50)};
			listView1.LargeImageList.Images.Add(i);
			
			listView1.SmallImageList = new ImageList(){ImageSize = new Size(20,20)};
			listView1.SmallImageList.Images.Add(i);
		}
		
		/// <summary>
		/// Runs on a worker thread. It writes the chapter to a temp file, runs the configured
		/// editor on that file and blocks until the editor exits. It then reads the text back,
		/// deletes the file and hands the result to the UI thread.
		/// </summary>
		private void OpenFileThreadFunc(object obj)
		{
			var item = (ListViewItem)obj;
			string filename = item.Text;

			uint Index = SmallFunc.FileNameToIndex(filename);
			
			// The chapter object is kept so the UI-thread check below can tell whether this exact
			// object is still in the list.
			var Chapter = m_章节列表[Index];
			string ChapterData = m_章节列表[Index].Data;
			//把章节保存到临时目录
			string tempfile = Path.GetTempFileName();
			SmallFunc.WriteTextFile(tempfile, ChapterData);
			
			//调用外部编辑器
			var proc = Process.Start(new ProcessStartInfo(m_Config.TextEditor, tempfile)
			                         {RedirectStandardOutput = false,
			                         	WindowStyle = ProcessWindowStyle.Normal,
			                         	UseShellExecute = false
			                         });
			proc.WaitForExit();
			proc.Dispose();
			
			//从临时文件读回章节内容
			ChapterData = SmallFunc.ReadTextFile(tempfile);
			File.Delete(tempfile);
			
			// An empty result becomes "\r\n", the same content a new chapter starts with.
			if (ChapterData == string.Empty)
				ChapterData = "\r\n";
			
			string Title = SmallFunc.GetTitleFromContent(ChapterData);

			int tempfileSize = Encoding.Unicode.GetByteCount(ChapterData);//获取大小
			
			// Invoke blocks this thread until the UI thread has applied the new title and data and
			// rebuilt the list. The edit is dropped if the book was closed, or the chapter deleted or
			// replaced, while the editor ran.
			this.Invoke(new Action(()=>
			                       {
			                       	if (m_章节列表 == null || !m_章节列表.ContainsValue(Chapter))
			                       		return;
			                       	m_章节列表[Index].Title = Title;
									m_章节列表[Index].Data = ChapterData;
									更新列表视图项();
			                       }));
		}

		void ListView1_DoubleClick(object sender, EventArgs e)
		{
			//为了线程安全先这样改
			var th = new Thread(new ParameterizedThreadStart(OpenFileThreadFunc));
			// Only the first selected item is opened. The editor runs on its own thread so that
			// WaitForExit does not freeze the form; a background thread, so exiting does not wait
			// for the editor.
			th.IsBackground = true;
			th.Start(listView1.SelectedItems[0]);
		}
		
		

		/// <summary>
		/// On OK the old stream is released first, and the new file is opened with FileMode.Open.
		/// The stream is left open after Load so that Save can reuse it.
		/// </summary>
		void 打开菜单项_Click(object sender, EventArgs e)
		{
			if (DLG打开EBK3文件.ShowDialog() != DialogResult.OK)
				return ;
			
			SmallFunc.ReleaseFileStream(ref m_EBK3Stream);

			m_EBK3File = DLG打开EBK3文件.FileName;
			m_EBK3Stream = new FileStream(m_EBK3File, FileMode.Open);
			m_EBK3Doc = new EBK3Class.EBK3Document();
			m_EBK3Doc.Load(m_EBK3Stream);
			
			this.Text = m_EBK3File + " - EBK3Editor";
			
			m_章节列表 = m_EBK3Doc.Chapters;

			保存菜单项.Enabled = true;
			另存为菜单项.Enabled = true;
			关闭菜单项.Enabled = true;
			属性菜单项.Enabled = true;
			
			
			更新列表视图项();
			更新状态栏信息();
		}
		
		
		
		
		

		/// <summary>
		/// Keeps the list at a fixed margin inside the window.
		/// </summary>
		void MainForm_Resize(object sender, EventArgs e)
		{
			listView1.Width = this.Width-42;
			listView1.Height = this.Height-90;
		}

		
		/// <summary>
		/// Each of the four view handlers checks its own item and unchecks the other three, so only
		/// one view is ever marked.
		/// </summary>
		void 大图标ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			大图标菜单项.Checked = true;
			小图标菜单项.Checked = false;
			列表菜单项.Checked = false;
			详细信息菜单项.Checked = false;
			
			//这样做是为了刷新界面include进度条
			listView1.BeginUpdate();
			listView1.View = View.LargeIcon;
			listView1.EndUpdate();
		}

		
		void 小图标ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			大图标菜单项.Checked = false;
			小图标菜单项.Checked = true;
			列表菜单项.Checked = false;
			详细信息菜单项.Checked = false;
			
			listView1.View = View.SmallIcon;
		}

		
		
		void 列表ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			大图标菜单项.Checked = false;
			小图标菜单项.Checked = false;
			列表菜单项.Checked = true;
			详细信息菜单项.Checked = false;
			
			listView1.View = View.List;
		}
		
		void 详细信息ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			大图标菜单项.Checked = false;
			小图标菜单项.Checked = false;
			列表菜单项.Checked = false;
			详细信息菜单项.Checked = true;
			
			listView1.View = View.Details;
		}
		
		
		//把文本文件导入到章节表，以及可从外部程序接口导入文本文件
		void 导入菜单项_Click(object sender, EventArgs e)
		{
			if (DLG打开文本文件.ShowDialog() != DialogResult.OK)
				return;
			
			foreach (var filepath in DLG打开文本文件.FileNames)
				导入单个文本文件(filepath);
			
			更新列表视图项();
			更新状态栏信息();
		}
		
		private void 导入单个文本文件(string filepath)
		{
			// Only paths ending in "Section<digits>.txt", for example "Section12.txt", are
			// imported, and only into an open book. Other files are skipped silently, both from the
			// menu and on drop.
			var regex = new Regex(@"Section(\d+).txt$");
			if (m_章节列表 == null || !regex.Match(filepath).Success)
				return;
	
			string filename 	= Path.GetFileName(filepath);
			uint Index			= SmallFunc.FileNameToIndex(filename);
			
			// Answering No keeps the existing chapter untouched.
			if (m_章节列表.ContainsKey(Index)
			    && MessageBox.Show("章节己存在，是否替换？？", "", MessageBoxButtons.YesNo) == DialogResult.No)
				return;

			string 章节内容	= SmallFunc.ReadTextFile(filepath);
			string 章节标题	= SmallFunc.GetTitleFromContent(章节内容);
			
			// A fresh chapter object replaces any old one. That makes a pending external edit of
			// the old chapter fail the ContainsValue check and be dropped.
			m_章节列表[Index] = new EBK3Class.章节项(Index, m_章节列表.密码);
			m_章节列表[Index].Data = 章节内容;
			m_章节列表[Index].Title = 章节标题;
		}
		
		
		
		/// <summary>
		/// Files are named by the item text and filled from SubItems[3]. The content therefore
		/// comes from the list view as of its last rebuild, not from the chapter list.
		/// </summary>
		void 导出菜单项_Click(object sender, EventArgs e)
		{
			if (listView1.SelectedIndices.Count == 0)
				return;
			
			if (DLG目录选择.ShowDialog() != DialogResult.OK)
				return;
			
			string destDIr = DLG目录选择.SelectedPath;

			foreach (ListViewItem item in listView1.SelectedItems) {
				SmallFunc.WriteTextFile(destDIr + "\\" + item.Text, item.SubItems[3].Text);
			}
			
		}
		
		//全选
		void 全选菜单项_Click(object sender, EventArgs e)
		{
			foreach (ListViewItem item in listView1.Items) {
				item.Selected = true;
			}
		}
		
		//反选
		void 反选菜单项_Click(object sender, EventArgs e)
		{
			//就是一个"翻转操作",翻转Seleted属性就行
			foreach (ListViewItem item in listView1.Items) {
				item.Selected = !item.Selected;
			}
		}
		
		//区选
		void 区选菜单项_Click(object sender, EventArgs e)
		{
			// Selects every row between the lowest and highest selected rows. For example, with
			// rows 2 and 5 selected, the loop selects 2, 3 and 4, and row 5 is already selected.
			// With nothing selected, min stays int.MaxValue and the loop does not run.
			int minindex = int.MaxValue;
			int maxindex = 0;
			foreach (int i in listView1.SelectedIndices) {
				maxindex = Math.Max(maxindex, i);
				minindex = Math.Min(minindex, i);
			}
			listView1.BeginUpdate();
			for (int i = minindex; i < maxindex; i++) {
				listView1.Items[i].Selected = true;
			}
			listView1.EndUpdate();
		}
		
		
		/// <summary>
		/// Subitem order is file name, title, data length, data. Export and drag-out read the full
		/// text from SubItems[3].
		/// </summary>
		private ListViewItem CreateNewListViewItem(EBK3Class.章节项 item)
		{
			ListViewItem new_item = new ListViewItem(SmallFunc.IndexToFileName(item.Index), 0);
			new_item.SubItems.Add(item.Title);
			new_item.SubItems.Add(item.DataLen.ToString());
			new_item.SubItems.Add(item.Data);//新增项，方便搜索等工作
			return new_item;
		}
		
		/// <summary>
		/// Clears and refills the whole list, which the designer sorts ascending by item text. With
		/// no book open the list is simply left empty.
		/// </summary>
		private void 更新列表视图项()
		{
			listView1.BeginUpdate();
			listView1.Items.Clear();
			if (m_章节列表 != null) {
				foreach (var item in m_章节列表.Values) {
					listView1.Items.Add(CreateNewListViewItem(item));
				}
			}
			listView1.EndUpdate();
		}
		
		/// <summary>
		/// Writes UTF-16 text into the temp directory under the given name and overwrites any file
		/// already there. The Replace collapses the doubled separator, since GetTempPath already
		/// ends with one.
		/// </summary>
		private string SaveToTEMPDir(string filename, string filedata)
		{
			var temp_file_path = (Path.GetTempPath() + "\\" + filename).Replace(@"\\", @"\");
			var fs = new FileStream(temp_file_path, FileMode.Create);
			
			var sw = new StreamWriter(fs, System.Text.Encoding.Unicode);
			sw.Write(filedata);
			sw.Flush();
			
			fs.Close();
			return temp_file_path;
		}
		
		//以下实现listview的一下拖曳操作//
		void ListView1_DragEnter(object sender, DragEventArgs e)
		{
			// Only file drops are accepted; any other data shows the no-drop cursor.
			if (e.Data.GetDataPresent(DataFormats.FileDrop))
				e.Effect = DragDropEffects.Link;
			else
				e.Effect = DragDropEffects.None;
		}
		/// <summary>
		/// Each dropped path goes through the same name filter and replace prompt as the import
		/// menu.
		/// </summary>
		void ListView1_DragDrop(object sender, DragEventArgs e)
		{
			var paths = (Array)e.Data.GetData(DataFormats.FileDrop);
			for (int i = 0, cnt = paths.Length; i < cnt; i++) {
				var path = paths.GetValue(i).ToString();
				导入单个文本文件(path);
			}
			更新列表视图项();
			更新状态栏信息();
		}
		
		
		//配合拖出，当"拖动开始"时，系统就会调用此事件
		void ListView1_ItemDrag(object sender, ItemDragEventArgs e)
		{
			if (e.Button != MouseButtons.Left)
				return;
			if (listView1.SelectedItems.Count <= 0)
				return;
		
			//缓存文件
			var temp_file_path_array = new string[listView1.SelectedItems.Count];
			int i = 0;
			foreach (ListViewItem item in listView1.SelectedItems) {
				var filename = item.Text;	//取章节的单号
				var filedata = item.SubItems[3].Text;
				
				temp_file_path_array[i] = SaveToTEMPDir(filename, filedata);	//保存文件名
				
				++i;
			}
			
			//播种DataObject，把它附托到鼠标之上 同时告诉鼠标的样子
			var data = new DataObject(DataFormats.FileDrop, temp_file_path_array);
			DoDragDrop(data, DragDropEffects.Move);
		}
		
		
		/// <summary>
		/// The stream is null for a book made with 新建文件菜单项, so saving falls through to Save As.
		/// </summary>
		void 保存菜单项_Click(object sender, EventArgs e)
		{
			//新书还没有文件，就像另存为一样保存
			if (m_EBK3Stream == null) {
				另存为菜单项_Click(sender, e);
				return;
			}
			m_EBK3Doc.Save(m_EBK3Stream);
		}
		
		void 另存为菜单项_Click(object sender, EventArgs e)
		{
			if (DLG保存EBK3文件.ShowDialog() != DialogResult.OK)
				return;
			
			m_EBK3File = DLG保存EBK3文件.FileName;
			this.Text = m_EBK3File + " - EBK3Editor";

			if (m_EBK3Stream != null) {
				m_EBK3Stream.Close();
			}
			// FileMode.Create truncates an existing file. The stream stays open so later plain
			// saves write to it.
			m_EBK3Stream = new FileStream(m_EBK3File, FileMode.Create);
			
			m_EBK3Doc.Save(m_EBK3Stream);
			
			
		}
		
		void 退出菜单项_Click(object sender, EventArgs e)
		{
			Close();
		}
		
		/// <summary>
		/// Drops the stream, document and chapter list, then disables the menus that need an open
		/// book.
		/// </summary>
		void 关闭菜单项_Click(object sender, EventArgs e)
		{
			SmallFunc.ReleaseFileStream(ref m_EBK3Stream);
			
			m_EBK3File = string.Empty;
			m_EBK3Doc = null;
			m_EBK3Stream = null;
			m_章节列表 = null;
			this.Text = "EBK3Editor";
			
			保存菜单项.Enabled = false;
			另存为菜单项.Enabled = false;
			关闭菜单项.Enabled = false;
			属性菜单项.Enabled = false;
			
			更新列表视图项();
			更新状态栏信息();
			
		}
		
		/// <summary>
		/// Removes each selected chapter from both the chapter list and the view directly, without
		/// a full rebuild.
		/// </summary>
		void 删除菜单项_Click(object sender, EventArgs e)
		{
			foreach (ListViewItem item in listView1.SelectedItems) {
				var index = SmallFunc.FileNameToIndex(item.Text);
				m_章节列表.Remove(index);

				listView1.Items.Remove(item);
			}
		}
		
		
		void ListView1_SelectedIndexChanged(object sender, EventArgs e)
		{
			更新状态栏信息();
		}
		
		
		/// <summary>
		/// Only the four editable fields are copied back on OK; the creation time is shown but not
		/// written back.
		/// </summary>
		void 元数据菜单项_Click(object sender, EventArgs e)
		{
			var form = new MetaDataForm()
			{
				BookName = m_EBK3Doc.书名,
				Author = m_EBK3Doc.作者,
				Publisher = m_EBK3Doc.发布者,
				BookID = m_EBK3Doc.图书ID,
				CreateTimer = m_EBK3Doc.创建时间
			};
			
			if (form.ShowDialog() == DialogResult.OK) {
				m_EBK3Doc.书名 = form.BookName;
				m_EBK3Doc.作者 = form.Author;
				m_EBK3Doc.发布者 = form.Publisher;
				m_EBK3Doc.图书ID = form.BookID;
			}
		}
		
		/// <summary>
		/// Both labels are blanked first. The chapter count appears only with a book open, and the
		/// selection count only when the list has rows.
		/// </summary>
		private void 更新状态栏信息()
		{
			章节数目状态.Text = string.Empty;
			选中数目状态.Text = string.Empty;
			if (m_章节列表 != null) {
				章节数目状态.Text = string.Format("章节总数：{0}个", m_EBK3Doc.Chapters.Count);
			}
			if (listView1.Items.Count != 0) {
				选中数目状态.Text = string.Format("选中：{0}项", listView1.SelectedIndices.Count);
			}
		}
		
		
		/// <summary>
		/// The new editor path is written to Config.xml right away. It is used on the next
		/// double-click.
		/// </summary>
		void 程序设置菜单项_Click(object sender, EventArgs e)
		{
			var form = new ConfigForm()
			{
				TextEditor = m_Config.TextEditor
			};
			if (form.ShowDialog() != DialogResult.OK)
				return;

			m_Config.TextEditor = form.TextEditor;
			m_Config.SaveToXMLFile("Config.xml");
		}
		
		/// <summary>
		/// Linear scan by the item's file-name text. It returns -1 when no row matches.
		/// </summary>
		private int GetListViewIndexByChapterIndex(uint chapterindex)
		{
			string ItemName = SmallFunc.IndexToFileName(chapterindex);
			var items = listView1.Items;
			
			foreach (var item in items) {
				var itemitem = (ListViewItem)item;
				if (itemitem.Text == ItemName) {
					return itemitem.Index;
				}
			}
			//这种情况基本不存在
			return -1;
		}
		
		/// <summary>
		/// After the rebuild, the new chapter's row is looked up by file name so it can be selected
		/// and scrolled into view.
		/// </summary>
		void 新建菜单项_Click(object sender, EventArgs e)
		{
			//没有打开的书就没有章节可加
			if (m_章节列表 == null)
				return;
			var form = new NewChapterForm();
			if (form.ShowDialog() != DialogResult.OK)
				return;
			
			// An index that already exists is refused here, whereas import offers to replace it.
			if (m_章节列表.ContainsKey(form.索引号)){
				MessageBox.Show("所选编号己存在！！！");
				return ;
			}
			//先建一个个空章节
			m_章节列表[form.索引号] = new EBK3Class.章节项(form.索引号, m_章节列表.密码);
			m_章节列表[form.索引号].Data = "\r\n";
			更新列表视图项();
			更新状态栏信息();
			
			//然后再把新添加的项选中，并加亮
			int index = GetListViewIndexByChapterIndex(form.索引号);
			listView1.SelectedIndices.Add(index);
			listView1.EnsureVisible(index);
		}
		
		void listView1_MouseClick(object sender, MouseEventArgs e)
		{
			// The context menu is cleared on every click. It is attached only for a right click
			// while rows are selected.
			listView1.ContextMenuStrip = null;
			if (e.Button == MouseButtons.Right && listView1.SelectedItems.Count > 0) {
				listView1.ContextMenuStrip = 视图右键菜单;
			}
		}
		
		/// <summary>
		/// Starts an empty document with no file or stream, so the first Save acts like Save As.
		/// </summary>
		void 新建文件菜单项_Click(object sender, EventArgs e)
		{
			SmallFunc.ReleaseFileStream(ref m_EBK3Stream);
			
			m_EBK3File = string.Empty;
			m_EBK3Doc = new EBK3Class.EBK3Document();
			
			this.Text = "EBK3Editor";
			
			m_章节列表 = m_EBK3Doc.Chapters;

			保存菜单项.Enabled = true;
			另存为菜单项.Enabled = true;
			关闭菜单项.Enabled = true;
			属性菜单项.Enabled = true;
			
			
			更新列表视图项();
			更新状态栏信息();
		}
	}
}

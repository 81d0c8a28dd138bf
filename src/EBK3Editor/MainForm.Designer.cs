using System;
using System.Drawing;
using System.Windows.Forms;

namespace EBK3Editor
{
	partial class MainForm
	{
		private System.ComponentModel.IContainer components;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.listView1 = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.视图右键菜单 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.新建菜单项2 = new System.Windows.Forms.ToolStripMenuItem();
			this.删除菜单项2 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.导入菜单项2 = new System.Windows.Forms.ToolStripMenuItem();
			this.导出菜单项2 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.全选单菜项2 = new System.Windows.Forms.ToolStripMenuItem();
			this.反选菜单项2 = new System.Windows.Forms.ToolStripMenuItem();
			this.区选菜单项2 = new System.Windows.Forms.ToolStripMenuItem();
			this.窗口菜单 = new System.Windows.Forms.MenuStrip();
			this.文件主菜单 = new System.Windows.Forms.ToolStripMenuItem();
			this.打开菜单项 = new System.Windows.Forms.ToolStripMenuItem();
			this.保存菜单项 = new System.Windows.Forms.ToolStripMenuItem();
			this.另存为菜单项 = new System.Windows.Forms.ToolStripMenuItem();
			this.关闭菜单项 = new System.Windows.Forms.ToolStripMenuItem();
			this.属性菜单项 = new System.Windows.Forms.ToolStripMenuItem();
			this.退出菜单项 = new System.Windows.Forms.ToolStripMenuItem();
			this.章节主菜单项 = new System.Windows.Forms.ToolStripMenuItem();
			this.新建菜单项 = new System.Windows.Forms.ToolStripMenuItem();
			this.删除菜单项 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.导入菜单项 = new System.Windows.Forms.ToolStripMenuItem();
			this.导出菜单项 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.全选菜单项 = new System.Windows.Forms.ToolStripMenuItem();
			this.反选菜单项 = new System.Windows.Forms.ToolStripMenuItem();
			this.区选菜单项 = new System.Windows.Forms.ToolStripMenuItem();
			this.视图主菜单 = new System.Windows.Forms.ToolStripMenuItem();
			this.大图标菜单项 = new System.Windows.Forms.ToolStripMenuItem();
			this.小图标菜单项 = new System.Windows.Forms.ToolStripMenuItem();
			this.列表菜单项 = new System.Windows.Forms.ToolStripMenuItem();
			this.详细信息菜单项 = new System.Windows.Forms.ToolStripMenuItem();
			this.设置主菜单 = new System.Windows.Forms.ToolStripMenuItem();
			this.程序设置菜单项 = new System.Windows.Forms.ToolStripMenuItem();
			this.关于主菜单 = new System.Windows.Forms.ToolStripMenuItem();
			this.DLG打开EBK3文件 = new System.Windows.Forms.OpenFileDialog();
			this.DLG目录选择 = new System.Windows.Forms.FolderBrowserDialog();
			this.DLG打开文本文件 = new System.Windows.Forms.OpenFileDialog();
			this.DLG保存EBK3文件 = new System.Windows.Forms.SaveFileDialog();
			this.状态栏 = new System.Windows.Forms.StatusStrip();
			this.章节数目状态 = new System.Windows.Forms.ToolStripStatusLabel();
			this.选中数目状态 = new System.Windows.Forms.ToolStripStatusLabel();
			this.新建文件菜单项 = new System.Windows.Forms.ToolStripMenuItem();
			this.视图右键菜单.SuspendLayout();
			this.窗口菜单.SuspendLayout();
			this.状态栏.SuspendLayout();
			this.SuspendLayout();
			// 
			// listView1
			// 
			this.listView1.AllowDrop = true;
			this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
									this.columnHeader1,
									this.columnHeader3,
									this.columnHeader4,
									this.columnHeader2});
			this.listView1.FullRowSelect = true;
			this.listView1.Location = new System.Drawing.Point(12, 27);
			this.listView1.Name = "listView1";
			this.listView1.Size = new System.Drawing.Size(588, 331);
			this.listView1.Sorting = System.Windows.Forms.SortOrder.Ascending;
			this.listView1.TabIndex = 0;
			this.listView1.UseCompatibleStateImageBehavior = false;
			this.listView1.View = System.Windows.Forms.View.Details;
			this.listView1.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.ListView1_ItemDrag);
			this.listView1.SelectedIndexChanged += new System.EventHandler(this.ListView1_SelectedIndexChanged);
			this.listView1.DragDrop += new System.Windows.Forms.DragEventHandler(this.ListView1_DragDrop);
			this.listView1.DragEnter += new System.Windows.Forms.DragEventHandler(this.ListView1_DragEnter);
			this.listView1.DoubleClick += new System.EventHandler(this.ListView1_DoubleClick);
			this.listView1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.listView1_MouseClick);
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "索引号";
			this.columnHeader1.Width = 130;
			// 
			// columnHeader3
			// 
			this.columnHeader3.Text = "标题";
			this.columnHeader3.Width = 200;
			// 
			// columnHeader4
			// 
			this.columnHeader4.Text = "大小";
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "内容";
			this.columnHeader2.Width = 300;
			// 
			// 视图右键菜单
			// 
			this.视图右键菜单.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.新建菜单项2,
									this.删除菜单项2,
									this.toolStripSeparator1,
									this.导入菜单项2,
									this.导出菜单项2,
									this.toolStripSeparator2,
									this.全选单菜项2,
									this.反选菜单项2,
									this.区选菜单项2});
			this.视图右键菜单.Name = "ItemMenuStrip";
			this.视图右键菜单.Size = new System.Drawing.Size(101, 148);
			// 
			// 新建菜单项2
			// 
			this.新建菜单项2.Name = "新建菜单项2";
			this.新建菜单项2.Size = new System.Drawing.Size(100, 22);
			this.新建菜单项2.Text = "新建";
			this.新建菜单项2.Click += new System.EventHandler(this.新建菜单项_Click);
			// 
			// 删除菜单项2
			// 
			this.删除菜单项2.Name = "删除菜单项2";
			this.删除菜单项2.Size = new System.Drawing.Size(100, 22);
			this.删除菜单项2.Text = "删除";
			this.删除菜单项2.Click += new System.EventHandler(this.删除菜单项_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(97, 6);
			// 
			// 导入菜单项2
			// 
			this.导入菜单项2.Name = "导入菜单项2";
			this.导入菜单项2.Size = new System.Drawing.Size(100, 22);
			this.导入菜单项2.Text = "导入";
			this.导入菜单项2.Click += new System.EventHandler(this.导入菜单项_Click);
			// 
			// 导出菜单项2
			// 
			this.导出菜单项2.Name = "导出菜单项2";
			this.导出菜单项2.Size = new System.Drawing.Size(100, 22);
			this.导出菜单项2.Text = "导出";
			this.导出菜单项2.Click += new System.EventHandler(this.导出菜单项_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(97, 6);
			// 
			// 全选单菜项2
			// 
			this.全选单菜项2.Name = "全选单菜项2";
			this.全选单菜项2.Size = new System.Drawing.Size(100, 22);
			this.全选单菜项2.Text = "全选";
			this.全选单菜项2.Click += new System.EventHandler(this.全选菜单项_Click);
			// 
			// 反选菜单项2
			// 
			this.反选菜单项2.Name = "反选菜单项2";
			this.反选菜单项2.Size = new System.Drawing.Size(100, 22);
			this.反选菜单项2.Text = "反选";
			this.反选菜单项2.Click += new System.EventHandler(this.反选菜单项_Click);
			// 
			// 区选菜单项2
			// 
			this.区选菜单项2.Name = "区选菜单项2";
			this.区选菜单项2.Size = new System.Drawing.Size(100, 22);
			this.区选菜单项2.Text = "区选";
			this.区选菜单项2.Click += new System.EventHandler(this.区选菜单项_Click);
			// 
			// 窗口菜单
			// 
			this.窗口菜单.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.文件主菜单,
									this.章节主菜单项,
									this.视图主菜单,
									this.设置主菜单,
									this.关于主菜单});
			this.窗口菜单.Location = new System.Drawing.Point(0, 0);
			this.窗口菜单.Name = "窗口菜单";
			this.窗口菜单.Size = new System.Drawing.Size(612, 25);
			this.窗口菜单.TabIndex = 1;
			this.窗口菜单.Text = "menuStrip1";
			// 
			// 文件主菜单
			// 
			this.文件主菜单.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.打开菜单项,
									this.新建文件菜单项,
									this.保存菜单项,
									this.另存为菜单项,
									this.关闭菜单项,
									this.属性菜单项,
									this.退出菜单项});
			this.文件主菜单.Name = "文件主菜单";
			this.文件主菜单.Size = new System.Drawing.Size(44, 21);
			this.文件主菜单.Text = "文件";
			// 
			// 打开菜单项
			// 
			this.打开菜单项.Name = "打开菜单项";
			this.打开菜单项.Size = new System.Drawing.Size(152, 22);
			this.打开菜单项.Text = "打开";
			this.打开菜单项.Click += new System.EventHandler(this.打开菜单项_Click);
			// 
			// 保存菜单项
			// 
			this.保存菜单项.Enabled = false;
			this.保存菜单项.Name = "保存菜单项";
			this.保存菜单项.Size = new System.Drawing.Size(152, 22);
			this.保存菜单项.Text = "保存";
			this.保存菜单项.Click += new System.EventHandler(this.保存菜单项_Click);
			// 
			// 另存为菜单项
			// 
			this.另存为菜单项.Enabled = false;
			this.另存为菜单项.Name = "另存为菜单项";
			this.另存为菜单项.Size = new System.Drawing.Size(152, 22);
			this.另存为菜单项.Text = "另存为";
			this.另存为菜单项.Click += new System.EventHandler(this.另存为菜单项_Click);
			// 
			// 关闭菜单项
			// 
			this.关闭菜单项.Enabled = false;
			this.关闭菜单项.Name = "关闭菜单项";
			this.关闭菜单项.Size = new System.Drawing.Size(152, 22);
			this.关闭菜单项.Text = "关闭";
			this.关闭菜单项.Click += new System.EventHandler(this.关闭菜单项_Click);
			// 
			// 属性菜单项
			// 
			this.属性菜单项.Enabled = false;
			this.属性菜单项.Name = "属性菜单项";
			this.属性菜单项.Size = new System.Drawing.Size(152, 22);
			this.属性菜单项.Text = "属性";
			this.属性菜单项.Click += new System.EventHandler(this.元数据菜单项_Click);
			// 
			// 退出菜单项
			// 
			this.退出菜单项.Name = "退出菜单项";
			this.退出菜单项.Size = new System.Drawing.Size(152, 22);
			this.退出菜单项.Text = "退出";
			this.退出菜单项.Click += new System.EventHandler(this.退出菜单项_Click);
			// 
			// 章节主菜单项
			// 
			this.章节主菜单项.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.新建菜单项,
									this.删除菜单项,
									this.toolStripSeparator3,
									this.导入菜单项,
									this.导出菜单项,
									this.toolStripSeparator4,
									this.全选菜单项,
									this.反选菜单项,
									this.区选菜单项});
			this.章节主菜单项.Name = "章节主菜单项";
			this.章节主菜单项.Size = new System.Drawing.Size(44, 21);
			this.章节主菜单项.Text = "章节";
			// 
			// 新建菜单项
			// 
			this.新建菜单项.Name = "新建菜单项";
			this.新建菜单项.Size = new System.Drawing.Size(100, 22);
			this.新建菜单项.Text = "新建";
			this.新建菜单项.Click += new System.EventHandler(this.新建菜单项_Click);
			// 
			// 删除菜单项
			// 
			this.删除菜单项.Name = "删除菜单项";
			this.删除菜单项.Size = new System.Drawing.Size(100, 22);
			this.删除菜单项.Text = "删除";
			this.删除菜单项.Click += new System.EventHandler(this.删除菜单项_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(97, 6);
			// 
			// 导入菜单项
			// 
			this.导入菜单项.Name = "导入菜单项";
			this.导入菜单项.Size = new System.Drawing.Size(100, 22);
			this.导入菜单项.Text = "导入";
			this.导入菜单项.Click += new System.EventHandler(this.导入菜单项_Click);
			// 
			// 导出菜单项
			// 
			this.导出菜单项.Name = "导出菜单项";
			this.导出菜单项.Size = new System.Drawing.Size(100, 22);
			this.导出菜单项.Text = "导出";
			this.导出菜单项.Click += new System.EventHandler(this.导出菜单项_Click);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(97, 6);
			// 
			// 全选菜单项
			// 
			this.全选菜单项.Name = "全选菜单项";
			this.全选菜单项.Size = new System.Drawing.Size(100, 22);
			this.全选菜单项.Text = "全选";
			this.全选菜单项.Click += new System.EventHandler(this.全选菜单项_Click);
			// 
			// 反选菜单项
			// 
			this.反选菜单项.Name = "反选菜单项";
			this.反选菜单项.Size = new System.Drawing.Size(100, 22);
			this.反选菜单项.Text = "反选";
			this.反选菜单项.Click += new System.EventHandler(this.反选菜单项_Click);
			// 
			// 区选菜单项
			// 
			this.区选菜单项.Name = "区选菜单项";
			this.区选菜单项.Size = new System.Drawing.Size(100, 22);
			this.区选菜单项.Text = "区选";
			this.区选菜单项.Click += new System.EventHandler(this.区选菜单项_Click);
			// 
			// 视图主菜单
			// 
			this.视图主菜单.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.大图标菜单项,
									this.小图标菜单项,
									this.列表菜单项,
									this.详细信息菜单项});
			this.视图主菜单.Name = "视图主菜单";
			this.视图主菜单.Size = new System.Drawing.Size(44, 21);
			this.视图主菜单.Text = "视图";
			// 
			// 大图标菜单项
			// 
			this.大图标菜单项.Name = "大图标菜单项";
			this.大图标菜单项.Size = new System.Drawing.Size(124, 22);
			this.大图标菜单项.Text = "大图标";
			this.大图标菜单项.Click += new System.EventHandler(this.大图标ToolStripMenuItem_Click);
			// 
			// 小图标菜单项
			// 
			this.小图标菜单项.Name = "小图标菜单项";
			this.小图标菜单项.Size = new System.Drawing.Size(124, 22);
			this.小图标菜单项.Text = "小图标";
			this.小图标菜单项.Click += new System.EventHandler(this.小图标ToolStripMenuItem_Click);
			// 
			// 列表菜单项
			// 
			this.列表菜单项.Name = "列表菜单项";
			this.列表菜单项.Size = new System.Drawing.Size(124, 22);
			this.列表菜单项.Text = "列表";
			this.列表菜单项.Click += new System.EventHandler(this.列表ToolStripMenuItem_Click);
			// 
			// 详细信息菜单项
			// 
			this.详细信息菜单项.Checked = true;
			this.详细信息菜单项.CheckState = System.Windows.Forms.CheckState.Checked;
			this.详细信息菜单项.Name = "详细信息菜单项";
			this.详细信息菜单项.Size = new System.Drawing.Size(124, 22);
			this.详细信息菜单项.Text = "详细信息";
			this.详细信息菜单项.Click += new System.EventHandler(this.详细信息ToolStripMenuItem_Click);
			// 
			// 设置主菜单
			// 
			this.设置主菜单.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.程序设置菜单项});
			this.设置主菜单.Name = "设置主菜单";
			this.设置主菜单.Size = new System.Drawing.Size(44, 21);
			this.设置主菜单.Text = "设置";
			// 
			// 程序设置菜单项
			// 
			this.程序设置菜单项.Name = "程序设置菜单项";
			this.程序设置菜单项.Size = new System.Drawing.Size(152, 22);
			this.程序设置菜单项.Text = "程序设置";
			this.程序设置菜单项.Click += new System.EventHandler(this.程序设置菜单项_Click);
			// 
			// 关于主菜单
			// 
			this.关于主菜单.Name = "关于主菜单";
			this.关于主菜单.Size = new System.Drawing.Size(44, 21);
			this.关于主菜单.Text = "关于";
			// 
			// DLG打开EBK3文件
			// 
			this.DLG打开EBK3文件.FileName = "openFileDialog1";
			this.DLG打开EBK3文件.Filter = "掌阅文件|*.ebk3";
			// 
			// DLG打开文本文件
			// 
			this.DLG打开文本文件.Filter = "文本文件|*.txt";
			this.DLG打开文本文件.Multiselect = true;
			// 
			// DLG保存EBK3文件
			// 
			this.DLG保存EBK3文件.Filter = "掌阅文件|*.ebk3";
			// 
			// 状态栏
			// 
			this.状态栏.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.章节数目状态,
									this.选中数目状态});
			this.状态栏.Location = new System.Drawing.Point(0, 361);
			this.状态栏.Name = "状态栏";
			this.状态栏.Size = new System.Drawing.Size(612, 22);
			this.状态栏.TabIndex = 2;
			// 
			// 章节数目状态
			// 
			this.章节数目状态.Name = "章节数目状态";
			this.章节数目状态.Size = new System.Drawing.Size(0, 17);
			// 
			// 选中数目状态
			// 
			this.选中数目状态.Name = "选中数目状态";
			this.选中数目状态.Size = new System.Drawing.Size(0, 17);
			// 
			// 新建文件菜单项
			// 
			this.新建文件菜单项.Name = "新建文件菜单项";
			this.新建文件菜单项.Size = new System.Drawing.Size(152, 22);
			this.新建文件菜单项.Text = "新建";
			this.新建文件菜单项.Click += new System.EventHandler(this.新建文件菜单项_Click);
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(612, 383);
			this.Controls.Add(this.状态栏);
			this.Controls.Add(this.listView1);
			this.Controls.Add(this.窗口菜单);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MainMenuStrip = this.窗口菜单;
			this.Name = "MainForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Form1";
			this.Resize += new System.EventHandler(this.MainForm_Resize);
			this.视图右键菜单.ResumeLayout(false);
			this.窗口菜单.ResumeLayout(false);
			this.窗口菜单.PerformLayout();
			this.状态栏.ResumeLayout(false);
			this.状态栏.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		
		#endregion
		private ListView listView1;
		private MenuStrip 窗口菜单;
		private ToolStripMenuItem 文件主菜单;
		private ToolStripMenuItem 打开菜单项;
		private ToolStripMenuItem 保存菜单项;
		private ToolStripMenuItem 另存为菜单项;
		private ToolStripMenuItem 退出菜单项;
		private OpenFileDialog DLG打开EBK3文件;
		private ContextMenuStrip 视图右键菜单;
		private ToolStripMenuItem 删除菜单项2;
		private ToolStripMenuItem 章节主菜单项;
		private ToolStripMenuItem 导出菜单项2;
		private ToolStripMenuItem 视图主菜单;
		private ToolStripMenuItem 大图标菜单项;
		private ToolStripMenuItem 小图标菜单项;
		private ToolStripMenuItem 列表菜单项;
		private ToolStripMenuItem 详细信息菜单项;
		private ColumnHeader columnHeader1;
		private ColumnHeader columnHeader3;
		private ColumnHeader columnHeader4;
		private FolderBrowserDialog DLG目录选择;
		private ToolStripMenuItem 新建菜单项2;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripMenuItem 导入菜单项2;
		private ToolStripSeparator toolStripSeparator2;
		private ToolStripMenuItem 全选单菜项2;
		private ToolStripMenuItem 反选菜单项2;
		private ToolStripMenuItem 区选菜单项2;
		private OpenFileDialog DLG打开文本文件;
		private ColumnHeader columnHeader2;
		private SaveFileDialog DLG保存EBK3文件;
		private ToolStripMenuItem 设置主菜单;
		private ToolStripMenuItem 关于主菜单;
		private StatusStrip 状态栏;
		private ToolStripStatusLabel 章节数目状态;
		private ToolStripStatusLabel 选中数目状态;
		private ToolStripMenuItem 程序设置菜单项;
		private ToolStripMenuItem 关闭菜单项;
		private ToolStripMenuItem 新建菜单项;
		private ToolStripMenuItem 删除菜单项;
		private ToolStripSeparator toolStripSeparator3;
		private ToolStripMenuItem 导入菜单项;
		private ToolStripMenuItem 导出菜单项;
		private ToolStripSeparator toolStripSeparator4;
		private ToolStripMenuItem 全选菜单项;
		private ToolStripMenuItem 反选菜单项;
		private ToolStripMenuItem 区选菜单项;
		private ToolStripMenuItem 属性菜单项;
		private ToolStripMenuItem 新建文件菜单项;
	}
}

using System;
using System.Drawing;
using System.Windows.Forms;

namespace EBK3Editor
{
	partial class MetaDataForm
	{
		private System.ComponentModel.IContainer components = null;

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
			this.书名标签 = new System.Windows.Forms.Label();
			this.书名文本框 = new System.Windows.Forms.TextBox();
			this.作者标签 = new System.Windows.Forms.Label();
			this.作者文本框 = new System.Windows.Forms.TextBox();
			this.发布者标签 = new System.Windows.Forms.Label();
			this.发布者文本框 = new System.Windows.Forms.TextBox();
			this.图书ID标签 = new System.Windows.Forms.Label();
			this.图书ID数字框 = new System.Windows.Forms.NumericUpDown();
			this.创建时间标签 = new System.Windows.Forms.Label();
			this.创建时间文本框 = new System.Windows.Forms.TextBox();
			this.确定按钮 = new System.Windows.Forms.Button();
			this.取消按钮 = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.图书ID数字框)).BeginInit();
			this.SuspendLayout();
			// 
			// 书名标签
			// 
			this.书名标签.Location = new System.Drawing.Point(12, 16);
			this.书名标签.Name = "书名标签";
			this.书名标签.Size = new System.Drawing.Size(70, 20);
			this.书名标签.Text = "书名：";
			// 
			// 书名文本框
			// 
			this.书名文本框.Location = new System.Drawing.Point(88, 12);
			this.书名文本框.Name = "书名文本框";
			this.书名文本框.Size = new System.Drawing.Size(240, 21);
			this.书名文本框.TabIndex = 0;
			// 
			// 作者标签
			// 
			this.作者标签.Location = new System.Drawing.Point(12, 43);
			this.作者标签.Name = "作者标签";
			this.作者标签.Size = new System.Drawing.Size(70, 20);
			this.作者标签.Text = "作者：";
			// 
			// 作者文本框
			// 
			this.作者文本框.Location = new System.Drawing.Point(88, 39);
			this.作者文本框.Name = "作者文本框";
			this.作者文本框.Size = new System.Drawing.Size(240, 21);
			this.作者文本框.TabIndex = 1;
			// 
			// 发布者标签
			// 
			this.发布者标签.Location = new System.Drawing.Point(12, 70);
			this.发布者标签.Name = "发布者标签";
			this.发布者标签.Size = new System.Drawing.Size(70, 20);
			this.发布者标签.Text = "发布者：";
			// 
			// 发布者文本框
			// 
			this.发布者文本框.Location = new System.Drawing.Point(88, 66);
			this.发布者文本框.Name = "发布者文本框";
			this.发布者文本框.Size = new System.Drawing.Size(240, 21);
			this.发布者文本框.TabIndex = 2;
			// 
			// 图书ID标签
			// 
			this.图书ID标签.Location = new System.Drawing.Point(12, 97);
			this.图书ID标签.Name = "图书ID标签";
			this.图书ID标签.Size = new System.Drawing.Size(70, 20);
			this.图书ID标签.Text = "图书ID：";
			// 
			// 图书ID数字框
			// 
			this.图书ID数字框.Location = new System.Drawing.Point(88, 93);
			this.图书ID数字框.Maximum = new decimal(new int[] {-1, 0, 0, 0});
			this.图书ID数字框.Name = "图书ID数字框";
			this.图书ID数字框.Size = new System.Drawing.Size(240, 21);
			this.图书ID数字框.TabIndex = 3;
			// 
			// 创建时间标签
			// 
			this.创建时间标签.Location = new System.Drawing.Point(12, 124);
			this.创建时间标签.Name = "创建时间标签";
			this.创建时间标签.Size = new System.Drawing.Size(70, 20);
			this.创建时间标签.Text = "创建时间：";
			// 
			// 创建时间文本框
			// 
			this.创建时间文本框.Location = new System.Drawing.Point(88, 120);
			this.创建时间文本框.Name = "创建时间文本框";
			this.创建时间文本框.ReadOnly = true;
			this.创建时间文本框.Size = new System.Drawing.Size(240, 21);
			this.创建时间文本框.TabIndex = 4;
			// 
			// 确定按钮
			// 
			this.确定按钮.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.确定按钮.Location = new System.Drawing.Point(172, 153);
			this.确定按钮.Name = "确定按钮";
			this.确定按钮.Size = new System.Drawing.Size(75, 23);
			this.确定按钮.TabIndex = 5;
			this.确定按钮.Text = "确定";
			// 
			// 取消按钮
			// 
			this.取消按钮.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.取消按钮.Location = new System.Drawing.Point(253, 153);
			this.取消按钮.Name = "取消按钮";
			this.取消按钮.Size = new System.Drawing.Size(75, 23);
			this.取消按钮.TabIndex = 6;
			this.取消按钮.Text = "取消";
			// 
			// MetaDataForm
			// 
			this.AcceptButton = this.确定按钮;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.取消按钮;
			this.ClientSize = new System.Drawing.Size(340, 188);
			this.Controls.Add(this.书名标签);
			this.Controls.Add(this.书名文本框);
			this.Controls.Add(this.作者标签);
			this.Controls.Add(this.作者文本框);
			this.Controls.Add(this.发布者标签);
			this.Controls.Add(this.发布者文本框);
			this.Controls.Add(this.图书ID标签);
			this.Controls.Add(this.图书ID数字框);
			this.Controls.Add(this.创建时间标签);
			this.Controls.Add(this.创建时间文本框);
			this.Controls.Add(this.确定按钮);
			this.Controls.Add(this.取消按钮);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MetaDataForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "属性";
			((System.ComponentModel.ISupportInitialize)(this.图书ID数字框)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		
		#endregion
		private Label 书名标签;
		private TextBox 书名文本框;
		private Label 作者标签;
		private TextBox 作者文本框;
		private Label 发布者标签;
		private TextBox 发布者文本框;
		private Label 图书ID标签;
		private NumericUpDown 图书ID数字框;
		private Label 创建时间标签;
		private TextBox 创建时间文本框;
		private Button 确定按钮;
		private Button 取消按钮;
	}
}

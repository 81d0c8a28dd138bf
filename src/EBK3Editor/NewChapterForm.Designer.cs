using System;
using System.Drawing;
using System.Windows.Forms;

namespace EBK3Editor
{
	partial class NewChapterForm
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
			this.索引号标签 = new System.Windows.Forms.Label();
			this.索引号数字框 = new System.Windows.Forms.NumericUpDown();
			this.确定按钮 = new System.Windows.Forms.Button();
			this.取消按钮 = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.索引号数字框)).BeginInit();
			this.SuspendLayout();
			// 
			// 索引号标签
			// 
			this.索引号标签.Location = new System.Drawing.Point(12, 16);
			this.索引号标签.Name = "索引号标签";
			this.索引号标签.Size = new System.Drawing.Size(60, 20);
			this.索引号标签.Text = "索引号：";
			// 
			// 索引号数字框
			// 
			this.索引号数字框.Location = new System.Drawing.Point(78, 12);
			this.索引号数字框.Maximum = new decimal(new int[] {-1, 0, 0, 0});
			this.索引号数字框.Name = "索引号数字框";
			this.索引号数字框.Size = new System.Drawing.Size(150, 21);
			this.索引号数字框.TabIndex = 0;
			// 
			// 确定按钮
			// 
			this.确定按钮.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.确定按钮.Location = new System.Drawing.Point(72, 48);
			this.确定按钮.Name = "确定按钮";
			this.确定按钮.Size = new System.Drawing.Size(75, 23);
			this.确定按钮.TabIndex = 1;
			this.确定按钮.Text = "确定";
			// 
			// 取消按钮
			// 
			this.取消按钮.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.取消按钮.Location = new System.Drawing.Point(153, 48);
			this.取消按钮.Name = "取消按钮";
			this.取消按钮.Size = new System.Drawing.Size(75, 23);
			this.取消按钮.TabIndex = 2;
			this.取消按钮.Text = "取消";
			// 
			// NewChapterForm
			// 
			this.AcceptButton = this.确定按钮;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.取消按钮;
			this.ClientSize = new System.Drawing.Size(240, 83);
			this.Controls.Add(this.索引号标签);
			this.Controls.Add(this.索引号数字框);
			this.Controls.Add(this.确定按钮);
			this.Controls.Add(this.取消按钮);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "NewChapterForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "新建章节";
			((System.ComponentModel.ISupportInitialize)(this.索引号数字框)).EndInit();
			this.ResumeLayout(false);
		}
		
		#endregion
		private Label 索引号标签;
		private NumericUpDown 索引号数字框;
		private Button 确定按钮;
		private Button 取消按钮;
	}
}

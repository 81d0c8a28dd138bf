using System;
using System.Drawing;
using System.Windows.Forms;

namespace EBK3Editor
{
	partial class ConfigForm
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
			this.文本编辑器标签 = new System.Windows.Forms.Label();
			this.文本编辑器文本框 = new System.Windows.Forms.TextBox();
			this.确定按钮 = new System.Windows.Forms.Button();
			this.取消按钮 = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// 文本编辑器标签
			// 
			this.文本编辑器标签.Location = new System.Drawing.Point(12, 16);
			this.文本编辑器标签.Name = "文本编辑器标签";
			this.文本编辑器标签.Size = new System.Drawing.Size(80, 20);
			this.文本编辑器标签.Text = "文本编辑器：";
			// 
			// 文本编辑器文本框
			// 
			this.文本编辑器文本框.Location = new System.Drawing.Point(98, 12);
			this.文本编辑器文本框.Name = "文本编辑器文本框";
			this.文本编辑器文本框.Size = new System.Drawing.Size(300, 21);
			this.文本编辑器文本框.TabIndex = 0;
			// 
			// 确定按钮
			// 
			this.确定按钮.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.确定按钮.Location = new System.Drawing.Point(242, 48);
			this.确定按钮.Name = "确定按钮";
			this.确定按钮.Size = new System.Drawing.Size(75, 23);
			this.确定按钮.TabIndex = 1;
			this.确定按钮.Text = "确定";
			// 
			// 取消按钮
			// 
			this.取消按钮.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.取消按钮.Location = new System.Drawing.Point(323, 48);
			this.取消按钮.Name = "取消按钮";
			this.取消按钮.Size = new System.Drawing.Size(75, 23);
			this.取消按钮.TabIndex = 2;
			this.取消按钮.Text = "取消";
			// 
			// ConfigForm
			// 
			this.AcceptButton = this.确定按钮;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.取消按钮;
			this.ClientSize = new System.Drawing.Size(410, 83);
			this.Controls.Add(this.文本编辑器标签);
			this.Controls.Add(this.文本编辑器文本框);
			this.Controls.Add(this.确定按钮);
			this.Controls.Add(this.取消按钮);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ConfigForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "程序设置";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		
		#endregion
		private Label 文本编辑器标签;
		private TextBox 文本编辑器文本框;
		private Button 确定按钮;
		private Button 取消按钮;
	}
}

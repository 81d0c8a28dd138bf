/*
 * Exposes the settings dialog's one text box as TextEditor, read and written directly.
 */
using System;
using System.Windows.Forms;

namespace EBK3Editor
{
	public partial class ConfigForm : Form
	{
		public ConfigForm()
		{
			InitializeComponent();
		}
		
		public string TextEditor
		{
			get { return 文本编辑器文本框.Text; }
			set { 文本编辑器文本框.Text = value; }
		}
	}
}

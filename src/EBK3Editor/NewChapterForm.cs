/*
 * Exposes the new-chapter dialog's numeric box as 索引号, converting its decimal value to and from
 * UInt32.
 */
using System;
using System.Windows.Forms;

namespace EBK3Editor
{
	public partial class NewChapterForm : Form
	{
		public NewChapterForm()
		{
			InitializeComponent();
		}
		
		public UInt32 索引号
		{
			get { return (UInt32)索引号数字框.Value; }
			set { 索引号数字框.Value = value; }
		}
	}
}

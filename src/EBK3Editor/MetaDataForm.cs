/*
 * Exposes the book-properties dialog's boxes as typed properties that read and write the controls
 * directly and hold no copy. BookID converts between the numeric box's decimal value and UInt32.
 */
using System;
using System.Windows.Forms;

namespace EBK3Editor
{
	public partial class MetaDataForm : Form
	{
		public MetaDataForm()
		{
			InitializeComponent();
		}
		
		public string BookName
		{
			get { return 书名文本框.Text; }
			set { 书名文本框.Text = value; }
		}
		
		public string Author
		{
			get { return 作者文本框.Text; }
			set { 作者文本框.Text = value; }
		}
		
		public string Publisher
		{
			get { return 发布者文本框.Text; }
			set { 发布者文本框.Text = value; }
		}
		
		public UInt32 BookID
		{
			get { return (UInt32)图书ID数字框.Value; }
			set { 图书ID数字框.Value = value; }
		}
		
		//创建时间只显示，不编辑
		public string CreateTimer
		{
			get { return 创建时间文本框.Text; }
			set { 创建时间文本框.Text = value; }
		}
	}
}

/*
 * A form holding a read-only scrolling text box under a filter text box.
 */
using System;
using System.Windows.Forms;

namespace HistoryExplorer
{
	public partial class DebugWindow : Form
	{
		
		public DebugWindow()
		{
			InitializeComponent();
		}
		void TextBoxFilterKeyPress(object sender, KeyPressEventArgs e)
		{
			
		}
		
		void TextBoxFilterTextChanged(object sender, EventArgs e)
		{
		}
	}
}

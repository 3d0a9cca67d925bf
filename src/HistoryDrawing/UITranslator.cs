using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

using HistoryUtils;

namespace HistoryDrawing
{
	/// <summary>
	/// Puts the texts of a form or control through the translator, keyed by each control's Name
	/// with the current text as default. Controls without a name are left alone.
	/// </summary>
	public class UITranslator
	{
		private readonly List<Control> excluded = new List<Control>();

		/// <summary>
		/// The first text seen of each control, item and column, the designer's, is the default of
		/// every later translation, so switching back to German brings it back.
		/// </summary>
		private static readonly ConditionalWeakTable<object, string> designerTexts = new ConditionalWeakTable<object, string>();

		/// <summary>
		/// Leaves control and its children untranslated.
		/// </summary>
		public void doNotTranslate(Control control)
		{
			excluded.Add(control);
		}

		public void translateForm(Form form)
		{
			translate(form);
		}

		public void translate(Control control)
		{
			if (excluded.Contains(control))
			{
				return;
			}
			// What the user types or picks in a box is not a text to translate.
			bool input = control is ComboBox || (control is TextBoxBase && !(control as TextBoxBase).ReadOnly);
			string text = input ? control.Text : translate(control, control.Name, control.Text);
			if (text != control.Text)
			{
				control.Text = text;
			}
			if (control is ToolStrip)
			{
				translate((control as ToolStrip).Items);
			}
			if (control.ContextMenuStrip != null)
			{
				translate(control.ContextMenuStrip.Items);
			}
			if (control is DataGridView)
			{
				foreach (DataGridViewColumn column in (control as DataGridView).Columns)
				{
					column.HeaderText = translate(column, column.Name, column.HeaderText);
				}
			}
			foreach (Control child in control.Controls)
			{
				translate(child);
			}
		}

		private void translate(ToolStripItemCollection items)
		{
			foreach (ToolStripItem item in items)
			{
				item.Text = translate(item, item.Name, item.Text);
				if (item is ToolStripDropDownItem)
				{
					translate((item as ToolStripDropDownItem).DropDownItems);
				}
			}
		}

		private static string translate(object owner, string key, string text)
		{
			if (string.IsNullOrEmpty(key))
			{
				return text;
			}
			return Config.Instance.Translator.translate(key, designerTexts.GetValue(owner, delegate { return text; }));
		}
	}
}

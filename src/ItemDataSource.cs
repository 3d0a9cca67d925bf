using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace HistoryExplorer
{
	/// <summary>
	/// The designer's placeholder data source: an empty list of ItemView, bound while no item
	/// list exists. It takes no new rows, so the grid shows no new-row placeholder on it.
	/// </summary>
	public class ItemDataSource : Control, IListSource
	{
		private readonly BindingList<ItemView> list = new BindingList<ItemView> { AllowNew = false };

		public bool ContainsListCollection
		{
			get { return false; }
		}

		public IList GetList()
		{
			return list;
		}
	}
}

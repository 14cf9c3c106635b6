// Stand-in for the DoubleListBox web control, which no registry serves: one multiple-choice list
// of every item of ListBox1DataSource, with the items of ListBox2DataSource chosen.
using System.Collections;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace DoubleListBoxControl
{
	public class DoubleListBox : ListBox
	{
		private IEnumerable chosen;

		public DoubleListBox()
		{
			SelectionMode = ListSelectionMode.Multiple;
		}

		public object ListBox1DataSource
		{
			get { return DataSource; }
			set { DataSource = value; }
		}

		public IEnumerable ListBox2DataSource
		{
			get { return chosen; }
			set { chosen = value; }
		}

		/// <summary>
		/// The chosen items, as posted back.
		/// </summary>
		public ListItemCollection SelectedItems
		{
			get
			{
				ListItemCollection items = new ListItemCollection();
				foreach (ListItem item in Items)
					if (item.Selected)
						items.Add(item);
				return items;
			}
		}

		protected override void PerformDataBinding(IEnumerable dataSource)
		{
			base.PerformDataBinding(dataSource);
			if (chosen != null)
				foreach (object dataItem in chosen)
				{
					ListItem item = Items.FindByValue(DataBinder.GetPropertyValue(dataItem, DataValueField, null));
					if (item != null)
						item.Selected = true;
				}
		}
	}
}

/*
 * A DataGrid built entirely in code. It shows the Name and Effort of user stories keyed by
 * UserStoryId, inserts a status cell with a done icon in each data row, and has a Remove link per
 * row. The Remove link clears the story's IterationId, saves through the grid's own ObjectContext,
 * and then raises Remove so the owner can react.
 */
using System;
using System.Web;
using System.Web.UI.WebControls;
using Neo.Framework;
using Neo.Core;
using Alritra.Core;
using Alritra.Planning;
using Alritra.Web;

namespace Alritra.Web.ProjectSpace.Planning.UserStories
{
	public class UserStoriesShortList : DataGrid
	{
		public event EventHandler Remove;
		private ObjectContext context;
		private string appPath;

		/// <summary>
		/// path is kept as the prefix of the done icon's URL. Columns are added as Name, Effort,
		/// Remove; the status cell is inserted per row later.
		/// </summary>
		public UserStoriesShortList(string path)
		{
			appPath = path;
			context = new ObjectContext(DataStore.Get());
			AutoGenerateColumns = false;
			BorderWidth = 0;
			DataKeyField = "UserStoryId";
			Width = Unit.Percentage(100);
			CssClass = "table rightBar";
			ItemStyle.CssClass = "rightRow";
			AddBoundColumn("Name");
			AddBoundColumn("Effort");
			AddButtonColumn("Remove", ButtonColumnType.LinkButton);
			// Columns[0] is the Name column, which takes 75% of the width.
			Columns[0].ItemStyle.Width = Unit.Percentage(75);

			this.ItemCommand += new DataGridCommandEventHandler(Remove_Command);
			this.ItemCreated += new DataGridItemEventHandler(CreateItem_Command);
		}

		private void AddButtonColumn(string text, ButtonColumnType type)
		{
			ButtonColumn bc = new ButtonColumn();
			bc.Text = text;
			bc.ButtonType = type;
			this.Columns.Add(bc);
		}

		private void AddBoundColumn(string text)
		{
			BoundColumn bc = new BoundColumn();
			bc.DataField = text;
			this.Columns.Add(bc);
		}

		private void CreateItem_Command(object sender, DataGridItemEventArgs e)
		{		
			DataGrid dgList = (DataGrid) sender;
			ListItemType t = e.Item.ItemType;
			// Only data rows have a data key at their ItemIndex, so header and footer rows get no
			// status cell.
			if (t == ListItemType.Item || t == ListItemType.AlternatingItem)
			{
				if (context == null) context = new ObjectContext(DataStore.Get());
				int userStoryId = Convert.ToInt32(dgList.DataKeys[e.Item.ItemIndex]);
				UserStory us = new UserStoryFactory(context).FindObject(userStoryId);
				
				TableCell stCell = new TableCell();
				stCell.Text = GetStatusString(us);

				// Inserting at index 1 puts the status between Name and Effort, so each data row
				// has one cell more than the declared columns.
				e.Item.Cells.AddAt(1, stCell);
			}
		}

		private string GetStatusString(UserStory us)
		{
			// NotDone shows nothing; any other status shows the done icon.
			if (us.Status == UserStoryStatus.NotDone)
				return "";

			return "<img src='" + appPath + "/i/done.gif' alt='Done'>&nbsp;";
		}

		private void Remove_Command(object sender, DataGridCommandEventArgs e)
		{
			DataGrid dgList = (DataGrid) sender;
			int userStoryId = Convert.ToInt32(dgList.DataKeys[e.Item.ItemIndex]);
			UserStory us = new UserStoryFactory(context).FindObject(userStoryId);
			// Setting IterationId to 0 detaches the story from its iteration rather than deleting
			// the story.
			us.IterationId = 0;
			context.SaveChanges();
			Remove(this, new EventArgs());
		}
	}
}

/*
 * User story entity: creation defaults, id lookups, and setters for assignee, iteration and a
 * Done/NotDone toggle.
 */
namespace Alritra.Planning
{
	using System;
	using System.Data;
	using Neo.Core;
	using Neo.Framework;
	using Alritra.Core;

	public class UserStory : UserStoryBase, ITask
	{
		protected UserStory(DataRow aRow, ObjectContext aContext) : base(aRow, aContext)
		{

		}

		/// <summary>
		/// user_id may be null in the schema; such stories read as UserId 0.
		/// </summary>
		protected override object HandleNullValueForProperty(string propName)
		{
			if (propName == "UserId")
				return 0;
			return base.HandleNullValueForProperty(propName);
		}

		/// <summary>
		/// Starts NotDone, dated today, under the plan whose id equals the project's id.
		/// </summary>
		public static UserStory Create(ObjectContext context, Project project)
		{
			UserStory userStory = new UserStoryFactory(context).CreateObject();
			userStory.ProjectPlanId = project.ProjectId;
			userStory.Status = UserStoryStatus.NotDone;
			userStory.CreatedDate = DateTime.Today;
			return userStory;
		}
		public static UserStory FindById(ObjectContext context, int id)
		{
			return new UserStoryFactory(context).FindObject(id);
		}

		public static UserStory LoadByStringId(ObjectContext context, object id)
		{
			int userStoryId = Convert.ToInt32(id);
			return FindById(context, userStoryId);
		}

		public void Assign(int userId)
		{
			UserId = userId;
		}

		/// <summary>
		/// Stamps today's date on every toggle, reopening included, so a reopened story keeps a
		/// CompletedDate; GetDoneUserStoriesForDay matches on this date.
		/// </summary>
		public void ChangeStatus()
		{
			CompletedDate = DateTime.Now.Date;
			Status = (Status == UserStoryStatus.NotDone) ? UserStoryStatus.Done : UserStoryStatus.NotDone;
		}
		public void AssignOnIteration(int iterationId)
		{
			IterationId = iterationId;
		}
	}
}

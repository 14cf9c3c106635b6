/*
 * Iteration entity: derives story totals from its UserStories relation, computes its calendar span
 * from StartDate and a Duration in weeks, and detaches its stories before deleting itself.
 */
namespace Alritra.Planning
{
	using System;
	using Alritra.Core;
	using Neo.Core;
	using Neo.Framework;
	using System.Data;

	public class Iteration : IterationBase
	{
		protected Iteration(DataRow aRow, ObjectContext aContext):base(aRow, aContext)
		{

		}
		public UserStoryList GetUserStories()
		{
			return new UserStoryList(UserStories);
		}
		public int CompletedUserStoriesCount
		{
			get
			{
				return UserStories.Find("Status = {0}", UserStoryStatus.Done).Count;
			}
		}
		public decimal AssignedEffort
		{
			get
			{
				decimal ret = 0;
				foreach (UserStory story in GetUserStories())
					ret += story.Effort;
				return ret;
			}
		}
		public int AssignedUserStoriesCount
		{
			get
			{
				return GetUserStories().Count;
			}
		}
		/// <summary>
		/// Duration counts weeks and the finish day is inclusive: Duration 2 gives 7*2-1 = 13 days,
		/// so an iteration starting on a Monday finishes on the second Sunday.
		/// </summary>
		public DateTime FinishDate
		{
			get
			{
				int weekDays = 7;
				int days = weekDays * Duration - 1;
				return StartDate.AddDays(days).Date;
			}
		}
		/// <summary>
		/// Compares FinishDate with yesterday, so an iteration still counts as current on the day
		/// after it finishes; ProjectPlan.CurrentIteration takes the first iteration for which this
		/// holds.
		/// </summary>
		public bool IsCurrent
		{
			get
			{
				DateTime today = DateTime.Today;
				DateTime yesterday = today.AddDays(-1);
				return StartDate <= today && FinishDate >= yesterday;
			}
		}

		/// <summary>
		/// A null Velocity reads as decimal zero instead of reaching the base handler.
		/// </summary>
		protected override object HandleNullValueForProperty(string propName)
		{
			if (propName == "Velocity")
				return 0m;
			return base.HandleNullValueForProperty(propName);
		}
		/// <summary>
		/// Sets each story's IterationId to 0 first, so the stories outlive the iteration and show
		/// up again in ProjectPlan.GetUnassignedUserStories.
		/// </summary>
		public void DeleteIteration()
		{
			UserStoryList list = GetUserStories();
			foreach (UserStory story in list)
				story.IterationId = 0;
			Delete();
		}
		public static Iteration LoadByStringId(ObjectContext context, object id)
		{
			int iterationId = Convert.ToInt32(id);
			return FindById(context, iterationId);
		}
		public static Iteration Create(ObjectContext context)
		{
			return new IterationFactory(context).CreateObject();
		}
		public static Iteration FindById(ObjectContext context, int id)
		{
			return new IterationFactory(context).FindObject(id);
		}
	}
}

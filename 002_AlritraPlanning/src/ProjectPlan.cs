/*
 * Project plan entity: gathers user stories directly and iterations through its releases, then
 * picks the current, next and neighbouring iterations by start date. Each query rebuilds the
 * iteration list from the releases, so results follow whatever the context holds at call time.
 */
namespace Alritra.Planning
{
	using System;
	using Alritra.Core;
	using Neo.Core;
	using Neo.Framework;
	using System.Data;

	public class ProjectPlan : ProjectPlanBase
	{
		public enum NearDirection
		{
			Next,
			Previous
		}

		protected ProjectPlan(DataRow aRow, ObjectContext aContext)
			: base(aRow, aContext)
		{

		}

		public UserStoryList GetUserStories()
		{
			return new UserStoryList(UserStories);
		}
		public UserStoryList GetUnassignedUserStories()
		{
			return UserStories.Find("IterationId = 0");
		}
		/// <summary>
		/// A null result becomes an empty list so callers can iterate without a check.
		/// </summary>
		public UserStoryList GetOpenUserStories(User user)
		{
			UserStoryList list = UserStories.Find("Status = {0} and UserId = {1}", UserStoryStatus.NotDone, user.UserId);
			if (list != null)
				return list;
			return new UserStoryList();
		}
		public ReleaseList GetReleases()
		{
			return new ReleaseList(Releases);
		}
		/// <summary>
		/// Iterations come out grouped by release, in each release's own order; no sorting happens
		/// here.
		/// </summary>
		public IterationList GetIterations()
		{
			IterationList list = new IterationList();
			ReleaseList releases = GetReleases();
			foreach (Release release in releases)
			{
				IterationList iterations = release.GetIterations();
				foreach (Iteration iteration in iterations)
					list.Add(iteration);
			}
			return list;
		}
		/// <summary>
		/// Starts from the latest-starting iteration and moves to any earlier one that still starts
		/// after today: with starts at -5, +10 and +20 days the result is +10, and when every start
		/// is past it stays the latest one.
		/// </summary>
		public Iteration GetClosestNextIteration()
		{
			IterationList list = GetIterations();
			list.Sort("StartDate", SortDirection.Descending);
			if (list.Count == 0)
				return null;
			Iteration nextIteration = list[0];
			foreach (Iteration iteration in list)
			{
				if (iteration.StartDate < nextIteration.StartDate && iteration.StartDate > DateTime.Today)
					nextIteration = iteration;
			}
			return nextIteration;
		}

		/// <summary>
		/// Falls back to the next upcoming iteration when none is current; the result holds
		/// previous, current and next in date order, only the ones that exist, or is empty.
		/// </summary>
		public IterationList GetClosestIterations(int radius)
		{
			IterationList list = new IterationList();
			Iteration currentIteration = CurrentIteration;
			if (currentIteration == null)
				currentIteration = GetClosestNextIteration();
			if (currentIteration == null)
				return list;
			Iteration next = GetNearIteration(currentIteration, NearDirection.Next);
			Iteration previous = GetNearIteration(currentIteration, NearDirection.Previous);
			if (previous != null)
				list.Add(previous);
			list.Add(currentIteration);
			if (next != null)
				list.Add(next);
			return list;
		}
		/// <summary>
		/// Sorting descending for Previous lets the same index+1 step find the neighbour in either
		/// direction; an iteration absent from the list gives IndexOf -1, so the first sorted entry
		/// is returned.
		/// </summary>
		public Iteration GetNearIteration(Iteration iteration, NearDirection direction)
		{
			IterationList list = GetIterations();
			SortDirection sd = direction == NearDirection.Next ? SortDirection.Ascending : SortDirection.Descending;
			list.Sort("StartDate", sd);
			int laterIndex = list.IndexOf(iteration) + 1;
			if (laterIndex > list.Count - 1)
				return null;
			return list[laterIndex];
		}
		public Iteration CurrentIteration
		{
			get
			{
				IterationList list = GetIterations();
				foreach (Iteration iteration in list)
					if (iteration.IsCurrent) return iteration;
				return null;
			}
		}
		public Release CurrentRelease
		{
			get
			{
				ReleaseList list = GetReleases();
				foreach (Release release in list)
					if (release.IsCurrent) return release;
				return null;
			}
		}

		public static ProjectPlan FindById(ObjectContext context, int id)
		{
			return new ProjectPlanFactory(context).FindObject(id);
		}

		/// <summary>
		/// Queries the whole context instead of the relation and matches CompletedDate exactly,
		/// which UserStory.ChangeStatus stores as a date without time.
		/// </summary>
		public UserStoryList GetDoneUserStoriesForDay(DateTime date)
		{
			UserStoryList list = new UserStoryFactory(context).Find("CompletedDate = {0} and ProjectPlanId={1}",
				date, ProjectPlanId);
			if (list != null)
				return list;
			return new UserStoryList();
		}
	}
}

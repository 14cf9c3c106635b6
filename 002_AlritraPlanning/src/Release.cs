/*
 * Release entity: totals stories across its iterations, lays out back-to-back iterations over its
 * date span, and deletes its iterations before itself.
 */
namespace Alritra.Planning
{
	using System;
	using Alritra.Core;
	using Neo.Core;
	using Neo.Framework;
	using System.Data;

	public class Release : ReleaseBase
	{
		private const int daysInWeek = 7;

		protected Release(DataRow aRow, ObjectContext aContext)
			: base(aRow, aContext)
		{

		}

		public IterationList GetIterations()
		{
			return new IterationList(Iterations);
		}
		public IterationList GetIterationsBefore(DateTime date)
		{
			return new IterationList(Iterations.Find("StartDate < {0}", date));
		}

		public int IterationsCount
		{
			get	{	return GetIterations().Count; }
		}
		public int UserStoriesCount
		{
			get
			{
				int ret = 0;
				IterationList list = GetIterations();
				foreach (Iteration it in list)
					ret += it.AssignedUserStoriesCount;
				return ret;
			}
		}
		public int CompletedUserStoriesCount
		{
			get
			{
				int ret = 0;
				IterationList list = GetIterations();
				foreach (Iteration it in list)
					ret += it.CompletedUserStoriesCount;
				return ret;
			}
		}
		/// <summary>
		/// Names iterations like Iteration #2.3 when the plan has two releases, and starts
		/// iteration i at i*7*iterationDuration days after StartDate, so each begins where the
		/// previous one ends.
		/// </summary>
		public void GenerateIterations(int iterationDuration)
		{
			string releaseSeqNumber = ProjectPlan.GetReleases().Count.ToString();
			int durationInDays = this.DurationInDays;
			decimal iterationsCount = GetIterationsCountInRelease(durationInDays, iterationDuration);
			for (int i = 0; i < iterationsCount; i++)
			{
				Iteration iteration = new IterationFactory(context).CreateObject();
				iteration.Name = "Iteration #" + releaseSeqNumber + "." + (i + 1).ToString();
				iteration.Description = "none";
				iteration.StartDate = StartDate.AddDays(i * daysInWeek * iterationDuration);
				iteration.Duration = iterationDuration;
				iteration.ReleaseId = ReleaseId;
			}

		}
		/// <summary>
		/// The cast truncates any part of a day, e.g. 13.5 days becomes 13.
		/// </summary>
		private int DurationInDays
		{
			get
			{
				return (int)(this.FinishDate - this.StartDate).TotalDays;
			}
		}

		/// <summary>
		/// Math.Round on a decimal rounds halves to even: 60 days at 2 weeks is 60/14 = 4.29,
		/// giving 4, while 35 days gives 2.5, giving 2. A zero iterationDuration makes the division
		/// throw DivideByZeroException.
		/// </summary>
		private decimal GetIterationsCountInRelease(decimal durationInDays, decimal iterationDuration)
		{
			decimal fullDurationInDays = daysInWeek * iterationDuration;
			decimal iterationsCount = durationInDays / fullDurationInDays;
			return Math.Round(iterationsCount, 0);
		}

		/// <summary>
		/// Uses the current time with strict bounds, unlike Iteration.IsCurrent, which works in
		/// whole days and allows one extra day.
		/// </summary>
		public bool IsCurrent
		{
			get
			{
				DateTime now = DateTime.Now;
				return StartDate < now && FinishDate > now;
			}
		}
		/// <summary>
		/// Each iteration goes through DeleteIteration so its stories are unassigned, not lost.
		/// </summary>
		public void DeleteRelease()
		{
			IterationList iterations = GetIterations();
			foreach (Iteration iteration in iterations)
				iteration.DeleteIteration();
			Delete();
		}
		/// <summary>
		/// The plan id is taken from the project's id, so a plan shares its project's key.
		/// </summary>
		public static Release Create(ObjectContext context, Project project)
		{
			Release release = new ReleaseFactory(context).CreateObject();
			release.ProjectPlanId = project.ProjectId;
			return release;
		}
		public static Release LoadByStringId(ObjectContext context, object id)
		{
			int releaseId = Convert.ToInt32(id);
			return FindById(context, releaseId);
		}
		public static Release FindById(ObjectContext context, int id)
		{
			return new ReleaseFactory(context).FindObject(id);
		}
	}
}

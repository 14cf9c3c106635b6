/*
 * Exercises release and iteration planning: generating iterations over a release, iteration finish
 * dates and the current-iteration rule, picking the iterations around today, toggling story
 * status, and sending stories back to the backlog when iterations or releases are deleted. The
 * helpers build a project with its plan, releases, iterations and stories. CreateProject and
 * CreateRelease save their objects, while CreateIteration and CreateStory leave the save to the
 * caller. A story made with iteration id 0 sits in the backlog, which GetUnassignedUserStories
 * counts. Results are read back through new contexts, so they come from the store.
 */
using System;
using Alritra.Core;
using Alritra.Planning;
using Neo.Core;
using Xunit;

namespace Alritra.Tests
{
	public class PlanningTests
	{
		// A project and its plan, made the way the project wizard makes them.
		internal static Project CreateProject(ObjectContext context)
		{
			// The plan takes the project's id as its own key, so the project is saved before that
			// id is read. ProjectPlan.FindById and the ProjectPlanId filters below look plans up
			// by project id.
			Project project = new ProjectFactory(context).CreateObject();
			project.Name = "Test " + Guid.NewGuid();
			project.StartDate = DateTime.Today;
			project.EndDate = DateTime.Today.AddMonths(3);
			context.SaveChanges();
			ProjectPlan plan = new ProjectPlanFactory(context).CreateObject();
			plan.ProjectId = project.ProjectId;
			context.SaveChanges();
			return project;
		}

		private static Release CreateRelease(ObjectContext context, Project project, DateTime start, int weeks)
		{
			Release release = Release.Create(context, project);
			release.Name = "Release";
			release.StartDate = start;
			// The finish is a whole number of weeks after the start; for example, 8 weeks gives 56
			// days.
			release.FinishDate = start.AddDays(7 * weeks);
			context.SaveChanges();
			return release;
		}

		/// <summary>
		/// Duration is in weeks. Nothing is saved here, so a caller can check computed dates before
		/// saving, or save several iterations at once.
		/// </summary>
		private static Iteration CreateIteration(ObjectContext context, Release release, DateTime start, int weeks)
		{
			Iteration iteration = Iteration.Create(context);
			iteration.Name = "Iteration " + start.ToShortDateString();
			iteration.StartDate = start;
			iteration.Duration = weeks;
			iteration.Velocity = 10;
			iteration.ReleaseId = release.ReleaseId;
			return iteration;
		}

		private static UserStory CreateStory(ObjectContext context, Project project, int iterationId)
		{
			UserStory story = UserStory.Create(context, project);
			story.Name = "Story";
			story.Effort = 2;
			story.IterationId = iterationId;
			return story;
		}

		private static ObjectContext NewContext()
		{
			return new ObjectContext(DataStore.Get());
		}

		[Fact]
		public void GenerateIterationsMakesBackToBackIterationsThatAreSaved()
		{
			ObjectContext context = NewContext();
			Project project = CreateProject(context);
			DateTime start = new DateTime(2026, 1, 5);
			Release release = CreateRelease(context, project, start, 8);
			// An 8-week release split into 2-week iterations gives 4 iterations. They start 0, 14,
			// 28 and 42 days after the release start and are named #1.1 to #1.4.
			release.GenerateIterations(2);
			context.SaveChanges();

			Release loaded = Release.FindById(NewContext(), release.ReleaseId);
			IterationList iterations = loaded.GetIterations();
			// Sorting by start lines index i up with the i-th generated iteration.
			iterations.Sort("StartDate", SortDirection.Ascending);
			Assert.Equal(4, iterations.Count);
			for (int i = 0; i < 4; i++)
			{
				Assert.Equal("Iteration #1." + (i + 1), iterations[i].Name);
				Assert.Equal(start.AddDays(14 * i), iterations[i].StartDate);
				Assert.Equal(2, iterations[i].Duration);
			}
		}

		[Fact]
		public void IterationFinishesOnTheLastDayAndStaysCurrentUntilTheDayAfter()
		{
			ObjectContext context = NewContext();
			Release release = CreateRelease(context, CreateProject(context), DateTime.Today, 4);
			// With a start 14 days ago and 2 weeks, finish = start + 14 − 1 = yesterday. The
			// iteration still counts as current today, the day after its finish.
			Iteration iteration = CreateIteration(context, release, DateTime.Today.AddDays(-14), 2);
			Assert.Equal(DateTime.Today.AddDays(-1), iteration.FinishDate);
			Assert.True(iteration.IsCurrent);
			// One day earlier, the finish moves to two days ago, so today is past the extra day. A
			// start tomorrow is not current yet.
			iteration.StartDate = DateTime.Today.AddDays(-15);
			Assert.False(iteration.IsCurrent);
			iteration.StartDate = DateTime.Today.AddDays(1);
			Assert.False(iteration.IsCurrent);
		}

		[Fact]
		public void ClosestIterationsArePreviousCurrentAndNext()
		{
			ObjectContext context = NewContext();
			Project project = CreateProject(context);
			// Week-long iterations start at −21, −3, +14 and +7 days. Only the one at −3 covers
			// today. The one held in later, at +7, is the nearest upcoming one, ahead of next at
			// +14.
			Release release = CreateRelease(context, project, DateTime.Today.AddDays(-30), 10);
			Iteration past = CreateIteration(context, release, DateTime.Today.AddDays(-21), 1);
			Iteration current = CreateIteration(context, release, DateTime.Today.AddDays(-3), 1);
			Iteration next = CreateIteration(context, release, DateTime.Today.AddDays(14), 1);
			Iteration later = CreateIteration(context, release, DateTime.Today.AddDays(7), 1);
			context.SaveChanges();
			ProjectPlan plan = ProjectPlan.FindById(NewContext(), project.ProjectId);

			// With 1, the result is one iteration before the current one, the current one, and one
			// after it, in date order.
			IterationList closest = plan.GetClosestIterations(1);
			Assert.Equal(new[] {past.IterationId, current.IterationId, later.IterationId},
				new[] {closest[0].IterationId, closest[1].IterationId, closest[2].IterationId});
			Assert.Equal(later.IterationId, plan.GetClosestNextIteration().IterationId);
			// Stepping forward from the nearest upcoming iteration reaches the one at +14.
			// Stepping back from the earliest one gives null.
			Assert.Equal(next.IterationId, plan.GetNearIteration(plan.GetClosestNextIteration(), ProjectPlan.NearDirection.Next).IterationId);
			Assert.Null(plan.GetNearIteration(closest[0], ProjectPlan.NearDirection.Previous));
		}

		[Fact]
		public void ChangeStatusTogglesDoneAndCountsForTheDay()
		{
			ObjectContext context = NewContext();
			Project project = CreateProject(context);
			User user = User.Create(context);
			user.Login = "u" + Guid.NewGuid();
			context.SaveChanges();
			// Two stories go to the same user, both outside any iteration; only the first is
			// toggled.
			UserStory story = CreateStory(context, project, 0);
			story.Assign(user.UserId);
			CreateStory(context, project, 0).Assign(user.UserId);
			context.SaveChanges();
			story.ChangeStatus();
			context.SaveChanges();

			ProjectPlan plan = ProjectPlan.FindById(NewContext(), project.ProjectId);
			// The story toggled to done counts under today, not yesterday, and the user's other
			// story stays open.
			Assert.Equal(1, plan.GetDoneUserStoriesForDay(DateTime.Today).Count);
			Assert.Equal(0, plan.GetDoneUserStoriesForDay(DateTime.Today.AddDays(-1)).Count);
			Assert.Equal(1, plan.GetOpenUserStories(user).Count);
			UserStory loaded = UserStory.FindById(plan.Context, story.UserStoryId);
			Assert.Equal(UserStoryStatus.Done, loaded.Status);
			// Toggling again reopens the story. The open count is read without saving, from the
			// same context that holds the change.
			loaded.ChangeStatus();
			Assert.Equal(UserStoryStatus.NotDone, loaded.Status);
			Assert.Equal(2, plan.GetOpenUserStories(user).Count);
		}

		[Fact]
		public void DeletingIterationsAndReleasesSendsStoriesToTheBacklog()
		{
			ObjectContext context = NewContext();
			Project project = CreateProject(context);
			Release release = CreateRelease(context, project, DateTime.Today, 4);
			Iteration first = CreateIteration(context, release, DateTime.Today, 2);
			Iteration second = CreateIteration(context, release, DateTime.Today.AddDays(14), 2);
			context.SaveChanges();
			CreateStory(context, project, first.IterationId);
			CreateStory(context, project, second.IterationId);
			context.SaveChanges();

			// Deleting the first iteration returns its story to the backlog and leaves one
			// iteration in the plan.
			first.DeleteIteration();
			context.SaveChanges();
			ProjectPlan plan = ProjectPlan.FindById(NewContext(), project.ProjectId);
			Assert.Equal(1, plan.GetUnassignedUserStories().Count);
			Assert.Equal(1, plan.GetIterations().Count);

			// Deleting the release sends the other story back as well and removes the release's
			// remaining iteration.
			Release.FindById(plan.Context, release.ReleaseId).DeleteRelease();
			plan.Context.SaveChanges();
			plan = ProjectPlan.FindById(NewContext(), project.ProjectId);
			Assert.Equal(2, plan.GetUnassignedUserStories().Count);
			Assert.Equal(0, plan.GetReleases().Count);
			Assert.Equal(0, new IterationFactory(plan.Context).Find("ReleaseId = {0}", release.ReleaseId).Count);
		}

		[Fact]
		public void FindWithLimitReturnsNoMoreThanTheLimit()
		{
			ObjectContext context = NewContext();
			Project project = CreateProject(context);
			// Two of each kind are made so that a limit of 1 actually trims the result. No
			// business values or risks are created here, so those two queries need rows already in
			// the store.
			CreateProject(context);
			Release release = CreateRelease(context, project, DateTime.Today, 4);
			CreateRelease(context, project, DateTime.Today, 4);
			CreateIteration(context, release, DateTime.Today, 2);
			CreateIteration(context, release, DateTime.Today.AddDays(14), 2);
			CreateStory(context, project, 0);
			CreateStory(context, project, 0);
			context.SaveChanges();

			Assert.Equal(1, new BusinessValueFactory(context).FindWithLimit(1, "BusinessValueId > {0}", 0).Count);
			Assert.Equal(1, new RiskFactory(context).FindWithLimit(1, "RiskId > {0}", 0).Count);
			Assert.Equal(1, new ProjectPlanFactory(context).FindWithLimit(1, "ProjectId > {0}", 0).Count);
			// Releases and stories filter on ProjectPlanId with the project's id, because the plan
			// shares that id.
			Assert.Equal(1, new ReleaseFactory(context).FindWithLimit(1, "ProjectPlanId = {0}", project.ProjectId).Count);
			Assert.Equal(1, new IterationFactory(context).FindWithLimit(1, "ReleaseId = {0}", release.ReleaseId).Count);
			Assert.Equal(1, new UserStoryFactory(context).FindWithLimit(1, "ProjectPlanId = {0}", project.ProjectId).Count);
		}
	}
}

/*
 * Team entity that links one User to one Project; Create makes that link through a TeamFactory on
 * the given context.
 */
using System.Data;
using Neo.Core;

namespace Alritra.Core
{
	/// <summary>
	/// Summary description for Team.
	/// </summary>
	public class Team: TeamBase
	{
		protected Team(DataRow aRow, ObjectContext aContext) : base(aRow, aContext) {}

		public static Team Create(ObjectContext context, User user, Project project) 
		{
			TeamFactory teamFactory = new TeamFactory(context);
			return teamFactory.CreateObject(user, project);
		}
	}
}

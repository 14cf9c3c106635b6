/*
 * Query-by-example holder for ProjectPlan. ProjectId and ProjectPlanId are stored in a
 * ListDictionary under their property names, and Qualifier turns whatever was set into a Qualifier
 * when a factory Find reads it. A new template starts with FetchLimit -1 and no SortOrderings.
 */
using System.Collections.Specialized;

using Neo.Core;

namespace Alritra.Planning
{
	public class ProjectPlanTemplate : IFetchSpecification
	{
		private IEntityMap entityMap;
		private ListDictionary queryValues;
		private int fetchLimit;

		private Neo.Core.PropertyComparer[] sortOrderings;

		public ProjectPlanTemplate( IEntityMap anEntityMap )
		{
			this.entityMap = anEntityMap;
			this.queryValues = new ListDictionary();
			fetchLimit = -1;
		}

		public IEntityMap EntityMap // IFetchSpecification Members
		{ 
			get { return this.entityMap; }
		}

		public Qualifier Qualifier
		{
			get { return Qualifier.FromPropertyDictionary( this.queryValues ); }
		}

		public int FetchLimit
		{
			get { return this.fetchLimit; }
			set { this.fetchLimit = value; }
		}

		public Neo.Core.PropertyComparer[] SortOrderings
		{
			get { return this.sortOrderings; }
			set { this.sortOrderings = value; }
		}

		public int ProjectId
		{
			// An unset id unboxes null and throws NullReferenceException, so read it only after
			// setting it.
			get { return ( int ) this.queryValues[ "ProjectId" ]; }
			set { this.queryValues[ "ProjectId" ] = value; }
		}

		public int ProjectPlanId
		{
			get { return ( int ) this.queryValues[ "ProjectPlanId" ]; }
			set { this.queryValues[ "ProjectPlanId" ] = value; }
		}
	}
}

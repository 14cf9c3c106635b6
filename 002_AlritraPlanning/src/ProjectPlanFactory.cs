/*
 * Typed layer over the framework's ObjectFactory for ProjectPlan objects in a given ObjectContext.
 * Each list finder calls its base counterpart and copies the results into a new ProjectPlanList,
 * while the single-object finders only cast. GetQueryTemplate hands out a ProjectPlanTemplate for
 * Find(ProjectPlanTemplate).
 */
using Neo.Core;
using Neo.Framework;

namespace Alritra.Planning
{
	public class ProjectPlanFactory : ObjectFactory
	{
		public ProjectPlanFactory( ObjectContext context )
			: base( context, typeof( ProjectPlan ) )
		{
		}

		// "casting wrappers"
		public ProjectPlan CreateObject()
		{
			return (ProjectPlan )this.CreateObject( null );
		}

		public ProjectPlan FindObject( int pkvalue )
		{
			object[] pk = {pkvalue};
			return (ProjectPlan ) this.FindObject( pk );
		}

		public ProjectPlanList FindAllObjects()
		{
			ProjectPlanList results = new ProjectPlanList();

			foreach( ProjectPlan item in base.FindAllObjects() )
			{ 
				results.Add( item ); 
			}

			return results;
		}

		public ProjectPlanTemplate GetQueryTemplate()
		{
			// The template shares this factory's EntityMap and reports it back as part of
			// IFetchSpecification.
			return new ProjectPlanTemplate( this.EntityMap );
		}

		public ProjectPlanList Find( ProjectPlanTemplate template )
		{
			ProjectPlanList results = new ProjectPlanList();

			foreach( ProjectPlan item in base.Find( template ) )
			{ 
				results.Add( item ); 
			}

			return results;
		}

		public ProjectPlanList Find( FetchSpecification fetchSpecification )
		{
			ProjectPlanList results = new ProjectPlanList();

			foreach( ProjectPlan item in base.Find( fetchSpecification ) )
			{ 
				results.Add( item ); 
			}

			return results;
		}

		public ProjectPlanList Find( string qualifierFormat, params object[] parameters )
		{
			ProjectPlanList results = new ProjectPlanList();

			foreach( ProjectPlan item in base.Find( qualifierFormat, parameters ) )
			{ 
				results.Add( item ); 
			}

			return results;
		}

		/// <summary>
		/// At most limit matches are returned.
		/// </summary>
		public ProjectPlanList FindWithLimit( int limit, string qualifierFormat, params object[] parameters )
		{
			ProjectPlanList results = new ProjectPlanList();

			foreach( ProjectPlan item in base.Find( qualifierFormat, parameters ) )
			{ 
				// Testing Count before each add means a limit of 1 returns just the first match, 0
				// returns an empty list, and a negative limit returns all matches. The full base
				// search runs either way.
				if( results.Count == limit ) break;
				results.Add( item ); 
			}

			return results;
		}

		public ProjectPlan FindFirst( string qualifierFormat, params object[] parameters )
		{
			// If the base returns null, the cast passes it through as null.
			return ( ProjectPlan ) base.FindFirst( qualifierFormat, parameters );
		}

		public ProjectPlan FindUnique( string qualifierFormat, params object[] parameters )
		{
			return ( ProjectPlan ) base.FindUnique( qualifierFormat, parameters );
		}
	}
}

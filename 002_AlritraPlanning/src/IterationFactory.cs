/*
 * Wraps the framework's ObjectFactory so Iteration objects in one ObjectContext can be created and
 * queried without casts. Creation and single-object lookups cast the base result, and each list
 * query walks the base results and adds them to a new IterationList. A query by example takes an
 * IterationTemplate from GetQueryTemplate, which is filled in and passed to Find.
 */
using Neo.Core;
using Neo.Framework;

namespace Alritra.Planning
{
	public class IterationFactory : ObjectFactory
	{
		public IterationFactory( ObjectContext context )
			: base( context, typeof( Iteration ) )
		{
		}

		// "casting wrappers"
		public Iteration CreateObject()
		{
			return (Iteration )this.CreateObject( null );
		}

		public Iteration FindObject( int pkvalue )
		{
			object[] pk = {pkvalue};
			// iteration_id is the only primary key column in IterationMap, so the key is a
			// single-element array.
			return (Iteration )this.FindObject( pk );
		}

		public IterationList FindAllObjects()
		{
			IterationList results = new IterationList();

			foreach( Iteration item in base.FindAllObjects() )
			{ 
				results.Add( item ); 
			}

			return results;
		}

		public IterationTemplate GetQueryTemplate()
		{
			return new IterationTemplate( this.EntityMap );
		}

		public IterationList Find( IterationTemplate template )
		{
			IterationList results = new IterationList();

			foreach( Iteration item in base.Find( template ) )
			{ 
				results.Add( item ); 
			}

			return results;
		}

		public IterationList Find( FetchSpecification fetchSpecification )
		{
			IterationList results = new IterationList();

			foreach( Iteration item in base.Find( fetchSpecification ) )
			{ 
				results.Add( item ); 
			}

			return results;
		}

		public IterationList Find( string qualifierFormat, params object[] parameters )
		{
			IterationList results = new IterationList();

			foreach( Iteration item in base.Find( qualifierFormat, parameters ) )
			{ 
				results.Add( item ); 
			}

			return results;
		}

		/// <summary>
		/// At most limit matches are returned.
		/// </summary>
		public IterationList FindWithLimit( int limit, string qualifierFormat, params object[] parameters )
		{
			IterationList results = new IterationList();

			foreach( Iteration item in base.Find( qualifierFormat, parameters ) )
			{ 
				// The count is tested before adding. Over five matches, a limit of 2 yields two
				// items, 0 yields none, and any negative limit lets all five through. The base
				// search still returns everything it matches.
				if( results.Count == limit ) break;
				results.Add( item ); 
			}

			return results;
		}

		public Iteration FindFirst( string qualifierFormat, params object[] parameters )
		{
			return ( Iteration ) base.FindFirst( qualifierFormat, parameters );
		}

		public Iteration FindUnique( string qualifierFormat, params object[] parameters )
		{
			return ( Iteration ) base.FindUnique( qualifierFormat, parameters );
		}
	}
}

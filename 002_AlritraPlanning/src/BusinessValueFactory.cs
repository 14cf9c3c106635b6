/*
 * Gives typed access to BusinessValue objects in one ObjectContext on top of the framework's
 * ObjectFactory. Each list finder runs the matching base query and copies the untyped results one
 * by one into a new BusinessValueList, so callers never cast. Template queries start from
 * GetQueryTemplate, and the filled-in template goes back into Find(BusinessValueTemplate).
 */
using Neo.Core;
using Neo.Framework;

namespace Alritra.Planning
{
	public class BusinessValueFactory : ObjectFactory
	{
		public BusinessValueFactory( ObjectContext context )
			: base( context, typeof( BusinessValue ) )
		{
		}

		// "casting wrappers"
		public BusinessValue CreateObject()
		{
			return (BusinessValue )this.CreateObject( null );
		}

		public BusinessValue FindObject( int pkvalue )
		{
			// The key goes in a one-element array because business_value_id is the map's only
			// primary key column.
			object[] pk = {pkvalue};
			return (BusinessValue )this.FindObject( pk );
		}

		public BusinessValueList FindAllObjects()
		{
			BusinessValueList results = new BusinessValueList();

			foreach( BusinessValue item in base.FindAllObjects() )
			{ 
				results.Add( item ); 
			}

			return results;
		}

		public BusinessValueTemplate GetQueryTemplate()
		{
			return new BusinessValueTemplate( this.EntityMap );
		}

		public BusinessValueList Find( BusinessValueTemplate template )
		{
			BusinessValueList results = new BusinessValueList();

			foreach( BusinessValue item in base.Find( template ) )
			{ 
				results.Add( item ); 
			}

			return results;
		}

		public BusinessValueList Find( FetchSpecification fetchSpecification )
		{
			BusinessValueList results = new BusinessValueList();

			foreach( BusinessValue item in base.Find( fetchSpecification ) )
			{ 
				results.Add( item ); 
			}

			return results;
		}

		public BusinessValueList Find( string qualifierFormat, params object[] parameters )
		{
			BusinessValueList results = new BusinessValueList();

			foreach( BusinessValue item in base.Find( qualifierFormat, parameters ) )
			{ 
				results.Add( item ); 
			}

			return results;
		}

		/// <summary>
		/// At most limit matches are returned.
		/// </summary>
		public BusinessValueList FindWithLimit( int limit, string qualifierFormat, params object[] parameters )
		{
			BusinessValueList results = new BusinessValueList();

			foreach( BusinessValue item in base.Find( qualifierFormat, parameters ) )
			{ 
				// Count is checked before each add, so a limit of 3 keeps the first three matches
				// and a limit of 0 returns an empty list. A negative limit never equals Count, so
				// every match is kept. The base query itself is not capped.
				if( results.Count == limit ) break;
				results.Add( item ); 
			}

			return results;
		}

		public BusinessValue FindFirst( string qualifierFormat, params object[] parameters )
		{
			return ( BusinessValue ) base.FindFirst( qualifierFormat, parameters );
		}

		public BusinessValue FindUnique( string qualifierFormat, params object[] parameters )
		{
			return ( BusinessValue ) base.FindUnique( qualifierFormat, parameters );
		}
	}
}

/*
 * Builds a query by example for BusinessValue: each property setter stores its value in a
 * dictionary under the property's name, and the Qualifier getter converts all stored pairs into a
 * Qualifier whenever the factory's Find reads it.
 */
using System.Collections.Specialized;

using Neo.Core;

namespace Alritra.Planning
{
	public class BusinessValueTemplate : IFetchSpecification
	{
		private IEntityMap entityMap;
		private ListDictionary queryValues;
		private int fetchLimit;

		private Neo.Core.PropertyComparer[] sortOrderings;

		public BusinessValueTemplate( IEntityMap anEntityMap )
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

		public string Value
		{
			get { return ( string ) this.queryValues[ "Value" ]; }
			set { this.queryValues[ "Value" ] = value; }
		}

		public int BusinessValueId
		{
			// Reading an int property that was never set unboxes null and throws
			// NullReferenceException, so read back only values that were assigned.
			get { return ( int ) this.queryValues[ "BusinessValueId" ]; }
			set { this.queryValues[ "BusinessValueId" ] = value; }
		}
	}
}

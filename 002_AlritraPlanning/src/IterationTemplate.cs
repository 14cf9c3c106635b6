/*
 * Collects query-by-example values for Iteration: every property setter stores its value in a
 * ListDictionary keyed by the property name, and Qualifier converts all stored pairs when the
 * factory's Find reads it. EntityMap, FetchLimit and SortOrderings complete IFetchSpecification,
 * with FetchLimit starting at -1 and SortOrderings at null.
 */
using System;
using System.Collections.Specialized;

using Neo.Core;

namespace Alritra.Planning
{
	public class IterationTemplate : IFetchSpecification
	{
		private IEntityMap entityMap;
		private ListDictionary queryValues;
		private int fetchLimit;

		private Neo.Core.PropertyComparer[] sortOrderings;

		public IterationTemplate( IEntityMap anEntityMap )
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

		public System.DateTime StartDate
		{
			get { return ( System.DateTime ) this.queryValues[ "StartDate" ]; }
			set { this.queryValues[ "StartDate" ] = value; }
		}

		public int IterationId
		{
			// Getters on value-type properties unbox the stored entry, so reading one that was
			// never set throws NullReferenceException; the string getters return null instead.
			get { return ( int ) this.queryValues[ "IterationId" ]; }
			set { this.queryValues[ "IterationId" ] = value; }
		}

		public string Description
		{
			get { return ( string ) this.queryValues[ "Description" ]; }
			set { this.queryValues[ "Description" ] = value; }
		}

		public int Duration
		{
			get { return ( int ) this.queryValues[ "Duration" ]; }
			set { this.queryValues[ "Duration" ] = value; }
		}

		public string Name
		{
			get { return ( string ) this.queryValues[ "Name" ]; }
			set { this.queryValues[ "Name" ] = value; }
		}

		public decimal Velocity
		{
			get { return ( decimal ) this.queryValues[ "Velocity" ]; }
			set { this.queryValues[ "Velocity" ] = value; }
		}

		public int ReleaseId
		{
			get { return ( int ) this.queryValues[ "ReleaseId" ]; }
			set { this.queryValues[ "ReleaseId" ] = value; }
		}

		public Release Release
		{
			// Release and ReleaseId use separate keys, so setting both leaves two entries in the
			// dictionary for the qualifier.
			get { return ( Release ) this.queryValues[ "Release" ]; }
			set { this.queryValues[ "Release" ] = value; }
		}
	}
}

/*
 * Query-by-example for risks: setters store values by property name in a ListDictionary, and
 * Qualifier builds a fresh qualifier from them on every read. FetchLimit starts at -1 and
 * SortOrderings at null.
 */
using System.Collections.Specialized;
using Neo.Core;
using Neo.Framework;
		  
namespace Alritra.Planning
{
	public class RiskTemplate : IFetchSpecification
	{
		#region RiskTemplate implementation
		private IEntityMap entityMap;
		private ListDictionary queryValues;
		private int fetchLimit;
		private PropertyComparer[] sortOrderings;

		public RiskTemplate(IEntityMap anEntityMap)
		{
			entityMap = anEntityMap;
			queryValues = new ListDictionary();
			fetchLimit = -1;
		}

		public IEntityMap EntityMap { get { return entityMap; } }

		public Qualifier Qualifier {
			get { return Qualifier.FromPropertyDictionary(queryValues); }
		}
		
		public int FetchLimit {
			get { return fetchLimit; }
			set { fetchLimit = value; }
		}

		public PropertyComparer[] SortOrderings {
			get { return sortOrderings; }
			set { sortOrderings = value; }
		}
		public int RiskId {
			// Reading RiskId before setting it unboxes a null entry and throws.
			get { return (int)queryValues["RiskId"]; }
			set { queryValues["RiskId"] = value; }
		}
		public string Value {
			// Value may be set to null, which stores null under its key rather than removing the
			// key.
			get { return (string)queryValues["Value"]; }
			set { queryValues["Value"] = value; }
		}
		#endregion
	}
}

/*
 * Query-by-example for releases: each property setter records a value under its property name in a
 * ListDictionary, and Qualifier builds a Neo qualifier from those entries each time it is read.
 * ReleaseFactory.Find hands the template to the base factory as an IFetchSpecification, whose
 * members also include EntityMap, FetchLimit and SortOrderings.
 */
using System;
using System.Collections.Specialized;
using Neo.Core;
using Neo.Framework;
		  
namespace Alritra.Planning
{
	public class ReleaseTemplate : IFetchSpecification
	{
		#region ReleaseTemplate implementation
		private IEntityMap entityMap;
		private ListDictionary queryValues;
		private int fetchLimit;
		private PropertyComparer[] sortOrderings;

		public ReleaseTemplate(IEntityMap anEntityMap)
		{
			entityMap = anEntityMap;
			queryValues = new ListDictionary();
			// FetchLimit starts at -1 and SortOrderings at null until set.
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
		public string Goal {
			get { return (string)queryValues["Goal"]; }
			set { queryValues["Goal"] = value; }
		}
		public DateTime FinishDate {
			// A value-type property read before it is set unboxes null from the dictionary and
			// throws.
			get { return (DateTime)queryValues["FinishDate"]; }
			set { queryValues["FinishDate"] = value; }
		}
		public DateTime StartDate {
			get { return (DateTime)queryValues["StartDate"]; }
			set { queryValues["StartDate"] = value; }
		}
		public string Name {
			get { return (string)queryValues["Name"]; }
			set { queryValues["Name"] = value; }
		}
		public int ProjectPlanId {
			get { return (int)queryValues["ProjectPlanId"]; }
			set { queryValues["ProjectPlanId"] = value; }
		}
		public int ReleaseId {
			get { return (int)queryValues["ReleaseId"]; }
			set { queryValues["ReleaseId"] = value; }
		}
		public ProjectPlan ProjectPlan {
			get { return (ProjectPlan)queryValues["ProjectPlan"]; }
			// Kept under its own key, separate from ProjectPlanId; setting both puts both into the
			// qualifier's dictionary.
			set { queryValues["ProjectPlan"] = value; }
		}
		#endregion
	}
}

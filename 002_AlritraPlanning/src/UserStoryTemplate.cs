/*
 * Query-by-example for user stories: each property setter stores its value under the property name
 * in a ListDictionary, and Qualifier builds a Neo qualifier from those entries. Only properties
 * that were set appear in the dictionary. FetchLimit starts at -1 and SortOrderings at null until
 * assigned.
 */
using System;
using System.Collections.Specialized;
using Neo.Core;
using Neo.Framework;
		  
namespace Alritra.Planning
{
	public class UserStoryTemplate : IFetchSpecification
	{
		#region UserStoryTemplate implementation
		private IEntityMap entityMap;
		private ListDictionary queryValues;
		private int fetchLimit;
		private PropertyComparer[] sortOrderings;

		public UserStoryTemplate(IEntityMap anEntityMap)
		{
			entityMap = anEntityMap;
			queryValues = new ListDictionary();
			fetchLimit = -1;
		}

		public IEntityMap EntityMap { get { return entityMap; } }

		public Qualifier Qualifier {
			// The qualifier is built anew on each read, so values set after one read show up in
			// the next.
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
		public int Status {
			// A property read before it is set finds no entry: value-type ones such as Status then
			// unbox null and throw, while string ones return null.
			get { return (int)queryValues["Status"]; }
			set { queryValues["Status"] = value; }
		}
		public string Description {
			get { return (string)queryValues["Description"]; }
			set { queryValues["Description"] = value; }
		}
		public int UserId {
			get { return (int)queryValues["UserId"]; }
			set { queryValues["UserId"] = value; }
		}
		public int RiskId {
			get { return (int)queryValues["RiskId"]; }
			set { queryValues["RiskId"] = value; }
		}
		public int IterationId {
			get { return (int)queryValues["IterationId"]; }
			set { queryValues["IterationId"] = value; }
		}
		public string Name {
			get { return (string)queryValues["Name"]; }
			set { queryValues["Name"] = value; }
		}
		public int BusinessValueId {
			get { return (int)queryValues["BusinessValueId"]; }
			set { queryValues["BusinessValueId"] = value; }
		}
		public DateTime CompletedDate {
			get { return (DateTime)queryValues["CompletedDate"]; }
			set { queryValues["CompletedDate"] = value; }
		}
		public decimal Effort {
			get { return (decimal)queryValues["Effort"]; }
			set { queryValues["Effort"] = value; }
		}
		public int UserStoryId {
			get { return (int)queryValues["UserStoryId"]; }
			set { queryValues["UserStoryId"] = value; }
		}
		public DateTime CreatedDate {
			get { return (DateTime)queryValues["CreatedDate"]; }
			set { queryValues["CreatedDate"] = value; }
		}
		public int ProjectPlanId {
			get { return (int)queryValues["ProjectPlanId"]; }
			set { queryValues["ProjectPlanId"] = value; }
		}
		public ProjectPlan ProjectPlan {
			// ProjectPlan and ProjectPlanId use separate keys, so each one that is set adds its
			// own entry to the qualifier's dictionary.
			get { return (ProjectPlan)queryValues["ProjectPlan"]; }
			set { queryValues["ProjectPlan"] = value; }
		}
		#endregion
	}
}

/*
 * Gathers criteria for querying Project. The setters store values in a ListDictionary keyed by
 * property name, and the IFetchSpecification members expose the qualifier, limit and sort
 * orderings for the fetch.
 */
using Neo.Core;
using System;
using System.Collections.Specialized;

namespace Alritra.Core {
	//
	// Used to query for objects of type Project.
	// Instantiate it, set the appropriate properties, 
	// then pass it to ProjectFactory.Find()
	//  
	public class ProjectTemplate : IFetchSpecification {
	  	  private IEntityMap		entityMap;
      private ListDictionary	queryValues;
      private int			fetchLimit;
	  private PropertyComparer[]	sortOrderings;

	  	public ProjectTemplate(IEntityMap anEntityMap) {
			entityMap = anEntityMap;
			queryValues = new ListDictionary();
			// No fetch limit is set until a caller assigns one; -1 is the starting value.
			fetchLimit = -1;
		}
		
		public IEntityMap EntityMap {
			get { return entityMap; }
		}
		
		public Qualifier Qualifier {
			// The qualifier is rebuilt from the dictionary on every read, so properties set later
			// are included.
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
		
		public DateTime StartDate {			
			set { queryValues["StartDate"] = value; }
			// Only read a value that was set. A missing key yields null, and casting null to
			// DateTime throws.
			get { return (DateTime) queryValues["StartDate"]; }
		}
		public DateTime EndDate {			
			set { queryValues["EndDate"] = value; }
			get { return (DateTime) queryValues["EndDate"]; }
		}
		public int ProjectId {			
			set { queryValues["ProjectId"] = value; }
			get { return (int) queryValues["ProjectId"]; }
		}
		public string Name {
			set { queryValues["Name"] = value; }
			// A name that was never set reads as null, because the string cast lets null through.
			get { return (string) queryValues["Name"]; }
		}
		public string Description {
			set { queryValues["Description"] = value; }
			get { return (string) queryValues["Description"]; }
		}
	}
}

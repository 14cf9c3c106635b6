/*
 * Holds Team query criteria. Setting Project or User stores the object under that property name,
 * and Qualifier builds the condition from whatever has been set.
 */
using Neo.Core;
using System.Collections.Specialized;

namespace Alritra.Core {
	//
	// Used to query for objects of type Team.
	// Instantiate it, set the appropriate properties, 
	// then pass it to TeamFactory.Find()
	//  
	public class TeamTemplate : IFetchSpecification {
	  	  private IEntityMap		entityMap;
      private ListDictionary	queryValues;
      private int			fetchLimit;
	  private PropertyComparer[]	sortOrderings;

	  	public TeamTemplate(IEntityMap anEntityMap) {
			entityMap = anEntityMap;
			queryValues = new ListDictionary();
			// The value is -1 until a caller assigns a fetch limit.
			fetchLimit = -1;
		}
		
		public IEntityMap EntityMap {
			get { return entityMap; }
		}
		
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
		
		public Project Project {
			set { queryValues["Project"] = value; }
			// An unset key reads as null, and the reference cast passes null through without
			// throwing.
			get { return (Project) queryValues["Project"]; }
		}
		public User User {
			set { queryValues["User"] = value; }
			get { return (User) queryValues["User"]; }
		}
	}
}

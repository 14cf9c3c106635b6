/*
 * Wraps one projects row as an entity, reading and writing its columns through typed properties.
 * It exposes the row's team entries through a TeamRelation built in the constructor.
 */
using System;
using System.Data;
using Neo.Core;
using Neo.Framework;
namespace Alritra.Core  {
	public class ProjectBase : EntityObject {
	   protected TeamRelation Team;
	
		protected ProjectBase(DataRow aRow, ObjectContext aContext) : 
				base(aRow, aContext) {	
			// The relation is looked up by name in the row's DataSet. ProjectMap.WriteRelations or
			// TeamMap.WriteRelations must have added projects.team before any project object is
			// built.
			Team = new TeamRelation(this, aRow.Table.DataSet.Relations[@"projects.team"]);
		}
		
		
		public virtual DateTime StartDate {
			get {
			  object val = Row["start_date"];			
			  // A DBNull date goes to HandleNullValueForProperty, and its result is cast to
			  // DateTime.
			  return (DateTime) (val != DBNull.Value ? val : HandleNullValueForProperty("StartDate"));			  
			}
			set { Row["start_date"] = value; }
			
		}

		public virtual DateTime EndDate {
			get {
			  object val = Row["end_date"];			
			  return (DateTime) (val != DBNull.Value ? val : HandleNullValueForProperty("EndDate"));			  
			}
			set { Row["end_date"] = value; }
			
		}

		public virtual int ProjectId {
			get {
			  object val = Row["project_id"];			
			  return (int) (val != DBNull.Value ? val : HandleNullValueForProperty("ProjectId"));			  
			}
			set { Row["project_id"] = value; }
			
		}

		public virtual string Name {
			set { Row["name"] = value == null ? DBNull.Value : (object) value; }
			get { return Row["name"] as string; }
		}
		public virtual string Description {
			get { return Row["description"] as string; }
			set {  Row["description"] = value == null ? DBNull.Value : (object) value; }
		}
	}
}

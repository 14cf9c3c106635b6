/*
 * Wraps one users row as an entity, with typed column properties and a TeamRelation listing the
 * user's team entries.
 */
using System;
using System.Data;
using Neo.Core;
using Neo.Framework;
namespace Alritra.Core  {
	public class UserBase : EntityObject {
	   protected TeamRelation Team;
	
		protected UserBase(DataRow aRow, ObjectContext aContext) : 
				base(aRow, aContext) {	
			// The row's DataSet must already hold users.team, which TeamMap.WriteRelations adds;
			// the relation is looked up by name.
			Team = new TeamRelation(this, aRow.Table.DataSet.Relations[@"users.team"]);
		}
		
		
		public virtual string Login {
			get { return Row["login"] as string; }
			// Null is written as DBNull, and the as-cast reads DBNull back as null.
			set { Row["login"] = value == null ? DBNull.Value : (object) value; }
		}
		public virtual string Email {
			get { return Row["email"] as string; }
			set { Row["email"] = value == null ? DBNull.Value : (object) value; }
		}
		public virtual int UserId {
			get {
			  object val = Row["user_id"];			
			  // A DBNull id goes to HandleNullValueForProperty, and the result is cast to int.
			  return (int) (val != DBNull.Value ? val : HandleNullValueForProperty("UserId"));			  
			}
			set { Row["user_id"] = value; }
			
		}

		public virtual string Surname {
			set { Row["surname"] = value == null ? DBNull.Value : (object) value; }
			get { return Row["surname"] as string; }
		}
		public virtual string Name {
			set { Row["name"] = value == null ? DBNull.Value : (object) value; }
			get { return Row["name"] as string; }
		}
		public virtual string Password {
			set { Row["password"] = value == null ? DBNull.Value : (object) value; }
			get { return Row["password"] as string; }
		}
	}
}

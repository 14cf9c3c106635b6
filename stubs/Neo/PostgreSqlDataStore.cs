// Part of the Neo stand-in: the data store named by the DatabaseServer setting. It reads whole
// tables and writes changed rows with parameterised SQL through Npgsql.
using System;
using System.Collections;
using System.Data;
using Npgsql;
using Neo.Core;

namespace Neo.PostgreSql
{
	public class PostgreSqlDataStore : IDataStore
	{
		private string connectionString;

		public PostgreSqlDataStore(string aConnectionString)
		{
			connectionString = aConnectionString;
		}

		/// <summary>
		/// Reads every row, in the order of the primary key.
		/// </summary>
		public void FillTable(DataTable table)
		{
			using (NpgsqlConnection connection = new NpgsqlConnection(connectionString))
			{
				connection.Open();
				ArrayList keys = new ArrayList();
				foreach (DataColumn key in table.PrimaryKey)
					keys.Add(key.ColumnName);
				NpgsqlCommand command = new NpgsqlCommand("SELECT * FROM " + table.TableName + " ORDER BY " + Join(keys), connection);
				using (NpgsqlDataReader reader = command.ExecuteReader())
					while (reader.Read())
					{
						DataRow row = table.NewRow();
						foreach (DataColumn column in table.Columns)
							row[column] = reader[column.ColumnName];
						table.Rows.Add(row);
					}
			}
		}

		/// <summary>
		/// Inserts added rows (taking keys the database makes back into the row), updates changed
		/// rows and deletes deleted rows, matched by their original key.
		/// </summary>
		public void SaveChanges(DataTable table, IEntityMap map)
		{
			bool nativeKey = map.GetPkInitializer() is NativePkInitializer;
			using (NpgsqlConnection connection = new NpgsqlConnection(connectionString))
			{
				connection.Open();
				foreach (DataRow row in table.Rows)
				{
					NpgsqlCommand command = new NpgsqlCommand("", connection);
					ArrayList names = new ArrayList();
					ArrayList values = new ArrayList();
					if (row.RowState == DataRowState.Added)
					{
						foreach (string column in map.Columns)
							if (!(nativeKey && Array.IndexOf(map.PrimaryKeyColumns, column) >= 0))
							{
								names.Add(column);
								values.Add(AddParameter(command, row[column]));
							}
						command.CommandText = "INSERT INTO " + map.TableName + " (" + Join(names) + ") VALUES (" + Join(values) + ")";
						if (nativeKey)
						{
							command.CommandText += " RETURNING " + map.PrimaryKeyColumns[0];
							row[map.PrimaryKeyColumns[0]] = command.ExecuteScalar();
						}
						else
							command.ExecuteNonQuery();
					}
					else if (row.RowState == DataRowState.Modified)
					{
						foreach (string column in map.Columns)
							if (Array.IndexOf(map.PrimaryKeyColumns, column) < 0)
								names.Add(column + " = " + AddParameter(command, row[column]));
						command.CommandText = "UPDATE " + map.TableName + " SET " + Join(names) + KeyCondition(command, row, map);
						command.ExecuteNonQuery();
					}
					else if (row.RowState == DataRowState.Deleted)
					{
						command.CommandText = "DELETE FROM " + map.TableName + KeyCondition(command, row, map);
						command.ExecuteNonQuery();
					}
				}
			}
		}

		private static string KeyCondition(NpgsqlCommand command, DataRow row, IEntityMap map)
		{
			ArrayList conditions = new ArrayList();
			foreach (string column in map.PrimaryKeyColumns)
				conditions.Add(column + " = " + AddParameter(command, row[column, DataRowVersion.Original]));
			return " WHERE " + string.Join(" AND ", (string[]) conditions.ToArray(typeof(string)));
		}

		private static string AddParameter(NpgsqlCommand command, object value)
		{
			string name = "@p" + command.Parameters.Count;
			command.Parameters.AddWithValue(name, value);
			return name;
		}

		private static string Join(ArrayList items)
		{
			return string.Join(", ", (string[]) items.ToArray(typeof(string)));
		}
	}
}

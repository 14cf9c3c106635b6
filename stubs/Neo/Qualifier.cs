// Part of the Neo stand-in: a qualifier is a list of "Property op value" conditions joined by
// "and", evaluated in memory against entity objects.
using System;
using System.Collections;
using System.Globalization;
using System.Text.RegularExpressions;

namespace Neo.Core
{
	public class Qualifier
	{
		private static readonly Regex condition = new Regex(@"^\s*(\w+)\s*(<=|>=|<>|!=|=|<|>)\s*(.*?)\s*$");
		private ArrayList properties = new ArrayList();
		private ArrayList operators = new ArrayList();
		private ArrayList values = new ArrayList();

		/// <summary>
		/// Parses a format such as "Login = {0} and Status = 1"; {n} stands for parameters[n].
		/// </summary>
		public static Qualifier Format(string qualifierFormat, params object[] parameters)
		{
			Qualifier qualifier = new Qualifier();
			// Only conditions joined by "and" are parsed here, so a format using "or" or "like"
			// throws ArgumentException, while Neo's qualifier parser accepts both.
			foreach (string part in Regex.Split(qualifierFormat, @"\s+and\s+", RegexOptions.IgnoreCase))
			{
				Match match = condition.Match(part);
				if (!match.Success)
					throw new ArgumentException("Cannot parse qualifier: " + part);
				qualifier.Add(match.Groups[1].Value, match.Groups[2].Value, ParseValue(match.Groups[3].Value, parameters));
			}
			return qualifier;
		}

		/// <summary>
		/// One equality condition for each property name in the dictionary.
		/// </summary>
		public static Qualifier FromPropertyDictionary(IDictionary queryValues)
		{
			Qualifier qualifier = new Qualifier();
			foreach (DictionaryEntry entry in queryValues)
				qualifier.Add((string) entry.Key, "=", entry.Value);
			return qualifier;
		}

		private void Add(string property, string op, object value)
		{
			properties.Add(property);
			operators.Add(op);
			values.Add(value);
		}

		private static object ParseValue(string text, object[] parameters)
		{
			if (text.StartsWith("{") && text.EndsWith("}"))
				return parameters[int.Parse(text.Substring(1, text.Length - 2))];
			if (text.StartsWith("'") && text.EndsWith("'") && text.Length > 1)
				return text.Substring(1, text.Length - 2);
			if (string.Compare(text, "null", true) == 0)
				return null;
			return decimal.Parse(text, CultureInfo.InvariantCulture);
		}

		public bool EvaluateWithObject(object anObject)
		{
			for (int i = 0; i < properties.Count; i++)
			{
				object left = GetValue(anObject, (string) properties[i]);
				object right = values[i];
				string op = (string) operators[i];
				bool result;
				if (op == "=" || op == "!=" || op == "<>")
					result = AreEqual(left, right) == (op == "=");
				else if (left == null || right == null)
					result = false;
				else
				{
					int comparison = CompareValues(left, right);
					result = (op == "<" && comparison < 0) || (op == ">" && comparison > 0)
						|| (op == "<=" && comparison <= 0) || (op == ">=" && comparison >= 0);
				}
				if (!result)
					return false;
			}
			return true;
		}

		internal static object GetValue(object anObject, string property)
		{
			return anObject.GetType().GetProperty(property).GetValue(anObject, null);
		}

		private static bool AreEqual(object left, object right)
		{
			if (left == null || right == null)
				return left == null && right == null;
			IEntityObject leftEntity = left as IEntityObject;
			IEntityObject rightEntity = right as IEntityObject;
			if (leftEntity != null || rightEntity != null)
			{
				if (leftEntity == null || rightEntity == null || leftEntity.Row.Table.TableName != rightEntity.Row.Table.TableName)
					return false;
				foreach (System.Data.DataColumn key in leftEntity.Row.Table.PrimaryKey)
					if (!leftEntity.Row[key.ColumnName].Equals(rightEntity.Row[key.ColumnName]))
						return false;
				return true;
			}
			return CompareValues(left, right) == 0;
		}

		internal static int CompareValues(object left, object right)
		{
			if (left == null || right == null)
				return (left == null ? 0 : 1) - (right == null ? 0 : 1);
			if (IsNumber(left) && IsNumber(right))
				return Convert.ToDecimal(left).CompareTo(Convert.ToDecimal(right));
			if (left is string || right is string)
				return string.CompareOrdinal(left.ToString(), right.ToString());
			return Comparer.Default.Compare(left, Convert.ChangeType(right, left.GetType()));
		}

		private static bool IsNumber(object value)
		{
			return value is int || value is long || value is short || value is decimal || value is double || value is float || value is byte;
		}
	}
}

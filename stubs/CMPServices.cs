// Stand-in for the GW framework's GW.CMPServices, which is not available: only the members TELMENIA calls,
// running each container mapping's SQL on MariaDB through MySqlConnector.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Xml;
using GW.ConfigurationServices;
using MySqlConnector;

namespace GW.CMPServices
{
	/// <summary>
	/// Handler of the GWConfig section: &lt;GWConfig mappingFile="Config/Customer.xml" /&gt;, relative to the web root.
	/// </summary>
	public class CMPConfigurationHandler : IConfigurationSectionHandler
	{
		public static Dictionary<string, XmlElement> ContainerMaps = new Dictionary<string, XmlElement>();

		public object Create(object parent, object configContext, XmlNode section)
		{
			initContainerMappingSet(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, section.Attributes["mappingFile"].Value));
			return ContainerMaps;
		}

		public static void initContainerMappingSet(string path)
		{
			XmlDocument doc = new XmlDocument();
			doc.Load(path);
			foreach (XmlElement map in doc.SelectNodes("//ContainerMapping"))
				ContainerMaps[map.GetAttribute("name")] = map;
		}
	}

	/// <summary>
	/// Runs a mapping's InsertCommand, SelectCommand, UpdateCommand or DeleteCommand; each @Name in the SQL takes
	/// the object's property Name, typed by the mapping's Field element through SiteProfile.DbTypeHints.
	/// </summary>
	public class SqlPersistenceContainer
	{
		private XmlElement mapping;

		public SqlPersistenceContainer(XmlElement mapping)
		{
			this.mapping = mapping;
		}

		public void Insert(PersistableObjectSet obj) { Run("InsertCommand", obj); }
		public void Update(PersistableObjectSet obj) { Run("UpdateCommand", obj); }
		public void Delete(PersistableObjectSet obj) { Run("DeleteCommand", obj); }

		/// <summary>
		/// Fills the object's data set, and its properties from the first row.
		/// </summary>
		public void Select(PersistableObjectSet obj)
		{
			DataTable table = Run("SelectCommand", obj);
			if (table.Rows.Count == 0)
				return;
			foreach (DataColumn col in table.Columns)
			{
				PropertyInfo prop = obj.GetType().GetProperty(col.ColumnName);
				if (prop != null && table.Rows[0][col] != DBNull.Value)
					prop.SetValue(obj, Convert.ChangeType(table.Rows[0][col], prop.PropertyType), null);
			}
		}

		private DataTable Run(string command, PersistableObjectSet obj)
		{
			using (MySqlConnection conn = new MySqlConnection(SiteProfile.DefaultDataSource))
			using (MySqlCommand cmd = new MySqlCommand(mapping[command].InnerText, conn))
			{
				foreach (Match m in Regex.Matches(cmd.CommandText, @"@(\w+)"))
				{
					string name = m.Groups[1].Value;
					if (cmd.Parameters.Contains("@" + name))
						continue;
					XmlElement field = (XmlElement)mapping.SelectSingleNode("Field[@name='" + name + "']");
					MySqlParameter param = cmd.Parameters.AddWithValue("@" + name, obj.GetType().GetProperty(name).GetValue(obj, null) ?? DBNull.Value);
					param.DbType = new SqlParameter(name, SiteProfile.DbTypeHints[field.GetAttribute("type")]).DbType;
				}
				if (command != "SelectCommand")
				{
					conn.Open();
					cmd.ExecuteNonQuery();
					return null;
				}
				new MySqlDataAdapter(cmd).Fill(obj.internalData);
				return obj.internalData.Tables[0];
			}
		}
	}

	public abstract class PersistableObjectSet
	{
		protected internal DataSet internalData = new DataSet();

		public DataSet ResultSet
		{
			get { return internalData; }
		}

		public virtual void FinalizeData()
		{
		}
	}
}

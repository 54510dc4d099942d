/*
 * Writes and reads rows of the ErrorLog table through MySqlConnector, opening a fresh connection
 * from SiteProfile.DefaultDataSource on each call, so that value must be set first. WriteEntry
 * inserts one row and returns its generated id, and GetErrDetail reads a row back by id into a
 * DbErrorEntry. Neither method catches database errors, and GWException turns a failed write into
 * id -1.
 */
using System;
using GW.ConfigurationServices;
using MySqlConnector;

namespace CYDAREL.MonitorServices.Logging {
	/// <summary>
	/// The error log: the ErrorLog table of the database in SiteProfile.DefaultDataSource.
	/// </summary>
	public class DbErrorLog {
		/// <summary>
		/// Writes an entry and returns its id
		/// </summary>
		public static long WriteEntry(string message, string serverName, DateTime errorTime, string extendedInfo) {
			using (MySqlConnection conn = new MySqlConnection(SiteProfile.DefaultDataSource))
			using (MySqlCommand cmd = new MySqlCommand("INSERT INTO ErrorLog (ErrorMessage, ServerName, ErrorTime, ExtendedInfo) VALUES (@ErrorMessage, @ServerName, @ErrorTime, @ExtendedInfo); SELECT LAST_INSERT_ID();", conn)) {
				cmd.Parameters.AddWithValue("@ErrorMessage", message);
				cmd.Parameters.AddWithValue("@ServerName", serverName);
				cmd.Parameters.AddWithValue("@ErrorTime", errorTime);
				cmd.Parameters.AddWithValue("@ExtendedInfo", extendedInfo);
				conn.Open();
				// The INSERT in this batch yields no rows, so ExecuteScalar returns the SELECT's
				// value. LAST_INSERT_ID is kept per connection, so it is this insert's id.
				return Convert.ToInt64(cmd.ExecuteScalar());
			}
		}

		public static DbErrorEntry GetErrDetail(long errorId) {
			using (MySqlConnection conn = new MySqlConnection(SiteProfile.DefaultDataSource))
			using (MySqlCommand cmd = new MySqlCommand("SELECT ErrorId, ErrorMessage, ServerName, ErrorTime, ExtendedInfo FROM ErrorLog WHERE ErrorId = @ErrorId", conn)) {
				cmd.Parameters.AddWithValue("@ErrorId", errorId);
				conn.Open();
				using (MySqlDataReader reader = cmd.ExecuteReader()) {
					// When no row has this id, Read returns false and the getters below throw.
					reader.Read();
					DbErrorEntry entry = new DbErrorEntry();
					entry.ErrorId = reader.GetInt64(0);
					entry.ErrorMessage = reader.GetString(1);
					entry.ServerName = reader.GetString(2);
					entry.ErrorTime = reader.GetDateTime(3);
					entry.ExtendedInfo = reader.GetString(4);
					return entry;
				}
			}
		}
	}

	/// <summary>
	/// One entry of the error log
	/// </summary>
	public class DbErrorEntry {
		public long ErrorId;
		public string ErrorMessage;
		public string ServerName;
		public DateTime ErrorTime;
		public string ExtendedInfo;
	}
}

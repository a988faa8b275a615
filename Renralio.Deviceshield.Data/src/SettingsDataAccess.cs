using System;
using System.Data;
using System.Data.SqlClient;

namespace Renralio.Deviceshield.Data
{
    /// <summary>
    /// Reads and writes the named settings of the SETTINGS table. An encrypted setting is stored
    /// as the AES text of its value.
    /// </summary>
    public class SettingsDataAccess
    {
        private DeviceshieldConnection dsConn;

        public SettingsDataAccess()
        {
            dsConn = DeviceshieldConnection.Instance;
        }

        /// <summary>
        /// Gets the value of a setting.
        /// </summary>
        /// <param name="settingName">The name of the setting.</param>
        /// <param name="encrypted">True when the value is stored encrypted.</param>
        /// <returns>The value, or null when the setting is not stored.</returns>
        public string GetSetting(string settingName, bool encrypted)
        {
            DataTable dtTable = new DataTable("SETTINGS");
            using (SqlConnection conn = dsConn.CreateOpenConnection())
            {
                SqlCommand comm = new SqlCommand("settings_GetSetting", conn);
                comm.CommandType = CommandType.StoredProcedure;
                comm.Parameters.Add(new SqlParameter("@setting_name", SqlDbType.VarChar));
                comm.Parameters["@setting_name"].Value = settingName;
                SqlDataAdapter adp = new SqlDataAdapter(comm);
                adp.Fill(dtTable);
                conn.Close();
            }

            if (dtTable.Rows.Count == 0 || dtTable.Rows[0][0] == DBNull.Value)
            {
                return null;
            }
            string value = Convert.ToString(dtTable.Rows[0][0]);
            return encrypted ? AES.Decrypt(value) : value;
        }

        /// <summary>
        /// Stores the value of a setting, replacing the one stored before.
        /// </summary>
        /// <param name="settingName">The name of the setting.</param>
        /// <param name="settingValue">The value to store.</param>
        /// <param name="encrypted">True to store the value encrypted.</param>
        public void SetSetting(string settingName, string settingValue, bool encrypted)
        {
            using (SqlConnection conn = dsConn.CreateOpenConnection())
            {
                SqlCommand comm = new SqlCommand("settings_SetSetting", conn);
                comm.CommandType = CommandType.StoredProcedure;
                comm.Parameters.Add(new SqlParameter("@setting_name", SqlDbType.VarChar));
                comm.Parameters["@setting_name"].Value = settingName;
                comm.Parameters.Add(new SqlParameter("@setting_value", SqlDbType.VarChar));
                comm.Parameters["@setting_value"].Value = encrypted ? AES.Encrypt(settingValue) : settingValue;
                comm.ExecuteScalar();
                conn.Close();
            }
        }
    }
}

using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;

namespace Renralio.Deviceshield.Data
{
    public class PoliciesDataAccess
    {
        private DeviceshieldConnection dsConn;

        public PoliciesDataAccess()
        {
            dsConn = DeviceshieldConnection.Instance;
        }

        /// <summary>
        /// Get a table containing all of the ports installed in Deviceshield.
        /// </summary>
        /// <returns>A DataTable containing the ports installed in Deviceshield.</returns>
        public DataTable GetPorts()
        {
            using (SqlConnection conn = dsConn.CreateOpenConnection())
            {
                SqlCommand comm = new SqlCommand("port_GetTable", conn);
                comm.CommandType = CommandType.StoredProcedure;
                SqlDataAdapter adp = new SqlDataAdapter(comm);
                DataTable dtTable = new DataTable(TableNames.PORT);
                adp.Fill(dtTable);
                conn.Close();
                return dtTable;
            }
        }

        /// <summary>
        /// Get a table containing all of the device types installed in Deviceshield.
        /// </summary>
        /// <returns>A DataTable containing the devices installed in Deviceshield.</returns>
        public DataTable GetDevices()
        {
            using (SqlConnection conn = dsConn.CreateOpenConnection())
            {
                SqlCommand comm = new SqlCommand("device_GetTable", conn);
                comm.CommandType = CommandType.StoredProcedure;
                SqlDataAdapter adp = new SqlDataAdapter(comm);
                DataTable dtTable = new DataTable(TableNames.DEVTYPE);
                adp.Fill(dtTable);
                conn.Close();
                return dtTable;
            }
        }

        /// <summary>
        /// Gets a list of all device models present in the alert history table.
        /// </summary>
        /// <returns>A List<string> containing the model names.</returns>
        public List<String> GetDeviceModels()
        {
            DataTable dtTable = new DataTable(TableNames.DEVTYPE);
            using (SqlConnection conn = dsConn.CreateOpenConnection())
            {
                SqlCommand comm = new SqlCommand("history_GetDeviceModels", conn);
                comm.CommandType = CommandType.StoredProcedure;
                SqlDataAdapter adp = new SqlDataAdapter(comm);
                adp.Fill(dtTable);
                conn.Close();
            }

            List<string> retList = new List<string>();
            string strModel;
            foreach (DataRow row in dtTable.Rows)
            {
                strModel = Convert.ToString(row["_DEVMODEL"]);
                if (strModel.Length > 0)
                    retList.Add(strModel);
            }
            return retList;
        }

        /// <summary>
        /// Gets a list of all device volume names present in the alert history table.
        /// </summary>
        /// <returns>A List<String> containing the volume names.</returns>
        public List<String> GetDeviceVolumes()
        {
            DataTable dtTable = new DataTable();
            using (SqlConnection conn = dsConn.CreateOpenConnection())
            {
                SqlCommand comm = new SqlCommand("history_GetDeviceVolumes", conn);
                comm.CommandType = CommandType.StoredProcedure;
                SqlDataAdapter adp = new SqlDataAdapter(comm);
                adp.Fill(dtTable);
                conn.Close();
            }

            List<string> retList = new List<string>();
            string strVolume;
            foreach (DataRow row in dtTable.Rows)
            {
                strVolume = Convert.ToString(row["_DEVVOLUME"]);
                if (strVolume.Length > 0)
                    retList.Add(strVolume);
            }
            return retList;
        }

        /// <summary>
        /// Gets a list of all device volume names associated with a specific device model present in the alert history table.
        /// </summary>
        /// <param name="deviceModelName">Identifies name of specific device model</param>
        /// <returns>A List<String> containing the volume names.</returns>
        public List<String> GetDeviceVolumes(string deviceModelName)
        {
            DataTable dtTable = new DataTable();
            using (SqlConnection conn = dsConn.CreateOpenConnection())
            {
                SqlCommand comm = new SqlCommand("history_GetDeviceModelVolumes", conn);
                comm.CommandType = CommandType.StoredProcedure;
                comm.Parameters.Add("@model_name", SqlDbType.VarChar);
                comm.Parameters["@model_name"].Value = deviceModelName;
                SqlDataAdapter adp = new SqlDataAdapter(comm);
                adp.Fill(dtTable);
                conn.Close();
            }

            List<string> retList = new List<string>();
            string strVolume;
            foreach (DataRow row in dtTable.Rows)
            {
                strVolume = Convert.ToString(row["_DEVVOLUME"]);
                if (strVolume.Length > 0)
                    retList.Add(strVolume);
            }
            return retList;
        }


        /// <summary>
        /// Get a table containing all of the policies installed on this Deviceshield system.
        /// </summary>
        /// <returns>A DataTable containing all of the policies installed on this Deviceshield system.</returns>
        public DataTable GetPolicies()
        {
            using (SqlConnection conn = dsConn.CreateOpenConnection())
            {
                SqlCommand comm = new SqlCommand("policy_GetTable", conn);
                comm.CommandType = CommandType.StoredProcedure;
                SqlDataAdapter adp = new SqlDataAdapter(comm);
                DataTable dtTable = new DataTable(TableNames.POLICY);
                adp.Fill(dtTable);
                conn.Close();
                return dtTable;
            }
        }

        /// <summary>
        /// Get the policy name given the policy_id
        /// </summary>
        /// <param name="policyID">The unique policy identifier</param>
        /// <returns>The policy name associated with the given id</returns>
        public string GetPolicyName(int policyID)
        {
            using (SqlConnection conn = dsConn.CreateOpenConnection())
            {
                SqlCommand comm = new SqlCommand("policy_GetPolicy", conn);
                comm.CommandType = CommandType.StoredProcedure;
                comm.Parameters.Add(new SqlParameter("@policy_id", SqlDbType.Int));
                comm.Parameters["@policy_id"].Value = policyID;
                SqlDataAdapter adp = new SqlDataAdapter(comm);
                DataTable dtTable = new DataTable(TableNames.POLICY);
                adp.Fill(dtTable);
                conn.Close();
                if (dtTable.Rows.Count > 0)
                {
                    return Convert.ToString(dtTable.Rows[0]["_NAME"]);
                }
            }
            return "Everyone";
        }

        /// <summary>
        /// Get a table contianing all of the rules installed on this Deviceshield system.
        /// </summary>
        /// <returns>A DataTable containing all of the rules installed on this Deviceshield system.</returns>
        public DataTable GetRules()
        {
            using (SqlConnection conn = dsConn.CreateOpenConnection())
            {
                SqlCommand comm = new SqlCommand("rule_GetTable", conn);
                comm.CommandType = CommandType.StoredProcedure;
                SqlDataAdapter adp = new SqlDataAdapter(comm);
                DataTable dtTable = new DataTable(TableNames.RULES);
                adp.Fill(dtTable);
                conn.Close();
                return dtTable;
            }
        }

        /// <summary>
        /// Get a table containing information about the rules for a specific policy.
        /// </summary>
        /// <param name="policyID">The specific policy that you want the rules table for.</param>
        /// <returns>A DataTable containing the rules for a the passed-in policy.</returns>
        public DataTable GetRules(int policyID)
        {
            using (SqlConnection conn = dsConn.CreateOpenConnection())
            {
                SqlCommand comm = new SqlCommand("rule_GetPolicyRules", conn);
                comm.CommandType = CommandType.StoredProcedure;
                comm.Parameters.Add(new SqlParameter("@policy_id", SqlDbType.Int));
                comm.Parameters["@policy_id"].Value = policyID;
                SqlDataAdapter adp = new SqlDataAdapter(comm);
                DataTable dtTable = new DataTable(TableNames.POLICY);
                adp.Fill(dtTable);
                conn.Close();
                return dtTable;
            }
        }

        /// <summary>
        /// Add a new policy to Deviceshield
        /// </summary>
        /// <param name="policyName">The name of the new policy.</param>
        /// <param name="parentID">The id of the parent of this policy.</param>
        /// <param name="isGroupPolicy">Is a group policy or a user policy.</param>
        public void AddNewPolicy(string policyName, int parentID, bool isGroupPolicy)
        {
            using (SqlConnection conn = dsConn.CreateOpenConnection())
            {
                int dFlag = 1;
                if (isGroupPolicy == true)
                    dFlag = 2;

                SqlCommand comm = new SqlCommand("policy_Add", conn);
                comm.CommandType = CommandType.StoredProcedure;
                comm.Parameters.Add(new SqlParameter("@policy_name", SqlDbType.VarChar));
                comm.Parameters["@policy_name"].Value = policyName;
                comm.Parameters.Add(new SqlParameter("@policy_parent", SqlDbType.Int));
                comm.Parameters["@policy_parent"].Value = parentID;
                comm.Parameters.Add(new SqlParameter("@policy_flag", SqlDbType.Int));
                comm.Parameters["@policy_flag"].Value = dFlag;
                comm.ExecuteScalar();
                conn.Close();
            }
        
            DataAccessEventBroker.Instance.FirePolicyAdded(policyName);
        }


        /// <summary>
        /// Delete the passed-in policy.
        /// </summary>
        /// <param name="policyID">The id of the policy to remove.</param>
        public void DeletePolicy(int policyID)
        {
            string policyName = GetPolicyName(policyID);
            using (SqlConnection conn = dsConn.CreateOpenConnection())
            {
                SqlCommand comm = new SqlCommand("policy_Delete", conn);
                comm.CommandType = CommandType.StoredProcedure;
                comm.Parameters.Add(new SqlParameter("@policy_id", SqlDbType.Int));
                comm.Parameters["@policy_id"].Value = policyID;
                comm.ExecuteScalar();
                conn.Close();
            }

            DataAccessEventBroker.Instance.FirePolicyDeleted(policyName);
        }

        /// <summary>
        /// Delete the passed-in rule name
        /// </summary>
        /// <param name="ruleName">The rule name to remove.</param>
        /// <param name="policyID">The policy id.</param>
        public void DeleteRule(string ruleName, int policyID)
        {
            using (SqlConnection conn = dsConn.CreateOpenConnection())
            {
                SqlCommand comm = new SqlCommand("rule_Delete", conn);
                comm.CommandType = CommandType.StoredProcedure;
                comm.Parameters.Add(new SqlParameter("@policy_id", SqlDbType.Int));
                comm.Parameters.Add(new SqlParameter("@rule_name", SqlDbType.VarChar));
                comm.Parameters["@policy_id"].Value = policyID;
                comm.Parameters["@rule_name"].Value = ruleName;
                comm.ExecuteScalar();
                conn.Close();
            }

            DataAccessEventBroker.Instance.FireRuleDeleted(GetPolicyName(policyID));
        }

        /// <summary>
        /// Add a new rule to Deviceshield.
        /// </summary>
        /// <param name="policyID">The id of the policy that this rule belongs to.</param>
        /// <param name="ruleType">Is a port rule or a device rule.</param>
        /// <param name="ruleName">The name of the port or the device to control.</param>
        /// <param name="ruleAlias">The alias of the rule.</param>
        /// <param name="accessValue">The access level of this rule.</param>
        /// <param name="encrypt">Is this rule encrypted?</param>
        public void AddRule(int policyID, int ruleType, string ruleName, string ruleAlias, int accessValue, int flagValue, bool encrypt)
        {
            DataTable rulesTable = GetRules(policyID);
            foreach (DataRow row in rulesTable.Rows)
            {
                string rowName = (string)row["_NAME"];
                if (ruleName == rowName)
                    return;
            }

            using (SqlConnection conn = dsConn.CreateOpenConnection())
            {
                SqlCommand comm = new SqlCommand("rule_Add", conn);
                comm.CommandType = CommandType.StoredProcedure;
                comm.Parameters.Add(new SqlParameter("@policy_id", SqlDbType.Int));
                comm.Parameters["@policy_id"].Value = policyID;
                comm.Parameters.Add(new SqlParameter("@rule_type", SqlDbType.Int));
                comm.Parameters["@rule_type"].Value = ruleType;
                comm.Parameters.Add(new SqlParameter("@rule_name", SqlDbType.VarChar));
                comm.Parameters["@rule_name"].Value = ruleName;
                comm.Parameters.Add(new SqlParameter("@rule_alias", SqlDbType.VarChar));
                comm.Parameters["@rule_alias"].Value = ruleAlias;
                comm.Parameters.Add(new SqlParameter("@rule_access", SqlDbType.Int));
                comm.Parameters["@rule_access"].Value = accessValue;
                comm.Parameters.Add(new SqlParameter("@rule_flag", SqlDbType.Int));
                comm.Parameters["@rule_flag"].Value = flagValue;
                comm.Parameters.Add(new SqlParameter("@rule_encrypt", SqlDbType.Int));
                comm.Parameters["@rule_encrypt"].Value = Convert.ToInt32(encrypt);
                comm.ExecuteScalar();
                conn.Close();
            }
        
            DataAccessEventBroker.Instance.FireRuleAdded(GetPolicyName(policyID));
        }

        /// <summary>
        /// Update a rule
        /// </summary>
        /// <param name="policyID">The id of the policy that this rule is applied to.</param>
        /// <param name="ruleName">The name of the rule to update.</param>
        /// <param name="accessValue">The access level of this rule.</param>
        /// <param name="encrypt">Is this rule encrypted?</param>
        public void UpdateRule(int policyID, string ruleName, int accessValue, bool encrypt)
        {
            using (SqlConnection conn = dsConn.CreateOpenConnection())
            {
                SqlCommand comm = new SqlCommand("rule_Update", conn);
                comm.CommandType = CommandType.StoredProcedure;
                comm.Parameters.Add(new SqlParameter("@policy_id", SqlDbType.Int));
                comm.Parameters["@policy_id"].Value = policyID;
                comm.Parameters.Add(new SqlParameter("@rule_name", SqlDbType.VarChar));
                comm.Parameters["@rule_name"].Value = ruleName;
                comm.Parameters.Add(new SqlParameter("@rule_access", SqlDbType.Int));
                comm.Parameters["@rule_access"].Value = accessValue;
                comm.Parameters.Add(new SqlParameter("@rule_encrypt", SqlDbType.Int));
                comm.Parameters["@rule_encrypt"].Value = Convert.ToInt32(encrypt);
                comm.ExecuteScalar();
                conn.Close();
            }

            DataAccessEventBroker.Instance.FireRuleChanged(GetPolicyName(policyID));
        }

    }
}

/*
 * Reads and changes computer, group and tamper protection records, with one stored procedure per
 * method. Every method gets a new open connection from the shared DeviceshieldConnection
 * singleton, runs one command, closes the connection and returns, so no connection or command is
 * kept between calls. The read methods fill a DataTable named TableNames.PC with whatever columns
 * the procedure returns. The delete method and both update methods then raise ComputerUpdated on
 * the DataAccessEventBroker singleton with the computer name, after the connection is closed. The
 * two tamper protection setters raise no event.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace Renralio.Deviceshield.Data {
    public class DeploymentDataAccess {

        /// <summary>
        /// Connection factory taken once in the constructor. Each method asks it for a new open
        /// connection instead of keeping one open on the instance.
        /// </summary>
        private DeviceshieldConnection dsConn;

        public DeploymentDataAccess() {
            dsConn = DeviceshieldConnection.Instance;
        }

        /// <summary>
        /// Gets all the computer groups
        /// </summary>
        /// <returns>A datatable with ID, name, parent_id, and Flags</returns>
        public DataTable GetGroups() {
            // The using block disposes the connection even when Fill throws. The explicit Close
            // before the return only releases the connection a little sooner.
            using (SqlConnection conn = dsConn.CreateOpenConnection()) {
                SqlCommand cmd = new SqlCommand("pc_GetGroups", conn);
                cmd.CommandType = CommandType.StoredProcedure;
                SqlDataAdapter adapter = new SqlDataAdapter(cmd);
                // The group list uses the same table name, TableNames.PC, as the computer lists
                // below.
                DataTable groupList = new DataTable(TableNames.PC);
                adapter.Fill(groupList);
                conn.Close();
                return groupList;
            }
        }
        /// <summary>
        /// Returns every computer with no filter. The overload below narrows the list to one group
        /// by the group's name.
        /// </summary>
        public DataTable GetComputers()
        {
            using (SqlConnection conn = dsConn.CreateOpenConnection())
            {
                SqlCommand cmd = new SqlCommand("pc_GetComputers", conn);
                cmd.CommandType = CommandType.StoredProcedure;
                SqlDataAdapter adapter = new SqlDataAdapter(cmd);
                DataTable compList = new DataTable(TableNames.PC);
                adapter.Fill(compList);
                conn.Close();
                return compList;
            }
        }

        /// <summary>
        /// Gets all the computers in a group
        /// </summary>
        /// <param name="groupName">Name of the group</param>
        /// <returns>A datatable with ID, name, flags, version, user, activity_date, and IP_address</returns>
        public DataTable GetComputers(String groupName) {
            using (SqlConnection conn = dsConn.CreateOpenConnection()) {
                SqlCommand cmd = new SqlCommand("pc_GetGroupComputers", conn);
                cmd.CommandType = CommandType.StoredProcedure;
                // The group is chosen by its name, not by an ID, unlike UpdateComputer, which
                // places a computer by the group's entry ID.
                cmd.Parameters.Add("@groupname", SqlDbType.VarChar);
                cmd.Parameters["@groupname"].Value = groupName;
                SqlDataAdapter adapter = new SqlDataAdapter(cmd);
                DataTable compList = new DataTable(TableNames.PC);
                adapter.Fill(compList);
                conn.Close();
                return compList;
            }
        }

        /// <summary>
        /// Gets the computer that has the given name
        /// </summary>
        /// <param name="name">name of the computer</param>
        /// <returns>A datatable with ID, name, flags, version, user, activity_date, and IP_address</returns>
        public DataTable GetComputer(String name) {
            // The result has no rows when no entry has this name. NetworkDiscoveryDataAccess calls
            // the same procedure to test whether a name exists and to read its _ID.
            using (SqlConnection conn = dsConn.CreateOpenConnection()) {
                SqlCommand cmd = new SqlCommand("pc_GetComputerDetails", conn);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add("@name", SqlDbType.VarChar);
                cmd.Parameters["@name"].Value = name;
                SqlDataAdapter adapter = new SqlDataAdapter(cmd);
                DataTable compList = new DataTable(TableNames.PC);
                adapter.Fill(compList);
                conn.Close();
                return compList;
            }
        }
         
        /// <summary>
        /// deletes a computer or domain and all its children
        /// </summary>
        /// <param name="computerName">name of a computer or domain</param>
        public void DeleteComputer(String computerName) {
            using (SqlConnection conn = dsConn.CreateOpenConnection()) {
                SqlCommand cmd = new SqlCommand("pc_DeleteComputer", conn);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add("@name", SqlDbType.VarChar);
                cmd.Parameters["@name"].Value = computerName;
                // ExecuteScalar's result is thrown away; the call only runs the procedure. If it
                // throws, the event below is not raised.
                cmd.ExecuteScalar();
                conn.Close();
                // Raised after Close, so a listener that reloads data opens its own connection. A
                // delete is reported through the same update event, with the deleted name.
                DataAccessEventBroker.Instance.FireComputerUpdated(computerName);
            }
        }

        /// <summary>
        /// updates the details for the given computer
        /// </summary>
        /// <param name="computerName">name of the computer</param>
        /// <param name="groupId">computer entry id of the new group</param>
        /// <param name="userName">set empty string to leave unchanged</param>
        /// <param name="policyName">set empty string to leave unchanged</param>
        /// <param name="flagsValue">new flags value</param>
        public void UpdateComputer(String computerName, int groupId, String userName, String policyName, int flagsValue) {
            using (SqlConnection conn = dsConn.CreateOpenConnection()) {
                SqlCommand cmd = new SqlCommand("pc_UpdateComputerDetails", conn);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add("@computer_name", SqlDbType.VarChar);
                cmd.Parameters["@computer_name"].Value = computerName;
                // groupId is sent as @parent_id, the same parameter that
                // NetworkDiscoveryDataAccess uses to place a computer under its domain.
                cmd.Parameters.Add("@parent_id", SqlDbType.Int);
                cmd.Parameters["@parent_id"].Value = groupId;
                cmd.Parameters.Add("@user_name", SqlDbType.VarChar);
                // Null and empty both become DBNull, so the procedure cannot tell them apart. Any
                // other text, including a single space, is sent unchanged.
                if (userName == null || userName == "") {
                    cmd.Parameters["@user_name"].Value = DBNull.Value;
                } else {
                    cmd.Parameters["@user_name"].Value = userName;
                }
                cmd.Parameters.Add("@policy_name", SqlDbType.VarChar);
                if (policyName == null || policyName == "") {
                    cmd.Parameters["@policy_name"].Value = DBNull.Value;
                } else {
                    cmd.Parameters["@policy_name"].Value = policyName;
                }
                cmd.Parameters.Add("@flags_value", SqlDbType.Int);
                cmd.Parameters["@flags_value"].Value = flagsValue;
                cmd.ExecuteScalar();
                conn.Close();
                DataAccessEventBroker.Instance.FireComputerUpdated(computerName);
            }
        }

        /// <summary>
        /// A second update path through pc_UpdateComputerActive. It takes a version string in place
        /// of group and flags, and uses the same null-or-empty to DBNull rule for user and policy.
        /// </summary>
        public void UpdateComputer(String computerName, String userName, String policyName, String version)
        {
            using (SqlConnection conn = dsConn.CreateOpenConnection())
            {
                SqlCommand cmd = new SqlCommand("pc_UpdateComputerActive", conn);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add("@computer_name", SqlDbType.VarChar);
                cmd.Parameters["@computer_name"].Value = computerName;
        
                cmd.Parameters.Add("@user_name", SqlDbType.VarChar);
                if (userName == null || userName == "") {
                    cmd.Parameters["@user_name"].Value = DBNull.Value;
                } else {
                    cmd.Parameters["@user_name"].Value = userName;
                }
                cmd.Parameters.Add("@policy_name", SqlDbType.VarChar);
                if (policyName == null || policyName == "") {
                    cmd.Parameters["@policy_name"].Value = DBNull.Value;
                } else {
                    cmd.Parameters["@policy_name"].Value = policyName;
                }
                // Unlike user and policy, version is sent exactly as given, with no DBNull
                // mapping.
                cmd.Parameters.Add("@version", SqlDbType.VarChar);
                cmd.Parameters["@version"].Value = version;
                cmd.ExecuteScalar();
                conn.Close();
                DataAccessEventBroker.Instance.FireComputerUpdated(computerName);
            }
        }
        /// <summary>
        /// Sets the protection level for all computers
        /// </summary>
        /// <param name="protectLevel">protection level</param>
        public void SetTamperProtection(int protectLevel) {
            using (SqlConnection conn = dsConn.CreateOpenConnection()) {
                SqlCommand cmd = new SqlCommand("pc_UpdateProtect", conn);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add("@protect_value", SqlDbType.Int);
                cmd.Parameters["@protect_value"].Value = protectLevel;
                // No ComputerUpdated event follows this call, unlike the update methods, so
                // listeners to the broker are not told about protection changes.
                cmd.ExecuteScalar();
                conn.Close();
            }
        }

        /// <summary>
        /// Sets the protection level for a given computer
        /// </summary>
        /// <param name="computerName">name of the computer</param>
        /// <param name="protectLevel">protection level</param>
        public void SetTamperProtection(string computerName, int protectLevel) {
            // Same as the overload above, but limited by @computer_name to one computer. It also
            // raises no event.
            using (SqlConnection conn = dsConn.CreateOpenConnection()) {
                SqlCommand cmd = new SqlCommand("pc_UpdateProtectComputer", conn);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add("@computer_name", SqlDbType.VarChar);
                cmd.Parameters["@computer_name"].Value = computerName;
                cmd.Parameters.Add("@protect_value", SqlDbType.Int);
                cmd.Parameters["@protect_value"].Value = protectLevel;
                cmd.ExecuteScalar();
                conn.Close();
            }
        }
    }
}

/*
 * Records computers found by network discovery, each under a domain entry, in the PC data that
 * DeploymentDataAccess also reads. AddComputers upper-cases each name pair and passes it to
 * AddComputer. AddComputer creates the domain the first time it is seen, reads back the domain's
 * _ID through GetID, and inserts the computer with that ID as its parent unless it already exists
 * there. Existence checks and ID lookups both go through pc_GetComputerDetails, which matches by
 * name. GetPCs returns the whole table together with its source schema.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace Renralio.Deviceshield.Data {
    public class NetworkDiscoveryDataAccess {
        
        private DeviceshieldConnection dsConn;
 
        public NetworkDiscoveryDataAccess() {
            dsConn = DeviceshieldConnection.Instance;
        }

        /// <summary>
        /// Gets the computers and domains for the database
        /// </summary>
        /// <returns>a dataset with the PC table</returns>
        public DataSet GetPCs() {

            using (SqlConnection conn = dsConn.CreateOpenConnection()) {
                SqlCommand cmd = new SqlCommand("pc_GetTable", conn);
                cmd.CommandType = CommandType.StoredProcedure;
                SqlDataAdapter adapter = new SqlDataAdapter(cmd);
                DataSet computerList = new DataSet(TableNames.PC);
                // FillSchema runs before Fill, so the table has the source's columns and primary
                // key before any rows arrive.
                adapter.FillSchema(computerList, SchemaType.Source, TableNames.PC);
                adapter.Fill(computerList, TableNames.PC);
                conn.Close();
                return computerList;
            }
        }

        /// <summary>
        /// adds the given computers to the database
        /// </summary>
        /// <param name="computers">list of [0]computer names and [1] domain names</param>
        public void AddComputers(List<string[]> computers) {
            try {
                foreach (string[] computer in computers) {
                    // Entries that are not exactly a name plus a domain are skipped without error.
                    // Both names are upper-cased, so {"pc01","corp"} is stored as PC01 under CORP,
                    // and later lookups use that one spelling.
                    if (computer.Length == 2) {
                        string name = computer[0].ToUpper();
                        string domainName = computer[1].ToUpper();
                        AddComputer(name, domainName);
                    }
                }
            } catch (Exception e) {
                // The first failing entry stops the loop, and computers added before it stay in
                // the database. Only the original exception's message is carried into the new one.
                throw new Exception("Error adding computers to the database: " + e.Message);
            }
        }

        /// <summary>
        /// Creates a top-level domain entry with parent 0 and the Domain flag, using the same
        /// pc_AddComputer procedure as computers.
        /// </summary>
        private void AddDomain(string domainName) {
            try {
                using (SqlConnection conn = dsConn.CreateOpenConnection()) {
                    SqlCommand cmd = new SqlCommand("pc_AddComputer", conn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@name", SqlDbType.VarChar);
                    cmd.Parameters["@name"].Value = domainName;
                    cmd.Parameters.Add("@parent_id", SqlDbType.Int);
                    cmd.Parameters["@parent_id"].Value = 0;
                    cmd.Parameters.Add("@flags", SqlDbType.Int);
                    cmd.Parameters["@flags"].Value = ((int)ComputerManager.ComputerFlags.Domain);
                    cmd.ExecuteNonQuery();
                    conn.Close();
                }
            } catch (Exception e) {
                throw new Exception("Error adding new domain, " + domainName + ":" + e.Message);
            }
        }

        /// <summary>
        /// Returns the _ID from the first row the procedure returns for this name, whether that row
        /// is a computer or a domain. Throws when no row matches.
        /// </summary>
        private int GetID(string name) {
            using (SqlConnection conn =
              dsConn.CreateOpenConnection()) {
                SqlCommand cmd = new SqlCommand("pc_GetComputerDetails", conn);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add("@name", SqlDbType.VarChar);
                cmd.Parameters["@name"].Value = name;

                SqlDataAdapter adap = new SqlDataAdapter(cmd);
                DataTable comps = new DataTable(TableNames.PC);
                adap.Fill(comps);
                conn.Close();
                if (comps.Rows.Count > 0) {
                    return Convert.ToInt32(comps.Rows[0]["_ID"]);
                }
            }
            throw new Exception("No computer or domain exists with the name, " + name);
        }

        /// <summary>
        /// The domain must exist before the computer, because the domain's _ID becomes the
        /// computer's parent_id. The domain's existence check matches by name across computers and
        /// domains alike; the computer's, by name under that domain. Any failure is replaced by a
        /// generic message naming domain\computer.
        /// </summary>
        public void AddComputer(string computerName, string domainName) {
            try {
                if (!DoesComputerExist(domainName) ) {
                    AddDomain(domainName);
                }
                // Runs after the possible AddDomain above, so the domain exists by the time it is
                // looked up.
                int domainId = GetID(domainName);
                // Checks only under this domain, so a computer with the same name under another
                // domain is still added.
                if (!DoesComputerExist(computerName, domainId) ) {
                    //add the computer
                    using (SqlConnection conn =
                        dsConn.CreateOpenConnection()) {
                        SqlCommand cmd = new SqlCommand("pc_AddComputer", conn);
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.Parameters.Add("@name", SqlDbType.VarChar);
                        cmd.Parameters["@name"].Value = computerName;
                        cmd.Parameters.Add("@parent_id", SqlDbType.Int);
                        cmd.Parameters["@parent_id"].Value = domainId;
                        cmd.Parameters.Add("@flags", SqlDbType.Int);
                        cmd.Parameters["@flags"].Value = ((int)ComputerManager.ComputerFlags.Computer);
                        cmd.ExecuteNonQuery();
                        
                        conn.Close();
                    }
                }
            } catch {
                throw new Exception("Error adding computer, " + domainName + "\\" + computerName);
            }
        }

        /// <summary>
        /// True when any entry, computer or domain, has exactly this name (and, when a parent is
        /// given, sits under it).
        /// </summary>
        public bool DoesComputerExist(string name, int parentId = -1) {
            using (SqlConnection conn =
              dsConn.CreateOpenConnection()) {
                SqlCommand cmd = new SqlCommand("pc_GetComputerDetails", conn);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add("@name", SqlDbType.VarChar);
                cmd.Parameters["@name"].Value = name;

                SqlDataAdapter adap = new SqlDataAdapter(cmd);
                DataTable comps = new DataTable(TableNames.PC);
                adap.Fill(comps);
                conn.Close();
                // An empty filter string selects every row. Otherwise the filter reads, for
                // example, "_PARENT = 12", so a name match counts only under entry 12. The default
                // -1, or any other negative value, turns the parent check off.
                if (comps.Select(parentId < 0 ? "" : "_PARENT = " + parentId).Length > 0) {
                    return true;
                }
            }
            return false;
        }
    }
}

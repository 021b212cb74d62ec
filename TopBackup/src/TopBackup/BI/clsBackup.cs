/*
 * Runs backup, restore and pre-checks for one SQL Server database through ADO.NET. It takes the
 * server and database name from rg (its Servidor and Banco), and the name used for restored files
 * and logins from the static Sistema. Most operations come in two overloads: one logs in with a
 * given SQL user and password, the other uses Windows integrated security. Each call opens its own
 * connection, so calls need no particular order, except that a restore puts the database in
 * single-user mode and then tries, in a finally block, to set it back to multi-user. Several
 * methods turn a SqlException into an Exception with message "Top" whose inner exception holds
 * translated text from Utils.traduzir.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using AlneRia.BI;
using System.Data.SqlClient;
using System.Net;

namespace TopBackup.BI
{
	public class clsBackup
	{
		/// <summary>
		/// Static, so every instance shares it. Each constructor call overwrites it, and the
		/// restore methods use the most recently set value, not necessarily the one given to this
		/// instance.
		/// </summary>
		private static string sistema;
		/// <summary>
		/// Source of the server name (Servidor) and database name (Banco) used in every connection
		/// string and in the backup, single-user and multi-user statements.
		/// </summary>
		private clsRegistroBI rg;

        public static string Sistema
        {
            get { return clsBackup.sistema; }
            set { clsBackup.sistema = value; }
        }



        /// <summary>
        /// Passes sist both to the settings object and to the static Sistema; constructing another
        /// instance later replaces Sistema for all instances.
        /// </summary>
        public clsBackup(string sist)
		{
			rg = new clsRegistroBI(sist);
			Sistema = sist;
		}

		/// <summary>
		/// Returns true when another session is using the database. AND binds tighter than OR, so
		/// the WHERE clause reads as (non-blank host other than this machine) OR (program other
		/// than the SqlClient default AND non-blank program name). This method's own connection
		/// runs from the local host as '.Net SqlClient Data Provider', so it matches neither
		/// branch, while a session from host PC2 does. Only the existence of a first row matters,
		/// and CommandTimeout 1000 is in seconds.
		/// </summary>
		public bool VerificaConectados()
		{
			try {
				using ( SqlConnection cn = new SqlConnection ( "Server=" + rg.Servidor + ";Integrated Security=true;database=" + rg.Banco ) ) {
				cn.Open();				
				string str = " SELECT    program_name, status, loginame, hostname,  db_name(dbid) Base  FROM master..sysprocesses  WHERE db_name(dbid) = @banco" 
					+ "  AND ((UPPER(hostname) <> @host" 
					+" and LTRIM(hostname) <> '' )  OR (program_name <> '.Net SqlClient Data Provider') and LTRIM(program_name) <> '') " ;
				SqlCommand cmd = new SqlCommand ( str, cn );
				cmd.Parameters.AddWithValue ( "@banco", rg.Banco );
				cmd.Parameters.AddWithValue ( "@host", Dns.GetHostName().ToUpper() );
				cmd.CommandTimeout = 1000;				
				SqlDataReader dr = cmd.ExecuteReader();			
				if (dr.Read())
				{
					dr.Close();
					return true;
				}
				else
				{
					dr.Close();
					return false;								
				}				
				}
			}
			catch ( Exception ex ) {
				throw ex;
			}
		}
	   
		/// <summary>
		/// Same check as the parameterless overload, but it logs in with the given SQL user and
		/// password and keeps the default command timeout. The selected columns differ, but only
		/// whether a row exists decides the result.
		/// </summary>
		public bool VerificaConectados ( string usuario, string senha )
		{
			try {
				using ( SqlConnection cn = new SqlConnection ( "Server=" + rg.Servidor + ";uid=" + usuario + ";pwd=" + senha + ";database ="  + rg.Banco ) ) {
				cn.Open();
								
				string str = " SELECT    spid, status, loginame, hostname,  db_name(dbid) Base  FROM master..sysprocesses  WHERE db_name(dbid) = @banco" 
					+ "  AND ((UPPER(hostname) <> @host" 
					+" and LTRIM(hostname) <> '' )  OR (program_name <> '.Net SqlClient Data Provider') and LTRIM(program_name) <> '') " ;
				SqlCommand cmd = new SqlCommand ( str, cn );
				cmd.Parameters.AddWithValue ( "@banco", rg.Banco );
				cmd.Parameters.AddWithValue ( "@host", Dns.GetHostName().ToUpper() );
				SqlDataReader dr = cmd.ExecuteReader();				
				if (dr.Read())
				{
					dr.Close();
					return true;
				}
				else
				{
					dr.Close();
					return false;								
				}				
				}
			}
			catch ( Exception ex ) {
				throw ex;
			}
		}

		/// <summary>
		/// RESTORE HEADERONLY returns one row per backup set in the file, and the loop keeps the
		/// Position of the last row, so a file with three appended sets yields "3". With no rows
		/// the result is the empty string. It runs on the caller's open connection and leaves it
		/// open.
		/// </summary>
		private string GetUltimoBackup ( string localDatabasePath, SqlConnection Conexao )
		{

			String sql = "RESTORE HEADERONLY FROM DISK = @localDatabasePath";
			using ( SqlCommand Cmd = new SqlCommand ( sql, Conexao ) )
			{
				Cmd.CommandType = System.Data.CommandType.Text;
				Cmd.Parameters.AddWithValue ( "@localDatabasePath", localDatabasePath );
				using ( SqlDataReader reader = Cmd.ExecuteReader() )
				{
					String value = "";
					while ( reader.Read() )
					{
						value = reader["Position"].ToString();				
					}
					return value;
				}
			}
		}
		   
		/// <summary>
		/// Writes a full backup of rg.Banco to caminho using the given SQL login. Because SQL
		/// Server itself writes the file, caminho is a path on the server machine. The method
		/// returns true or throws; it never returns false.
		/// </summary>
		public bool CriarBackup ( string usuario, string senha, string caminho )
		{
			SqlConnection cn = new SqlConnection ( "Server=" + rg.Servidor + ";uid=" + usuario + ";pwd=" + senha + ";database =master" );
			try {				
				cn.Open();
				string str = "BACKUP DATABASE " + rg.Banco + " TO DISK = @caminho";
				SqlCommand cmd = new SqlCommand ( str, cn );
				cmd.Parameters.AddWithValue ( "@caminho", caminho );
				// 5000 seconds, so a long backup is not cut off by the default 30-second command
				// timeout.
				cmd.CommandTimeout = 5000;
				cmd.ExecuteNonQuery();
				return true;
			}
			catch ( SqlException ex ) {

                // SQL error 3201 maps to message 55 and every other SQL error to message 28;
                // non-SQL exceptions pass through unchanged.
                if (ex.Number == 3201)
                {
                    throw new Exception ( "Top", new Exception ( Utils.traduzir.ResolveResString ( 55 ) ) );
                }
                throw new Exception("Top", new Exception(Utils.traduzir.ResolveResString(28)));
				
			}
			finally
			{
				// Runs after both the return and the throw, so the connection is closed in either
				// case.
				cn.Close();
			}
		}
		
		/// <summary>
		/// Opens a fresh connection to master with the given login and puts rg.Banco back into
		/// MULTI_USER. The first statement rolls back other sessions' open transactions; the second
		/// repeats the change WITH NO_WAIT.
		/// </summary>
		private void VoltarMultUser ( string loginSa, string senhaSa )
		{
			try {		
				string cmdMulti = "ALTER DATABASE [" + rg.Banco + "] SET MULTI_USER WITH ROLLBACK IMMEDIATE" ;
				string cmdMulti2 = "ALTER DATABASE [" + rg.Banco + "] SET MULTI_USER WITH NO_WAIT" ;
				using ( SqlConnection cn = new SqlConnection ( "Server=" + rg.Servidor +";uid=" + loginSa + ";pwd=" + senhaSa + ";database=master") ) {
				cn.Open();
				SqlCommand quando = new SqlCommand ( cmdMulti, cn );
				quando.ExecuteNonQuery();					
				quando = new SqlCommand ( cmdMulti2, cn );
				quando.ExecuteNonQuery();	
				}
			}
			catch ( Exception ex ) {
				throw ex;
			}
		}

		/// <summary>
		/// Restores the last backup set in file caminho over the database named by Sistema, using
		/// the given SQL login. The steps are: clear the pools, read the set position, switch the
		/// batch to master and put rg.Banco in single-user mode, run the restore, remap the login,
		/// and finally set multi-user again. It returns false only for an empty caminho. SQL
		/// failures become message 54 for error 3241 and message 2 for any other error.
		/// </summary>
		public bool Restaurar ( string loginSa, string senhaSa, string caminho )
		{
			SqlConnection dataConnection =null;
		

            string Pos;
			try {
				// Pooled connections from this process still hold sessions; clearing the pools
				// closes the idle ones before single-user mode is requested.
				SqlConnection.ClearAllPools();
				dataConnection = new SqlConnection ( "Server=" + rg.Servidor + ";uid=" + loginSa + ";pwd=" + senhaSa + ";database=" + rg.Banco );
				dataConnection.Open();

				// Pos is spliced into the restore text as FILE = Pos, so a Pos of "2" restores the
				// second backup set in the file.
				Pos = GetUltimoBackup ( caminho, dataConnection );
				StringBuilder cmdRestore = new StringBuilder();				
				SqlCommand SQLcmdResp = null;
				string arquivo = caminho;
			
				SqlConnection.ClearAllPools();
			
				// An empty path returns false, but the finally block still runs and calls
				// VoltarMultUser.
				if ( !arquivo.Equals ( "" ) ) {
					// USE MASTER moves this connection out of rg.Banco, so it is not one of the
					// sessions on that database when the single-user switch and the restore run;
					// the connection stays in master afterwards.
					cmdRestore.Append ( "USE MASTER" ); 
					// WITH ROLLBACK IMMEDIATE ends other sessions and rolls back their open work;
					// after that only one connection may enter the database.
					cmdRestore.Append ( " ALTER DATABASE " + rg.Banco + " SET SINGLE_USER WITH ROLLBACK IMMEDIATE" );
					cmdRestore.Append ( " ALTER DATABASE " + rg.Banco + " SET SINGLE_USER" );
					SQLcmdResp = new SqlCommand ( cmdRestore.ToString(), dataConnection );
					SQLcmdResp.CommandTimeout = 3000;
					SQLcmdResp.ExecuteNonQuery();
					cmdRestore = new StringBuilder();
					
					// Derives the server's data directory from the master database file path:
					// 'C:\SQL\DATA\Master.mdf' becomes 'C:\SQL\DATA\'. The MDF and LDF targets are
					// then Sistema.mdf and Sistema_log.LDF in that directory, and each path is
					// held in varchar(100).
					cmdRestore.Append("declare @caminho varchar(100)");
					cmdRestore.Append(" declare @caminhoMDF varchar(100)");
					cmdRestore.Append(" declare @caminhoLDF varchar(100)");
					cmdRestore.Append(" set @caminho = (SELECT Replace(physical_name, 'Master.mdf','')");
					cmdRestore.Append(" FROM sys.master_files AS mf where mf.name = 'Master')");
					cmdRestore.Append(" set @caminhoMDF =  @caminho + '" + Sistema + ".mdf'");
					cmdRestore.Append(" set @caminhoLDF = @caminho + '" + Sistema + "_log.LDF'");
					
						// The MOVE clauses expect the backup's logical file names to be Sistema
						// and Sistema_log; REPLACE lets the restore overwrite an existing database
						// with that name.
						cmdRestore.Append ( " RESTORE DATABASE " + Sistema + " FROM DISK = @arquivo " );
						cmdRestore.Append ( "WITH MOVE '"+ Sistema +"' TO @caminhoMDF , MOVE '"+ Sistema +"_log' TO @caminhoLDF ," );
						
						cmdRestore.Append ( " FILE = " + Pos + ", replace" );
				
						SQLcmdResp = new SqlCommand ( cmdRestore.ToString(), dataConnection );
						SQLcmdResp.Parameters.AddWithValue ( "@arquivo", arquivo );
						SQLcmdResp.CommandTimeout = 3000;
						SQLcmdResp.ExecuteNonQuery();
						// Relinks the database user USR_<Sistema> to the server login of the same
						// name. Failures there are only reported, so the method still returns
						// true.
						AtualizaLogin ( loginSa, senhaSa, Sistema );
						
						return true;
				}
				
				else {
					return false;
				}
            }
            
            catch ( SqlException ex )
            {
                if ( ex.Number == 3241 ) {
                    throw new Exception ( "Top", new Exception ( Utils.traduzir.ResolveResString ( 54 ) ) );
                }
                else {
                    throw new Exception ( "Top", new Exception ( Utils.traduzir.ResolveResString ( 2 ) ) );
                }
            }
            catch ( Exception ex )
            {
                // Non-SQL exceptions are rethrown as they are.
                throw ex;
            }
            finally
            {
            	if (dataConnection != null) {
            		dataConnection.Close();
            	}
				// Runs on every exit, including the empty-path return and failures. It opens its
				// own connection, so an exception thrown here replaces the one already in flight.
				VoltarMultUser ( loginSa, senhaSa );
			}
		}		
	
		/// <summary>
		/// Runs sp_change_users_login 'Update_One' to map the database user USR_&lt;sistema&gt; to
		/// the login USR_&lt;sistema&gt;, connecting to rg.Banco with the given SQL login. The list
		/// holds a single command, and errors go to Utils.Erro without being rethrown.
		/// </summary>
		private void AtualizaLogin ( string usuario, string senha, string sistema )
		{
			try {
				List<string> cmds = new List<string>();
				cmds.Add ( "exec sp_change_users_login  'Update_One', 'USR_" + sistema + "' , 'USR_" + sistema + "' " );
				using ( SqlConnection cone = new SqlConnection ( "Server="+ rg.Servidor + ";uid=" + usuario + ";pwd=" + senha + ";database=" + rg.Banco ) ) {
				cone.Open();
				SqlCommand cmd = null;
				foreach ( string item in cmds ) {
					cmd = new SqlCommand ( item, cone );
					cmd.ExecuteNonQuery();
				}
				}
			}
			catch ( Exception ex ) {
				Utils.Erro ( ex );
			}
		}
		
		/// <summary>
		/// Tests whether the given SQL login can open rg.Banco within 10 seconds, returning true
		/// when the connection opens. SQL error 2 maps to message 51; any other SQL error maps to
		/// message 3 with '|1' replaced by the user name, for example 'sa'.
		/// </summary>
		public bool VerificaConexao ( string usuario, string senha )
        {
            try 
            {
				SqlConnection cone = new SqlConnection ( "Server=" + rg.Servidor + "; uid=" + usuario + ";pwd=" + senha + ";database=" + rg.Banco + "; Connect Timeout = 10" );
                cone.Open();
                if ( cone.State == System.Data.ConnectionState.Open ) {
                    cone.Close();
                    return true;
                }
                else {
                    return false;
                }
            }
            catch ( SqlException ex ) {
                if ( ex.Number == 2 )
                {
                    throw new Exception ( "Top", new Exception ( Utils.traduzir.ResolveResString ( 51 ) ) );									                        
                }
                else 
                {
                    throw new Exception ( "Top", new Exception ( Utils.traduzir.ResolveResString ( 3 ).Replace ( "|1", usuario ) ) );
                }
            }
        }

        /// <summary>
        /// Lists one level of caminho on the server through xp_dirtree with depth 1 and the file
        /// flag set; its rows are (subdirectory, depth, file). Directories (file = 0) are kept, as
        /// are files whose lower-cased name contains .bkp or .bak, so 'Dados.BAK' and 'Arquivos'
        /// are kept and 'x.txt' is dropped. Only bare names are returned, not full paths.
        /// </summary>
        public List<string> Listar_SubDiretorios(string usuarioSa, string senhaSa, string caminho)
        {
        	string str;
        	try {
        		str = "EXEC master..xp_dirtree @caminho, 1, 1";
        		using ( SqlConnection cone = new SqlConnection ( "Server=" + rg.Servidor + ";uid=" + usuarioSa + ";pwd=" + senhaSa + ";database=master" ) ) {
				cone.Open();
				SqlCommand cmd = new SqlCommand ( str, cone );
				cmd.Parameters.AddWithValue ( "@caminho", caminho );
				SqlDataReader dr = cmd.ExecuteReader();
				List<string> arquivos = new List<string>();
		        while (dr.Read())
		        {
            		if (dr.GetInt32(2) == 0 || dr.GetString(0).ToLower().ToString().Contains(".bkp") || dr.GetString(0).ToLower().ToString().Contains(".bak"))
            		{
						arquivos.Add ( dr.GetString(0).ToString() );
            		}
            	}
				return arquivos;
        		}
        	}
        	catch (Exception ex) {
				throw ex;
        	}
        }


        /// <summary>
        /// Builds the default backup folder from the path of rg.Banco's data file, which must have
        /// a logical name equal to Banco. If no such row exists, the result is '' on servers whose
        /// version starts with '08.' and 'Backup\' on others.
        /// </summary>
        public string CaminhoBackup ( string usuario, string senha )
        {
			string sql;
			string caminho;
            	
				
        	try {
        		sql = "";
        		caminho = "";
				using ( SqlConnection cone = new SqlConnection ( "Server=" + rg.Servidor + ";uid=" + usuario + ";pwd=" + senha + ";database=" + rg.Banco ) ) {
				cone.Open();
				// A ServerVersion starting with '08.' selects the older sysfiles query, which
				// returns the folder without the 'Backup\' suffix; any other version uses
				// sys.database_files.
				if ( cone.ServerVersion.Substring ( 0,3).Equals ( "08." ) )
				{
					// Cuts 9 + Banco length characters from the end of the path. For Banco 'Loja'
					// on 'C:\MSSQL\DATA\Loja.mdf', the 13 characters 'DATA\Loja.mdf' are removed,
					// leaving 'C:\MSSQL\'.
					sql = "SELECT top 1 left(filename,len(filename)-" + (9 + rg.Banco.Length) + ") as Diretorio,filename "
					+ "FROM sysfiles where name = @banco" ;
				}
				else
				{
					sql = "SELECT top 1 left(physical_name,len(physical_name)-" + (9 + rg.Banco.Length) + ")  as Diretorio "
					+ "FROM sys.database_files where name = @banco" ;
					// Appended after the query result, so the example path becomes
					// 'C:\MSSQL\Backup\'.
					caminho = "Backup\\";	
				}
				SqlCommand cmd = new SqlCommand ( sql, cone );
				cmd.Parameters.AddWithValue ( "@banco", rg.Banco );
				SqlDataReader dr = cmd.ExecuteReader();				                
				if (dr.Read())
				{
					caminho = dr.GetString ( 0 )+ caminho;
				}            	
				return caminho;
				}
        	}
        	catch (Exception ex) {
        		throw ex;
        	}
        }

        /// <summary>
        /// Asks the server through xp_fileexist whether caminho exists. The first column of its row
        /// is 1 only for an existing file, and the check runs on the server machine, not the
        /// client.
        /// </summary>
        public bool ArquivoExiste(string usuarioSa, string senhaSa, string caminho)
        {
        	string str;
        	try {
        		str = "EXEC xp_fileexist @caminho";
        		using ( SqlConnection cone = new SqlConnection ( "Server=" + rg.Servidor + ";uid=" + usuarioSa +";pwd=" + senhaSa + ";database=master" ) ) {
				cone.Open();
				SqlCommand cmd = new SqlCommand ( str, cone );
				cmd.Parameters.AddWithValue ( "@caminho", caminho );
				SqlDataReader dr = cmd.ExecuteReader();
				
		        if (dr.Read() && dr.GetByte(0) == 1)
        		{
        			return true;
        		}
        		else {
        			return false;
        		}
        		}
				
        	}
        	catch (Exception ex) {
				throw ex;
        	}
        }
        
        /// <summary>
        /// Integrated-security form of the backup, with the same statement, 5000-second timeout and
        /// error mapping as the overload that takes a login and password.
        /// </summary>
        public bool CriarBackup(string caminho)
		{
			SqlConnection cn = new SqlConnection ( "Server=" + rg.Servidor + ";Integrated Security= true;" + "database = master" );

            try  {
				cn.Open();
				string str = "BACKUP DATABASE " + rg.Banco + " TO DISK = @caminho";
				SqlCommand cmd = new SqlCommand ( str, cn );
				cmd.Parameters.AddWithValue ( "@caminho", caminho );
				cmd.CommandTimeout = 5000;
				cmd.ExecuteNonQuery();
				return true;
			}
			catch ( SqlException ex ) {
                if (ex.Number == 3201) {
                    throw new Exception("Top", new Exception(Utils.traduzir.ResolveResString(55)));
                }
	            throw new Exception("Top", new Exception(Utils.traduzir.ResolveResString(28)));
			}
			finally
			{
				if (cn != null) {
					cn.Close();
				}
			}
		}
		
		/// <summary>
		/// Returns rg.Banco to MULTI_USER over the caller's connection, which must already be open.
		/// Only SqlException is caught and rethrown.
		/// </summary>
		public void VoltarMultUser( SqlConnection cn )
		{
			try {		
				string cmdMulti = "ALTER DATABASE [" + rg.Banco + "] SET MULTI_USER WITH ROLLBACK IMMEDIATE" ;
				string cmdMulti2 = "ALTER DATABASE [" + rg.Banco + "] SET MULTI_USER WITH NO_WAIT" ;
				SqlCommand quando = new SqlCommand ( cmdMulti, cn );
				quando.ExecuteNonQuery();					
				quando = new SqlCommand ( cmdMulti2, cn );
				quando.ExecuteNonQuery();	
			}
			catch ( SqlException ex ) {
				throw ex;
			}
		}

		/// <summary>
		/// Integrated-security restore with the same steps as the login overload, with two
		/// differences. The single-user switch may take at most 300 seconds, and the multi-user
		/// reset reuses this connection, which the USE MASTER batch left in master. Errors inside
		/// the restore cancel and dispose the command, then become message 54 for SQL error 3241 or
		/// message 2 otherwise. A SQL failure while opening the connection or reading the header
		/// becomes message 2.
		/// </summary>
		public bool Restaurar(string caminho)
		{
			SqlConnection dataConnection;
            string Pos;
			try {
				SqlConnection.ClearAllPools();
                dataConnection = new SqlConnection("Server=" + rg.Servidor + ";Integrated Security=true;database=" + rg.Banco + "; Connect Timeout=50");
                dataConnection.Open();
				Pos = GetUltimoBackup ( caminho, dataConnection );
				StringBuilder cmdRestore = new StringBuilder();				
				SqlCommand SQLcmdResp = null;
				string arquivo = caminho;
			
				SqlConnection.ClearAllPools();
			
				if ( !arquivo.Equals ( "" ) ) {
					try {
						cmdRestore.Append ( "USE MASTER" ); 
						cmdRestore.Append ( " ALTER DATABASE " + rg.Banco + " SET SINGLE_USER WITH ROLLBACK IMMEDIATE" );
						cmdRestore.Append ( " ALTER DATABASE " + rg.Banco + " SET SINGLE_USER" );
						SQLcmdResp = new SqlCommand ( cmdRestore.ToString(), dataConnection );
						SQLcmdResp.CommandTimeout = 300;
						SQLcmdResp.ExecuteNonQuery();
						cmdRestore = new StringBuilder();
						
						cmdRestore.Append("declare @caminho varchar(100)");
						cmdRestore.Append(" declare @caminhoMDF varchar(100)");
						cmdRestore.Append(" declare @caminhoLDF varchar(100)");
						cmdRestore.Append(" set @caminho = (SELECT Replace(physical_name, 'Master.mdf','')");
						cmdRestore.Append(" FROM sys.master_files AS mf where mf.name = 'Master')");
						cmdRestore.Append(" set @caminhoMDF =  @caminho + '" + Sistema + ".mdf'");
						cmdRestore.Append(" set @caminhoLDF = @caminho + '" + Sistema + "_log.LDF'");
						
						cmdRestore.Append ( " RESTORE DATABASE " + Sistema + " FROM DISK = @arquivo " );
						cmdRestore.Append ( " WITH MOVE '"+ Sistema +"' TO @caminhoMDF , MOVE '" + Sistema + "_log' TO @caminhoLDF , " );
				
						cmdRestore.Append ( " FILE = " + Pos + ", replace" );
						SQLcmdResp = new SqlCommand ( cmdRestore.ToString(), dataConnection );
						SQLcmdResp.Parameters.AddWithValue ( "@arquivo", arquivo );
						SQLcmdResp.CommandTimeout = 3000;
						SQLcmdResp.ExecuteNonQuery();
						AtualizaLogin ( Sistema );
						return true;
					}
					catch (SqlException ex)
                    {
						if ( ex.Number == 3241 ) {
							SQLcmdResp.Cancel();
							SQLcmdResp.Dispose();
                            throw new Exception("Top", new Exception(Utils.traduzir.ResolveResString(54)));
						}
						else {
							SQLcmdResp.Cancel();
							SQLcmdResp.Dispose();
                            throw new Exception("Top", new Exception(Utils.traduzir.ResolveResString(2)));
						}
					}

					catch ( Exception )
					{
						SQLcmdResp.Cancel();
						SQLcmdResp.Dispose();
                        throw new Exception("Top", new Exception(Utils.traduzir.ResolveResString(2)));
					}
					finally
					{
						// Runs before Close so the reset can use the still-open connection, on
						// success and on failure alike.
						VoltarMultUser(dataConnection);
						if (dataConnection != null) {
							dataConnection.Close();
						}	
					}
				}
				else {
					return false;
				}				
			}
			catch (SqlException) {
                throw new Exception("Top", new Exception(Utils.traduzir.ResolveResString(2)));
			}
		}
		
		/// <summary>
		/// Same login remap as the other AtualizaLogin, but connecting with Windows integrated
		/// security; errors are again only passed to Utils.Erro.
		/// </summary>
		private void AtualizaLogin ( string sistema )
		{
			try {
				List<string> cmds = new List<string>();
				
				cmds.Add ( "exec sp_change_users_login  'Update_One', 'USR_" + sistema + "' , 'USR_" + sistema + "' " );
				using ( SqlConnection cone = new SqlConnection ( "Server=" + rg.Servidor + ";Integrated Security=true;database=" + rg.Banco ) ) {
				cone.Open();
				SqlCommand cmd = null;
				foreach ( string item in cmds ) {
					cmd = new SqlCommand ( item, cone );
					cmd.ExecuteNonQuery();
				}
				}
			}
			catch ( Exception ex ) {
				Utils.Erro ( ex );
			}
		}	
		
		/// <summary>
		/// Integrated-security connection test with a 5-second timeout. SQL error 2 maps to message
		/// 51, and any other SQL error maps to message 8.
		/// </summary>
		public bool VerificaConexao (  )
        {
            try 
            {
				SqlConnection cone = new SqlConnection ( "Server=" + rg.Servidor + ";Integrated Security=true;database=" + rg.Banco + ";Connect Timeout=5" );
                cone.Open();
                if ( cone.State == System.Data.ConnectionState.Open ) {
                    cone.Close();
                    return true;
                }
                else {
                    return false;
                }
            }
            catch ( SqlException ex ) 
            {
                if ( ex.Number == 2 )
                {
                    throw new Exception ( "Top", new Exception ( Utils.traduzir.ResolveResString(51) ) );
                }
                else
                {
                    throw new Exception("Top", new Exception(Utils.traduzir.ResolveResString(8)));
                }
            }
        }
        
        /// <summary>
        /// Integrated-security form of the listing, with the same directory and .bkp/.bak filter;
        /// only SqlException is caught and rethrown.
        /// </summary>
        public List<string> Listar_SubDiretorios(string caminho)
        {
        	try {
        		string str = "EXEC master..xp_dirtree @caminho, 1, 1";
				using ( SqlConnection cone = new SqlConnection ( "Server=" + rg.Servidor + ";Integrated Security = true;database=master") ) {
                cone.Open();
				SqlCommand cmd = new SqlCommand ( str, cone );
				cmd.Parameters.AddWithValue ( "@caminho", caminho );
				SqlDataReader dr = cmd.ExecuteReader();
				List<string> arquivos = new List<string>();
		        while (dr.Read())
		        {
            		if (dr.GetInt32(2) == 0 || dr.GetString(0).ToLower().ToString().Contains(".bkp") || dr.GetString(0).ToLower().ToString().Contains(".bak"))
            		{
						arquivos.Add ( dr.GetString(0).ToString() );
            		}
            	}
				return arquivos;
				}
        	}
        	catch (SqlException ex) {
				throw ex;
        	}
        }

        /// <summary>
        /// Same folder derivation and 'Backup\' suffix rule as the overload that takes a login and
        /// password, over integrated security.
        /// </summary>
        public string CaminhoBackup()
        {
			string sql;
			string caminho;
            	
				
        	try {
        		sql = "";
        		caminho = "";
				using ( SqlConnection cone = new SqlConnection ( "Server=" + rg.Servidor + ";Integrated Security=True;database=" + rg.Banco ) ) {
                cone.Open();
				if ( cone.ServerVersion.Substring ( 0,3).Equals ( "08." ) )
				{
					sql = "SELECT top 1 left(filename,len(filename)- " + (9 + rg.Banco.Length) + ") as Diretorio,filename "
					+ "FROM sysfiles where name = @banco" ;
				}
				else
				{
					sql = "SELECT top 1 left(physical_name,len(physical_name) - " + (9 + rg.Banco.Length) + ")  as Diretorio "
					+ "FROM sys.database_files where name = @banco" ;
					caminho = "Backup\\";	
				}
				SqlCommand cmd = new SqlCommand ( sql, cone );
				cmd.Parameters.AddWithValue ( "@banco", rg.Banco );
				SqlDataReader dr = cmd.ExecuteReader();				                
				if (dr.Read())
				{
					caminho = dr.GetString ( 0 )+ caminho;
				}            	
				return caminho;
				}
        	}
        	catch (Exception ex) {
        		throw ex;
        	}
        }

        /// <summary>
        /// Integrated-security form of ArquivoExiste: true only when xp_fileexist reports caminho
        /// as an existing file.
        /// </summary>
        public bool ArquivoExiste(string caminho)
        {
        	try {
        		string str = "EXEC xp_fileexist @caminho";				
				using ( SqlConnection cone = new SqlConnection ( "Server=" + rg.Servidor + ";Integrated Security =true;database=master") ) {
				cone.Open();
				SqlCommand cmd = new SqlCommand ( str, cone );
				cmd.Parameters.AddWithValue ( "@caminho", caminho );
				SqlDataReader dr = cmd.ExecuteReader();				
				if (dr.Read() && dr.GetByte(0) == 1)
        		{
        			return true;
        		}
        		else {
        			return false;
        		}				
				}
        	}
        	catch (Exception ex) {
				throw ex;
        	}
        }
        
        /// <summary>
        /// Reads the second column of xp_fileexist, the directory flag, so it returns true only
        /// when caminho exists on the server as a directory.
        /// </summary>
        public bool DriverExiste(string caminho)
        {
        	try {
        		string str = "EXEC xp_fileexist @caminho";				
				using ( SqlConnection cone = new SqlConnection ( "Server=" + rg.Servidor + ";Integrated Security =true;database=master") ) {
				cone.Open();
				SqlCommand cmd = new SqlCommand ( str, cone );
				cmd.Parameters.AddWithValue ( "@caminho", caminho );
				SqlDataReader dr = cmd.ExecuteReader();				
				if (dr.Read() && dr.GetByte(1) == 1)
        		{
        			return true;
        		}
        		else {
        			return false;
        		}				
				}
        	}
        	catch (Exception ex) {
				throw ex;
        	}
        }
        
        /// <summary>
        /// Same directory-flag check as the other DriverExiste, but it logs in with the given SQL
        /// user and password.
        /// </summary>
        public bool DriverExiste(string caminho, string usuario, string senha)
        {
        	string str;
        	try {
        		str = "EXEC xp_fileexist @caminho";
        		SqlConnection cone = new SqlConnection ( "Server=" + rg.Servidor + ";uid=" + usuario + ";pwd=" + senha + ";database =master" );
				cone.Open();
				SqlCommand cmd = new SqlCommand ( str, cone );
				cmd.Parameters.AddWithValue ( "@caminho", caminho );
				SqlDataReader dr = cmd.ExecuteReader();				
				if (dr.Read() && dr.GetByte(1) == 1)
        		{
        			return true;
        		}
        		else {
        			return false;
        		}				
        	}
        	catch (Exception ex) {
				throw ex;
        	}
        }


    }
}

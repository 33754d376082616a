using System.Data.Common;
using System.Data.Odbc;
using System.Data.SqlClient;
using FirebirdSql.Data.FirebirdClient;

namespace bancodados
{
    /// <summary>
    /// Opens the database connections of the program and of the ERP plug-in. Each call opens a new
    /// connection and keeps it, with its provider factory, in Conexao and Fabrica, so the plug-in
    /// closing its own connection leaves the program's untouched. Tipo: F Firebird, I Informix
    /// (ODBC, the DSN is the host), O Oracle, S SQL Server.
    /// </summary>
    public static class BancoDados
    {
        public static DbConnection Conexao;
        public static DbProviderFactory Fabrica;

        /// <summary>
        /// Opens and returns a connection; exceptions go to the caller. Opcoes, when given, is
        /// appended to the connection string.
        /// </summary>
        public static DbConnection Conecta(string tipo, string host, string database, string usuario, string senha, string opcoes = null)
        {
            DbProviderFactory fabrica;
            string conexao;
            switch (tipo)
            {
                case "F":
                    fabrica = FirebirdClientFactory.Instance;
                    conexao = new FbConnectionStringBuilder { DataSource = host, Database = database, UserID = usuario, Password = senha, Dialect = 3, Charset = "UTF8" }.ConnectionString;
                    break;
                case "I":
                    fabrica = OdbcFactory.Instance;
                    conexao = "DSN=" + host + ";Database=" + database + ";UID=" + usuario + ";PWD=" + senha;
                    break;
                case "O":
#pragma warning disable 618
                    fabrica = System.Data.OracleClient.OracleClientFactory.Instance;
#pragma warning restore 618
                    conexao = "Data Source=" + host + ";User ID=" + usuario + ";Password=" + senha;
                    break;
                case "S":
                    fabrica = SqlClientFactory.Instance;
                    conexao = "Data Source=" + host + ";Initial Catalog=" + database + ";User ID=" + usuario + ";Password=" + senha;
                    break;
                default:
                    throw new System.ArgumentException("Tipo de banco de dados inválido: " + tipo);
            }
            if (!string.IsNullOrEmpty(opcoes))
                conexao += ";" + opcoes;

            DbConnection con = fabrica.CreateConnection();
            con.ConnectionString = conexao;
            con.Open();
            Fabrica = fabrica;
            Conexao = con;
            return con;
        }
    }
}

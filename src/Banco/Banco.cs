/*
 * Reads schema information from the configured SQLite database: the columns of the principal table
 * or of any named table, and the list of tables. Each method opens its own connection through
 * ConexaoBanco, fills a DataTable with one query and disposes the connection.
 */
using System;
using System.Data.SQLite;
using System.Data;
using WindowsFormsApp1.Model;

namespace WindowsFormsApp1.Banco
{
    class Banco
    {

        /// <summary>
        /// Copied once when the static fields initialize, so later changes in SessaoSistema are not
        /// seen here.
        /// </summary>
        static string endsqlite = SessaoSistema.EndbHost;
        static string tabprincipal = SessaoSistema.TabPrincipal;

        // Objeto de conexão com o banco
        private static SQLiteConnection conexao;

        /// Método para abertura de conexão com o banco
        private static SQLiteConnection ConexaoBanco()
        {
            // Para SQLITE
            conexao = new SQLiteConnection("Data Source=" + endsqlite + "; Version=3;;");
            conexao.Open();
            return conexao;
        }


        public static DataTable ObterTodosParticipantes()
        {
            DataTable dt = new DataTable();
            try
            {
                using (SQLiteConnection conexaoAberta = ConexaoBanco())
                using (SQLiteCommand comando = conexaoAberta.CreateCommand())
                {
                    comando.CommandText = "SELECT * FROM pragma_table_info(@tabela)";
                    comando.Parameters.AddWithValue("@tabela", tabprincipal);
                    SQLiteDataAdapter da = new SQLiteDataAdapter(comando);
                    da.Fill(dt);
                    return dt;
                }
            }
            catch (Exception e)
            {
                throw e;
            }

           
        }

        /// <summary>
        /// Returns one sqlite_master row per table, including its name and its CREATE statement in
        /// the sql column; the type filter leaves out indexes, views and triggers.
        /// </summary>
        public static DataTable ObterTodasTabelas()
        {
            DataTable dt = new DataTable();
            try
            {
                using (SQLiteConnection conexaoAberta = ConexaoBanco())
                using (SQLiteCommand comando = conexaoAberta.CreateCommand())
                {
                    comando.CommandText = "SELECT * FROM sqlite_master WHERE type='table'";
                    using (SQLiteDataAdapter da = new SQLiteDataAdapter(comando.CommandText, conexaoAberta))
                        da.Fill(dt);
                    return dt;
                }
            }
            catch (Exception e)
            {
                // Se der algum erro ele ira apresentar um erro.
                throw e;
            }

          
        }

        public static DataTable ObterCamposTabela(string tabela)
        {
            DataTable dt = new DataTable();
            try
            {
                using (SQLiteConnection conexaoAberta = ConexaoBanco())
                using (SQLiteCommand comando = conexaoAberta.CreateCommand())
                {
                    comando.CommandText = "SELECT * FROM pragma_table_info(@tabela)";
                    comando.Parameters.AddWithValue("@tabela", tabela);
                    SQLiteDataAdapter da = new SQLiteDataAdapter(comando);
                    da.Fill(dt);
                    return dt;
                }
            }
            catch (Exception e)
            {
                // Se der algum erro ele ira apresentar um erro.
                throw e;
            }


        }


    }
}

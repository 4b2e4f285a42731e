/*
 * Stores participant records in one SQLite database file. It creates the file and its tables,
 * reads rows into DataTable objects, and inserts, updates or deletes rows by Id. Each public
 * method opens a fresh connection through DbConnection, runs one command and disposes the
 * connection before it returns. The database path and table names come from SessaoSistema through
 * static fields that all methods share. Add and Update both bind their values through
 * AdicionarParametros, so their SQL must use the same parameter names. Errors reach the caller.
 */
using System;
using System.Data;
using System.Data.SQLite;
using WindowsFormsApp1.Model;

namespace WindowsFormsApp1.Aplicacao
{
    public class DalHelper
    {
        /// <summary>
        /// These values are copied from SessaoSistema once, when the class's static fields are
        /// initialized, which happens no later than their first use; later changes in SessaoSistema
        /// are not seen here.
        /// </summary>
        static string endsqlite = SessaoSistema.EndbHost;
        static string tabprincipal = SessaoSistema.TabPrincipal;
        static string tabespelho = SessaoSistema.TabEspelho;



        /// <summary>
        /// Holds the connection that DbConnection opened most recently; the create-table methods
        /// close it through this field, and their using block also disposes the same object.
        /// </summary>
        private static SQLiteConnection sqliteConnection;
        public DalHelper()
        {

        }
        /// <summary>
        /// Opens a new connection to the file in endsqlite using SQLite format version 3, keeps it
        /// in sqliteConnection and returns it already open; callers own it and dispose it with
        /// using. By default System.Data.SQLite creates the file on open if it does not exist.
        /// </summary>
        private static SQLiteConnection DbConnection()
        {
            sqliteConnection = new SQLiteConnection("Data Source=" + endsqlite + "; Version=3;");
            sqliteConnection.Open();
            return sqliteConnection;
        }

        /// <summary>
        /// Makes an empty database file at the given path without using endsqlite and without
        /// creating tables, so the CriarTabela methods must run afterwards, with EndbHost pointing
        /// at this file.
        /// </summary>
        public static void CriarBancoSQLite(string endereco)
        {
            try
            {
                SQLiteConnection.CreateFile(endereco);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Creates the participant table only if it is absent, so a repeated call keeps an existing
        /// table and its rows. The name is the literal participantes, while the read and write
        /// methods use TabPrincipal. Id is INTEGER PRIMARY KEY, which SQLite uses as the rowid, so
        /// Add can leave it out and still get a new value.
        /// </summary>
        public static void CriarTabelaSQlite()
        {
            try
            {
                using (SQLiteConnection conexao = DbConnection())
                using (SQLiteCommand comando = conexao.CreateCommand())

                {
                    // Column names must stay in step with Add, Update and AdicionarParametros.
                    // SQLite applies type affinity, so nvarchar(255) acts as TEXT with no length
                    // limit and float acts as REAL.
                    comando.CommandText = "" +
                   "CREATE TABLE IF NOT EXISTS participantes(" +
                   "Id INTEGER PRIMARY KEY," +
                   "DATAPAGAMENTO nvarchar(255)," +
                   "NOVOPEDIDOID  float," +
                   "NUMEROPARTICIPANTE int NOT NULL," +
                   "SEQ float," +
                   "PARTICIPANTE nvarchar(255)," +
                   "IDADE float," +
                   "DOCUMENTO nvarchar(255)," +
                   "SEXO nvarchar(255)," +
                   "NASCIMENTO nvarchar(255)," +
                   "APELIDO nvarchar(255)," +
                   "CIDADE nvarchar(255)," +
                   "UF nvarchar(255)," +
                   "CELULAR nvarchar(255)," +
                   "TELEMERGENCIA nvarchar(255)," +
                   "EQUIPE nvarchar(255)," +
                   "MODALIDADE nvarchar(255)," +
                   "CATEGORIAMODALIDADE nvarchar(255)," +
                   "VOLTA nvarchar(255)," +
                   "VOUCHER nvarchar(255)," +
                   "CATEGORIA nvarchar(255)," +
                   "KITRETIRADO nvarchar(255)," +
                   "DECLARACAOQUETOMEI nvarchar(255)," +
                   "DEVIDOALEIDOCOVIDE nvarchar(255)," +
                   "ESCOLHAITEMPEDIDO nvarchar(255)," +
                   "ESCOLHAHORARIO nvarchar(255)," +
                   "ESTOUCIENTEQUE nvarchar(255)," +
                   "RETIRADOPOR varchar(100)," +
                   "HORARETIRADA datetime," +
                   "FONEPESSOARETIROU varchar(50)," +
                   "RETIRADO int," +
                   "IMPRESSAO varchar(5)," +
                   "USUARIO varchar(50))";
                    comando.ExecuteNonQuery();
                    sqliteConnection.Close();
                }
            }
            catch (Exception e)
            {
                throw e;
            }

        }

        /// <summary>
        /// Creates the TabEspelho table with columns NOMECAMP, TAMCAMP and NOMETAB if it is absent;
        /// the table name is joined into the SQL because SQLite cannot bind identifiers as
        /// parameters.
        /// </summary>
        public static void CriarTabelaEspelho()
        {
            try
            {
                using (SQLiteConnection conexao = DbConnection())
                using (SQLiteCommand comando = conexao.CreateCommand())

                {
                    comando.CommandText = "" +
                    "CREATE TABLE IF NOT EXISTS " + tabespelho + "(" +
                    "NOMECAMP nvarchar(255)," +
                    "TAMCAMP INT," +
                    "NOMETAB nvarchar(255))";

                    comando.ExecuteNonQuery();
                    sqliteConnection.Close();
                }
            }
            catch (Exception e)
            {
                throw e;
            }

        }


        /// <summary>
        /// Creates a table named Selecione with a single column that is also named Selecione, if
        /// the table does not exist yet.
        /// </summary>
        public static void CriarTabelaSelecione() {

            try
            {
                using (SQLiteConnection conexao = DbConnection())
                using (SQLiteCommand comando = conexao.CreateCommand())

                {
                    comando.CommandText = "CREATE TABLE IF NOT EXISTS Selecione (Selecione nvarchar(255))";
                    comando.ExecuteNonQuery();
                    sqliteConnection.Close();
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Runs the caller's SQL text as one non-query command; any statement is executed as given,
        /// not only CREATE.
        /// </summary>
        public static void CriarTabelaDinamica(string str) {

            try
            {
                using (SQLiteConnection conexao = DbConnection())
                using (SQLiteCommand comando = conexao.CreateCommand())

                {
                    comando.CommandText = str;
                    comando.ExecuteNonQuery();
                    sqliteConnection.Close();
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Returns at most 100 rows, with every column, of the principal table. There is no ORDER
        /// BY, so SQLite decides which 100 rows come back. An empty table gives a DataTable with
        /// its columns and no rows.
        /// </summary>
        public static DataTable GetClientes()
        {
            DataTable dt = new DataTable();
            try
            {
                using (SQLiteConnection conexao = DbConnection())
                using (SQLiteCommand comando = conexao.CreateCommand())
                {
                    comando.CommandText = "SELECT * FROM " + tabprincipal + " LIMIT 100";
                    
                    using (SQLiteDataAdapter da = new SQLiteDataAdapter(comando.CommandText, conexao))
                        da.Fill(dt);
                    return dt;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public static DataTable ObterTabelas(string tab)
        {
            DataTable dt = new DataTable();
            try
            {
                using (SQLiteConnection conexao = DbConnection())
                using (SQLiteCommand comando = conexao.CreateCommand())
                {
                    comando.CommandText = "SELECT name FROM pragma_table_info(@tab)";
                    comando.Parameters.AddWithValue("@tab", tab);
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
        /// Returns the row whose primary key equals id, so the result has one row or none; for
        /// example, 42 produces "... Where Id=42".
        /// </summary>
        public static DataTable GetCliente(int id)
        {
            DataTable dt = new DataTable();
            try
            {
                using (SQLiteConnection conexao = DbConnection())
                using (SQLiteCommand comando = conexao.CreateCommand())
                {
                    comando.CommandText = "SELECT * FROM " + tabprincipal + " Where Id=" + id.ToString();
                    using (SQLiteDataAdapter da = new SQLiteDataAdapter(comando.CommandText, conexao))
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
        /// Runs the complete SQL text that the caller builds and loads its result set into a new
        /// DataTable.
        /// </summary>
        public static DataTable GetBusca(string query)
        {
            DataTable dt = new DataTable();
            try
            {
                using (SQLiteConnection conexao = DbConnection())
                using (SQLiteCommand comando = conexao.CreateCommand())
                {
                    comando.CommandText = query;
                    using (SQLiteDataAdapter da = new SQLiteDataAdapter(comando.CommandText, conexao))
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
        /// Inserts one participant into the principal table. Id is not in the column list, so
        /// SQLite assigns the next rowid, and cliente.Id is neither read nor set.
        /// </summary>
        public static void Add(Participantes cliente)
        {
            try
            {
                using (SQLiteConnection conexao = DbConnection())
                using (SQLiteCommand comando = conexao.CreateCommand())
                {
                    // The 32 columns and 32 placeholders are listed in the same order, and each
                    // placeholder must be supplied by AdicionarParametros.
                    comando.CommandText = "INSERT INTO " + tabprincipal + " (" +
                        "DATAPAGAMENTO, NOVOPEDIDOID, NUMEROPARTICIPANTE, SEQ, PARTICIPANTE, IDADE, DOCUMENTO, SEXO, " +
                        "NASCIMENTO, APELIDO, CIDADE, UF, CELULAR, TELEMERGENCIA, EQUIPE, MODALIDADE, " +
                        "CATEGORIAMODALIDADE, VOLTA, VOUCHER, CATEGORIA, KITRETIRADO, DECLARACAOQUETOMEI, DEVIDOALEIDOCOVIDE, ESCOLHAITEMPEDIDO, " +
                        "ESCOLHAHORARIO, ESTOUCIENTEQUE, RETIRADOPOR, HORARETIRADA, FONEPESSOARETIROU, RETIRADO, IMPRESSAO, USUARIO) VALUES (" +
                        "@DATAPAGAMENTO, @NOVOPEDIDOID, @NUMEROPARTICIPANTE, @SEQ, @PARTICIPANTE, @IDADE, @DOCUMENTO, @SEXO, " +
                        "@NASCIMENTO, @APELIDO, @CIDADE, @UF, @CELULAR, @TELEMERGENCIA, @EQUIPE, @MODALIDADE, " +
                        "@CATEGORIAMODALIDADE, @VOLTA, @VOUCHER, @CATEGORIA, @KITRETIRADO, @DECLARACAOQUETOMEI, @DEVIDOALEIDOCOVIDE, @ESCOLHAITEMPEDIDO, " +
                        "@ESCOLHAHORARIO, @ESTOUCIENTEQUE, @RETIRADOPOR, @HORARETIRADA, @FONEPESSOARETIROU, @RETIRADO, @IMPRESSAO, @USUARIO)";
                    AdicionarParametros(comando, cliente);
                    comando.ExecuteNonQuery();
                }

            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Overwrites all 32 data columns of the row whose Id equals cliente.Id, so a property left
        /// unset replaces the stored value with its default. If no row matches, nothing changes and
        /// no error is raised, because the count from ExecuteNonQuery is ignored.
        /// </summary>
        public static void Update(Participantes cliente)
        {
            try
            {
                using (SQLiteConnection conexao = DbConnection())
                using (SQLiteCommand comando = new SQLiteCommand(conexao))
                {
                    comando.CommandText = "UPDATE " + tabprincipal + " SET " +
                        "DATAPAGAMENTO=@DATAPAGAMENTO, NOVOPEDIDOID=@NOVOPEDIDOID, NUMEROPARTICIPANTE=@NUMEROPARTICIPANTE, SEQ=@SEQ, PARTICIPANTE=@PARTICIPANTE, IDADE=@IDADE, DOCUMENTO=@DOCUMENTO, SEXO=@SEXO, " +
                        "NASCIMENTO=@NASCIMENTO, APELIDO=@APELIDO, CIDADE=@CIDADE, UF=@UF, CELULAR=@CELULAR, TELEMERGENCIA=@TELEMERGENCIA, EQUIPE=@EQUIPE, MODALIDADE=@MODALIDADE, " +
                        "CATEGORIAMODALIDADE=@CATEGORIAMODALIDADE, VOLTA=@VOLTA, VOUCHER=@VOUCHER, CATEGORIA=@CATEGORIA, KITRETIRADO=@KITRETIRADO, DECLARACAOQUETOMEI=@DECLARACAOQUETOMEI, DEVIDOALEIDOCOVIDE=@DEVIDOALEIDOCOVIDE, ESCOLHAITEMPEDIDO=@ESCOLHAITEMPEDIDO, " +
                        "ESCOLHAHORARIO=@ESCOLHAHORARIO, ESTOUCIENTEQUE=@ESTOUCIENTEQUE, RETIRADOPOR=@RETIRADOPOR, HORARETIRADA=@HORARETIRADA, FONEPESSOARETIROU=@FONEPESSOARETIROU, RETIRADO=@RETIRADO, IMPRESSAO=@IMPRESSAO, USUARIO=@USUARIO Where Id=@Id";
                    AdicionarParametros(comando, cliente);
                    // Parameters are matched by name, so @Id can be added after the shared ones.
                    comando.Parameters.AddWithValue("@Id", cliente.Id);
                    comando.ExecuteNonQuery();
                }

            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Binds one named parameter for each of the 32 data columns and leaves Id to the caller.
        /// AddWithValue infers each type from the property, so the doubles, the ints and the
        /// DateTime HoraRetirada are bound as those types and not as text.
        /// </summary>
        private static void AdicionarParametros(SQLiteCommand comando, Participantes cliente)
        {
            comando.Parameters.AddWithValue("@DATAPAGAMENTO", cliente.DataPagamento);
            comando.Parameters.AddWithValue("@NOVOPEDIDOID", cliente.NovoPedidoId);
            comando.Parameters.AddWithValue("@NUMEROPARTICIPANTE", cliente.NumeroParticipante);
            comando.Parameters.AddWithValue("@SEQ", cliente.Seq);
            comando.Parameters.AddWithValue("@PARTICIPANTE", cliente.Participante);
            comando.Parameters.AddWithValue("@IDADE", cliente.Idade);
            comando.Parameters.AddWithValue("@DOCUMENTO", cliente.Documento);
            comando.Parameters.AddWithValue("@SEXO", cliente.Sexo);
            comando.Parameters.AddWithValue("@NASCIMENTO", cliente.Nascimento);
            comando.Parameters.AddWithValue("@APELIDO", cliente.Apelido);
            comando.Parameters.AddWithValue("@CIDADE", cliente.Cidade);
            comando.Parameters.AddWithValue("@UF", cliente.Uf);
            comando.Parameters.AddWithValue("@CELULAR", cliente.Celular);
            comando.Parameters.AddWithValue("@TELEMERGENCIA", cliente.TelEmergencia);
            comando.Parameters.AddWithValue("@EQUIPE", cliente.Equipe);
            comando.Parameters.AddWithValue("@MODALIDADE", cliente.Modalidade);
            comando.Parameters.AddWithValue("@CATEGORIAMODALIDADE", cliente.CategoriaModalidade);
            comando.Parameters.AddWithValue("@VOLTA", cliente.Volta);
            comando.Parameters.AddWithValue("@VOUCHER", cliente.Voucher);
            comando.Parameters.AddWithValue("@CATEGORIA", cliente.Categoria);
            comando.Parameters.AddWithValue("@KITRETIRADO", cliente.KitRetirado);
            comando.Parameters.AddWithValue("@DECLARACAOQUETOMEI", cliente.DeclaracaoQueTomei);
            comando.Parameters.AddWithValue("@DEVIDOALEIDOCOVIDE", cliente.DevidoALeiDoCovide);
            comando.Parameters.AddWithValue("@ESCOLHAITEMPEDIDO", cliente.EscolhaItemPedido);
            comando.Parameters.AddWithValue("@ESCOLHAHORARIO", cliente.EscolhaHorario);
            comando.Parameters.AddWithValue("@ESTOUCIENTEQUE", cliente.EstouCienteQue);
            comando.Parameters.AddWithValue("@RETIRADOPOR", cliente.RetiradoPor);
            comando.Parameters.AddWithValue("@HORARETIRADA", cliente.HoraRetirada);
            comando.Parameters.AddWithValue("@FONEPESSOARETIROU", cliente.FonePessoaRetirou);
            comando.Parameters.AddWithValue("@RETIRADO", cliente.Retirado);
            comando.Parameters.AddWithValue("@IMPRESSAO", cliente.Impressao);
            comando.Parameters.AddWithValue("@USUARIO", cliente.Usuario);
        }

        /// <summary>
        /// Deletes the row with the given Id; an Id that matches no row deletes nothing and raises
        /// no error.
        /// </summary>
        public static void Delete(int Id)
        {
            try
            {
                using (SQLiteConnection conexao = DbConnection())
                using (SQLiteCommand comando = new SQLiteCommand(conexao))
                {
                    comando.CommandText = "DELETE FROM "+tabprincipal+" Where Id=@Id";                    
                    comando.Parameters.AddWithValue("@Id", Id);
                    comando.ExecuteNonQuery();
                }

            }
            catch (Exception e)
            {
                throw e;
            }
        }
    }
}

/*
 * Covers database and table creation, free SQL and search, the round trip of
 * CryptographyRepository, and the bitmap format rule of PerPixelAlphaForm.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using WindowsFormsApp1.Aplicacao;
using WindowsFormsApp1.Classe;
using Xunit;

namespace WindowsFormsApp1.Tests
{
    public class ProgramaTests
    {
        /// <summary>
        /// Turns one column of a table into strings, so schema listings and query results can be
        /// compared as arrays.
        /// </summary>
        static string[] Coluna(DataTable dt, string nome)
        {
            return dt.Rows.Cast<DataRow>().Select(r => r[nome].ToString()).ToArray();
        }

        [Fact]
        public void BancoETabelasSaoCriados()
        {
            BancoDeTeste.Preparar();
            // Runs table creation again on the already built database; it must succeed and release
            // the file.
            DalHelper.CriarTabelaSQlite();
            Assert.Equal(0, BancoDeTeste.ArquivosAbertos());

            // A second file is created only to show CriarBancoSQLite makes it; the table checks
            // below still read the session's database.
            string novo = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");
            DalHelper.CriarBancoSQLite(novo);
            Assert.True(File.Exists(novo));

            string[] tabelas = Coluna(Banco.Banco.ObterTodasTabelas(), "name");
            Assert.Equal(0, BancoDeTeste.ArquivosAbertos());
            Assert.Contains("participantes", tabelas);
            Assert.Contains("espelho", tabelas);
            Assert.Contains("Selecione", tabelas);
            Assert.Contains("PARTICIPANTE", Coluna(Banco.Banco.ObterTodosParticipantes(), "name"));
            Assert.Contains("HORARETIRADA", Coluna(DalHelper.ObterTabelas("participantes"), "name"));
            Assert.Equal(0, BancoDeTeste.ArquivosAbertos());
        }

        [Fact]
        public void TabelaDinamicaEBusca()
        {
            BancoDeTeste.Preparar();

            DalHelper.CriarTabelaDinamica("CREATE TABLE planilha (NOME nvarchar(255), CIDADE nvarchar(255))");
            // Column names come back in declaration order, which this array comparison relies on.
            Assert.Equal(new[] { "NOME", "CIDADE" }, Coluna(Banco.Banco.ObterCamposTabela("planilha"), "name"));

            // The same call also runs an INSERT, and GetBusca runs the SELECT as given, so only
            // the row with Belém comes back.
            DalHelper.CriarTabelaDinamica("INSERT INTO planilha VALUES ('João', 'São Paulo'), ('Maria', 'Belém')");
            DataTable dt = DalHelper.GetBusca("SELECT * FROM planilha WHERE CIDADE = 'Belém'");
            Assert.Equal(new[] { "Maria" }, Coluna(dt, "NOME"));
        }

        [Fact]
        public void CriptografiaVaiEVolta()
        {
            string texto = "Inscrição nº 42 – João";
            string cifrado = CryptographyRepository.Criptografar(texto);

            Assert.NotEqual(texto, cifrado);
            Assert.Equal(texto, CryptographyRepository.Descriptografar(cifrado));
            // Input that is not valid Base64 fails with FormatException.
            Assert.Throws<FormatException>(() => CryptographyRepository.Descriptografar("não é base64!"));
        }

        [Fact]
        public void JanelaAlfaPedeBitmapDe32Bits()
        {
            using (PerPixelAlphaForm form = new PerPixelAlphaForm())
            {
                // A 24-bit bitmap is refused with ApplicationException, while a 32-bit ARGB one is
                // accepted.
                Assert.Throws<ApplicationException>(() => form.SetBitmap(new Bitmap(8, 8, PixelFormat.Format24bppRgb)));
                form.SetBitmap(new Bitmap(8, 8, PixelFormat.Format32bppArgb));
            }
        }
    }
}

/*
 * Checks the participant add, read, update and delete calls in DalHelper against the shared test
 * database, each test starting from an emptied participantes table holding two known rows.
 */
using System;
using System.Data;
using WindowsFormsApp1.Aplicacao;
using WindowsFormsApp1.Model;
using Xunit;

namespace WindowsFormsApp1.Tests
{
    public class ParticipantesTests
    {
        /// <summary>
        /// Fixed time so a stored HoraRetirada can be compared for exact equality after the round
        /// trip.
        /// </summary>
        static readonly DateTime Retirada = new DateTime(2026, 12, 13, 9, 30, 0);

        // Empties participantes and adds two, giving back their Ids.
        static int[] AdicionarDois()
        {
            BancoDeTeste.Preparar();
            // CriarTabelaDinamica runs any SQL it is given, here a DELETE, so rows left by earlier
            // tests don't change the counts below.
            DalHelper.CriarTabelaDinamica("DELETE FROM participantes");
            DalHelper.Add(new Participantes { NumeroParticipante = 7, Participante = "José Araújo", Cidade = "São Luís", NovoPedidoId = 1501, HoraRetirada = Retirada });
            DalHelper.Add(new Participantes { NumeroParticipante = 8, Participante = "Conceição Brandão", Cidade = "Goiânia", NovoPedidoId = 1502, HoraRetirada = Retirada });
            DataTable todos = DalHelper.GetClientes();
            Assert.Equal(2, todos.Rows.Count);
            // The Ids are read back rather than assumed, so the tests don't depend on which values
            // the database assigns.
            return new[] { Convert.ToInt32(todos.Rows[0]["Id"]), Convert.ToInt32(todos.Rows[1]["Id"]) };
        }

        [Fact]
        public void AdicionaEObtem()
        {
            int[] ids = AdicionarDois();

            DataRow linha = DalHelper.GetCliente(ids[1]).Rows[0];
            Assert.Equal("Conceição Brandão", linha["PARTICIPANTE"]);
            Assert.Equal("Goiânia", linha["CIDADE"]);
            Assert.Equal(8, Convert.ToInt32(linha["NUMEROPARTICIPANTE"]));
            // Converted to double so the check holds whatever numeric type the column comes back
            // as.
            Assert.Equal(1502.0, Convert.ToDouble(linha["NOVOPEDIDOID"]));
            Assert.Equal(Retirada, Convert.ToDateTime(linha["HORARETIRADA"]));
        }

        [Fact]
        public void AlteraSoOParticipanteDoId()
        {
            int[] ids = AdicionarDois();
            DateTime hora = new DateTime(2026, 12, 14, 16, 45, 0);

            // Only the first row is updated; the checks on the second row show the change stays in
            // the row whose Id matches.
            DalHelper.Update(new Participantes { Id = ids[0], NumeroParticipante = 7, Participante = "José Araújo", RetiradoPor = "Ângela Araújo", HoraRetirada = hora, Retirado = 1 });

            DataRow alterado = DalHelper.GetCliente(ids[0]).Rows[0];
            Assert.Equal("Ângela Araújo", alterado["RETIRADOPOR"]);
            Assert.Equal(hora, Convert.ToDateTime(alterado["HORARETIRADA"]));
            Assert.Equal(1, Convert.ToInt32(alterado["RETIRADO"]));
            DataRow outro = DalHelper.GetCliente(ids[1]).Rows[0];
            // Add never set RetiradoPor, so the untouched row still holds NULL.
            Assert.Equal(DBNull.Value, outro["RETIRADOPOR"]);
            Assert.Equal(Retirada, Convert.ToDateTime(outro["HORARETIRADA"]));
            Assert.Equal("Goiânia", outro["CIDADE"]);
        }

        [Fact]
        public void RemovePeloId()
        {
            int[] ids = AdicionarDois();

            DalHelper.Delete(ids[0]);
            // Delete must leave no handle open on the database file.
            Assert.Equal(0, BancoDeTeste.ArquivosAbertos());

            DataTable todos = DalHelper.GetClientes();
            Assert.Single(todos.Rows);
            Assert.Equal(ids[1], Convert.ToInt32(todos.Rows[0]["Id"]));
            Assert.Equal(0, DalHelper.GetCliente(ids[0]).Rows.Count);
        }
    }
}

/*
 * Holds one participant record as plain settable properties, one for each column of the
 * participant table. DalHelper.AdicionarParametros binds every property except Id for an insert or
 * update, and Update uses Id to choose the row. NovoPedidoId, Seq and Idade are doubles to match
 * the float columns.
 */
using System;

namespace WindowsFormsApp1.Model
{
    public class Participantes
    {
        public Participantes()
        {


        }

        public int Id { get; set; }
        public string DataPagamento { get; set; }
        public double NovoPedidoId { get; set; }
        public int NumeroParticipante { get; set; }
        public double Seq { get; set; }
        public string Participante { get; set; }
        public double Idade { get; set; }
        public string Documento { get; set; }
        public string Sexo { get; set; }
        public string Nascimento { get; set; }
        public string Apelido { get; set; }
        public string Cidade { get; set; }
        public string Uf { get; set; }
        public string Celular { get; set; }
        public string TelEmergencia { get; set; }
        public string Equipe { get; set; }
        public string Modalidade { get; set; }
        public string CategoriaModalidade { get; set; }
        public string Volta { get; set; }
        public string Voucher { get; set; }
        public string Categoria { get; set; }
        public string KitRetirado { get; set; }
        public string DeclaracaoQueTomei { get; set; }
        public string DevidoALeiDoCovide { get; set; }
        public string EscolhaItemPedido { get; set; }
        public string EscolhaHorario { get; set; }
        public string EstouCienteQue { get; set; }
        public string RetiradoPor { get; set; }
        /// <summary>
        /// A non-nullable DateTime, so an object that never sets this property holds
        /// DateTime.MinValue, and Add or Update writes that value.
        /// </summary>
        public DateTime HoraRetirada { get; set; }
        public string FonePessoaRetirou { get; set; }
        public int Retirado { get; set; }
        public string Impressao { get; set; }
        public string Usuario { get; set; }
    }
}

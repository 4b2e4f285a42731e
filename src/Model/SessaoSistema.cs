/*
 * Keeps process-wide settings and data about the current user in static properties, each of which
 * reads or writes a private field without checks. DalHelper and Banco copy EndbHost, TabPrincipal
 * and TabEspelho when their static fields initialize, so these must be set before either class is
 * first used; later changes do not reach them.
 */
namespace WindowsFormsApp1.Model
{
    public static class SessaoSistema
    {
        private static int _usuarioId;
        public static string TestaKitretirada { get => _testakitretirada; set => _testakitretirada = value; }

        public static string TestaParticipante { get => _testaparticipante; set => _testaparticipante = value; }

        public static string SobHost { get => _sobhost; set => _sobhost = value; }
        public static string ImgEvento { get => _imgevento; set => _imgevento = value; }
        public static string TabPrincipal { get => _tabprincipal; set => _tabprincipal = value; }

        public static string TabEspelho { get => _tabespelho; set => _tabespelho = value; }
        public static int UsuarioId { get => _usuarioId; set => _usuarioId = value; }
        private static string _nomeUsuario;
        public static string NomeUsuario { get => _nomeUsuario; set => _nomeUsuario = value; }
        private static string _emailUsuario;
        public static string EmailUsuario { get => _emailUsuario; set => _emailUsuario = value; }
        private static string _endbhost;
        /// <summary>
        /// Both data classes place this path after "Data Source=" in their connection strings.
        /// </summary>
        public static string EndbHost { get => _endbhost; set => _endbhost = value; }
        private static string _tabprincipal;
       
        private static string _tabespelho;
       
        private static string _imgevento;
       
        private static string _sobhost;
       
        private static string _testaparticipante;
       
        private static string _testakitretirada;
    }
}

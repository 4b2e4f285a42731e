using System;
using System.IO;
using WindowsFormsApp1.Aplicacao;
using WindowsFormsApp1.Model;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WindowsFormsApp1.Tests
{
    // Sets SessaoSistema as Program does, once, on a database file of the tests' own.
    static class BancoDeTeste
    {
        static BancoDeTeste()
        {
            SessaoSistema.EndbHost = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");
            SessaoSistema.TabPrincipal = "participantes";
            SessaoSistema.TabEspelho = "espelho";
            DalHelper.CriarBancoSQLite(SessaoSistema.EndbHost);
            DalHelper.CriarTabelaSQlite();
            DalHelper.CriarTabelaSQlite2();
            DalHelper.CriarTabelaSelecione();
        }

        public static void Preparar() { }
    }
}

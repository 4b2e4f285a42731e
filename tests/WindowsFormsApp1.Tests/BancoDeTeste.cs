/*
 * Gives every test one shared SQLite file built on first use, and turns off parallel runs across
 * the assembly because all tests read and write that same static session state.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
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
            DalHelper.CriarTabelaEspelho();
            DalHelper.CriarTabelaSelecione();
        }

        /// <summary>
        /// Empty: calling it touches the class, so the static constructor has run before the test
        /// goes on.
        /// </summary>
        public static void Preparar() { }

        [DllImport("libc")]
        static extern int readlink(string caminho, byte[] destino, int tamanho);

        // Counts this process's open handles on the tests' database file (Linux /proc).
        public static int ArquivosAbertos()
        {
            int abertos = 0;
            foreach (string fd in Directory.GetFileSystemEntries("/proc/self/fd"))
            {
                byte[] destino = new byte[4096];
                // readlink fills the buffer without a terminating zero and returns the byte count,
                // or -1 on failure, so only the first tamanho bytes are decoded and failures are
                // skipped.
                int tamanho = readlink(fd, destino, destino.Length);
                if (tamanho > 0 && Encoding.UTF8.GetString(destino, 0, tamanho) == SessaoSistema.EndbHost)
                    abertos++;
            }
            return abertos;
        }
    }
}

/*
 * Copies the database path, the main and mirror table names and the image path from app settings
 * into SessaoSistema, creates the SQLite file only when it is absent, runs the three DalHelper
 * table steps on every start, then shows the image in a per-pixel alpha window.
 */
using System;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using WindowsFormsApp1.Aplicacao;
using WindowsFormsApp1.Model;

namespace WindowsFormsApp1
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            SessaoSistema.EndbHost = ConfigurationManager.AppSettings["EndbHost"];
            SessaoSistema.TabPrincipal = ConfigurationManager.AppSettings["TabPrincipal"];
            SessaoSistema.TabEspelho = ConfigurationManager.AppSettings["TabEspelho"];
            SessaoSistema.ImgEvento = ConfigurationManager.AppSettings["ImgEvento"];

            if (!File.Exists(SessaoSistema.EndbHost))
                DalHelper.CriarBancoSQLite(SessaoSistema.EndbHost);
            DalHelper.CriarTabelaSQlite();
            DalHelper.CriarTabelaEspelho();
            DalHelper.CriarTabelaSelecione();

            PerPixelAlphaForm form = new PerPixelAlphaForm();
            form.SetBitmap(new Bitmap(SessaoSistema.ImgEvento));
            Application.Run(form);
        }
    }
}

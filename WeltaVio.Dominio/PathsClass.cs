using System;
using System.IO;

namespace WeltaVio.Dominio
{
    public class PathsClass
    {
        public static string GetDiretorioExecutavel()
        {
            return Directory.GetCurrentDirectory();
        }

        public static string GetDiretorioFotosClientes()
        {
            return Directory.GetCurrentDirectory() + "\\FotosClientes\\";
        }


        public static string GetPathExecutavelCompleto()
        {
            return Directory.GetCurrentDirectory();
        } //exemplo: c:\documents\myapp\bin

        public static string GetDesktop()
        {
            return Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
        }
    }
}

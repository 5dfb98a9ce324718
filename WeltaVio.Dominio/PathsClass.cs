/*
 * Builds file-system locations from the application's base directory and the current user's
 * desktop; XmlHandlerClass uses them to look for config files. Separators are written as literal
 * backslashes.
 */
using System;
using System.IO;

namespace WeltaVio.Dominio
{
    public class PathsClass
    {
        public static string GetDiretorioExecutavel()
        {
            // With a base directory that ends in a separator, such as C:\app\bin\,
            // GetDirectoryName drops only that separator and yields C:\app\bin.
            return Path.GetDirectoryName(AppDomain.CurrentDomain.BaseDirectory);
        }

        public static string GetDiretorioFotosClientes()
        {
            // The trailing separator lets callers append a file name directly.
            return GetDiretorioExecutavel() + "\\FotosClientes\\";
        }


        public static string GetPathExecutavelCompleto()
        {
            return GetDiretorioExecutavel();
        } //exemplo: c:\documents\myapp\bin

        public static string GetDesktop()
        {
            return Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
        }
    }
}

/*
 * Reads and writes values in an App.config-style XML file. GetValor and SetValor both go through
 * LoadXml, which takes an explicit path or else tries a fixed list of candidate config files.
 * SetValor then writes the document back through SaveXml with the same path argument. Matching is
 * done on "add" elements by the value of their first attribute. The connectionString attribute is
 * read or replaced when present, and the last attribute otherwise.
 */
using System;
using System.Xml.Linq;
using WeltaVio.Dominio;

namespace WeltaVio.Dominio
{
    public class XmlHandlerClass
    {
        /// <summary>
        /// Stops at the first matching add element in document order and returns "" when none
        /// matches. For &lt;add key="Tema" value="Escuro"/&gt; with chave "Tema", it returns
        /// "Escuro". An entry with connectionString returns that attribute even when other
        /// attributes follow it. Any failure, including a missing file or an add element with no
        /// attributes, is rethrown as a plain Exception carrying only the original message.
        /// </summary>
        public static string GetValor(string chave, string path = null)
        {
            try
            {
                string value = "";

                XDocument xdoc = LoadXml(path);

                foreach (XElement element in xdoc.Descendants())
                {
                    if (element.Name.LocalName == "add")
                    {
                        if (element.FirstAttribute.Value == chave)
                        {
                            if (element.Attribute("connectionString") != null)
                                value = element.Attribute("connectionString").Value;
                            else
                                value = element.LastAttribute.Value;

                            break;
                        }
                    }
                }

                return value;
            }
            catch (Exception ex)
            {
                throw new Exception("Erro ao buscar dados de App.config.\n" + ex.Message);
            }
        }

        /// <summary>
        /// A null valor returns before any file is opened. Unlike GetValor, the loop does not stop,
        /// so every add element whose first attribute equals chave is updated. The document is
        /// saved even when nothing matched.
        /// </summary>
        public static void SetValor(string chave, string valor, string path = null)
        {
            try
            {
                if(valor == null)
                    return;

                var doc = LoadXml(path);

                foreach (XElement element in doc.Descendants())
                {
                    if (element.Name.LocalName == "add")
                    {
                        if (element.FirstAttribute.Value == chave)
                            if (element.Attribute("connectionString") != null)
                                element.Attribute("connectionString").Value = valor;
                            else
                                element.LastAttribute.Value = valor;
                    }
                }

                SaveXml(doc, path);
            }
            catch (Exception ex)
            {
                throw new Exception("Erro ao atualizar a hora do backup agendado em App.config.\n" + ex.Message);
            }
        }

        /// <summary>
        /// With a non-empty fileName, that file is loaded and its errors reach the caller.
        /// Otherwise each candidate is tried only after the previous one failed. The first is the
        /// executable directory plus ".config", so for C:\app\bin it is C:\app\bin.config. Then
        /// WeltaVio.Sistema.exe.config, WELTAVIO.exe.config and WpfInterfaces.exe.config in that
        /// directory are tried. Last come WELTAVIO.exe.config on the desktop and in the base
        /// directory, and that final attempt's exception is not caught.
        /// </summary>
        private static XDocument LoadXml(string fileName = null)
        {
            XDocument doc = null;

            if (!string.IsNullOrEmpty(fileName))
                doc = XDocument.Load(fileName);
            else
            {
                try
                {
                    doc = XDocument.Load(PathsClass.GetPathExecutavelCompleto() + ".config");
                }
                catch (Exception)
                {
                    try
                    {
                        doc = XDocument.Load(PathsClass.GetDiretorioExecutavel() + "\\WeltaVio.Sistema.exe.config");
                    }
                    catch (Exception)
                    {
                        try
                        {
                            doc = XDocument.Load(PathsClass.GetDiretorioExecutavel() + "\\WELTAVIO.exe.config");
                        }
                        catch
                        {
                            try
                            {
                                doc = XDocument.Load(PathsClass.GetDiretorioExecutavel() + "\\WpfInterfaces.exe.config");
                            }
                            catch (Exception)
                            {
                                try
                                {
                                    doc = XDocument.Load(PathsClass.GetDesktop() + "\\WELTAVIO.exe.config");
                                }
                                catch (Exception)
                                {
                                    doc = XDocument.Load(AppDomain.CurrentDomain.BaseDirectory + "\\WELTAVIO.exe.config");
                                }
                            }
                        }
                    }
                }
            }

            return doc;
        }

        /// <summary>
        /// Without a fileName, each candidate is first loaded to show it exists and parses, and
        /// only then overwritten. The candidates are the "vshost."-stripped executable path plus
        /// ".config", then WeltaVio.Sistema.exe.config, then WELTAVIO.exe.config, whose failure
        /// reaches the caller. The WpfInterfaces.exe.config and desktop files that LoadXml can read
        /// are not among them.
        /// </summary>
        public static void SaveXml(XDocument doc, string fileName = null)
        {
            if (string.IsNullOrEmpty(fileName))
            {
                try
                {
                    XDocument.Load(PathsClass.GetPathExecutavelCompleto().Replace("vshost.", "") + ".config");
                    doc.Save(PathsClass.GetPathExecutavelCompleto().Replace("vshost.", "") + ".config");
                }
                catch (Exception)
                {
                    try
                    {
                        XDocument.Load(PathsClass.GetDiretorioExecutavel() + "\\WeltaVio.Sistema.exe.config");
                        doc.Save(PathsClass.GetDiretorioExecutavel() + "\\WeltaVio.Sistema.exe.config");
                    }
                    catch
                    {
                            XDocument.Load(PathsClass.GetDiretorioExecutavel() + "\\WELTAVIO.exe.config");
                        doc.Save(PathsClass.GetDiretorioExecutavel() + "\\WELTAVIO.exe.config");
                    }
                }
            }
            else
                doc.Save(fileName);
        }
    }
}

/*
 * Describes a laboratory record that is sent through data contracts and shown in grids: names, tax
 * number, a code, address and contact fields. Attributes on the properties set grid column titles
 * and widths, the order of search filters and which fields are validated. Data binding asks the
 * IDataErrorInfo indexer about each column, which calls GetValidationError; that method picks a
 * check from the inherited Validadores and passes the result through MensagemErroFormatada.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Diagnostics;
using System.ComponentModel;
using WeltaVio.Dominio.Util.Attributes;
using WeltaVio.Dominio.Atributos;

namespace WeltaVio.Dominio.ModelosTabelas
{

    [KnownType(typeof(Laboratorio))]
    [DataContract]
    [ClasseTabelaAttribute("Laboratórios")]
    public class Laboratorio : EntidadeCamposComuns, IDataErrorInfo
    {
        /// <summary>
        /// Any place that shows this object as text reads "Fabricante", not the class name.
        /// </summary>
        public override string ToString()
        {
            return "Fabricante";
        }

        /// <summary>
        /// FiltroBusca numbers set the filter order: Nome 1, RazaoSocial 2, Cnpj 3, CodigoAbc 4;
        /// the remaining fields carry no FiltroBusca.
        /// </summary>
        [DataGridHeader("Nome", 200)]
        [DataMember, Validavel]
        [FiltroBusca(1)]
        public string Nome { get; set; }

        [DataMember, Validavel]
        [FiltroBusca(2)]
        public string RazaoSocial { get; set; }

        [DataGridHeader("CNPJ", 120)]
        [DataMember]
        [FiltroBusca(3)]
        public string Cnpj { get; set; }

        [DataMember]
        [FiltroBusca(4)]
        public string CodigoAbc { get; set; }

        [DataMember]
        public string Iestadual { get; set; }

        [DataMember]
        public string Endereco { get; set; }

        [DataMember]
        public string Cep { get; set; }

        [DataMember]
        public string Telefone { get; set; }

        [DataMember]
        public string Fax { get; set; }

        [DataMember]
        public string Email { get; set; }

        [DataMember]
        public string Sac { get; set; }

        [DataMember]
        public string Site { get; set; }

        [DataMember]
        public string Contato { get; set; }



        public string this[string columnName]
        {
            get
            {
                return GetValidationError(columnName);
            }
        }

        /// <summary>
        /// Always null, so no object-level error is reported; every message comes per property
        /// through the indexer.
        /// </summary>
        public string Error
        {
            get { return null; }
        }

        /// <summary>
        /// Only Nome is listed here, although GetValidationError also has cases for RazaoSocial and
        /// Cnpj.
        /// </summary>
        public override System.Collections.Generic.List<string> ValidatedProperties
        {
            get
            {
                return new List<string> { "Nome" };
            }
        }

        public override string GetValidationError(string propertyName)
        {
            string error = null;

            switch (propertyName)
            {
                case "Nome":
                    error = this.Validadores.ValidaCampoStringTamanhoMinimo(this.Nome);
                    break;
                case "RazaoSocial":
                    error = this.Validadores.ValidaCampoStringTamanhoMinimo(this.RazaoSocial);
                    break;
                case "Cnpj":
                    error = this.Validadores.Cnpj(this.Cnpj);
                    break;
                default:
                    // Names without a case keep a null error. Debug.Fail is compiled only into
                    // DEBUG builds, and it runs only when the ShowDataError setting reads "true".
                    if (XmlHandlerClass.GetValor("ShowDataError") == "true")
                        Debug.Fail("Unexpected property being validated on Model: " + propertyName);

                    break;
            }
            return MensagemErroFormatada(error, propertyName);
        }

    }
}

#region - using

using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using Newtonsoft.Json;
using WeltaVio.Dominio.Atributos;
using WeltaVio.Dominio.Util;
using WeltaVio.Dominio.Util.Attributes;
using System.Runtime.Serialization;

#endregion - using

namespace WeltaVio.Dominio.ModelosTabelas
{
    [ClasseTabela("Perfil de permissão")]
    [KnownType(typeof(Perfil))]
    [DataContract]
    public class Perfil : Entidade, IDataErrorInfo
    {
        #region - Construtor

        #endregion

        #region - Código para navegação do Parse Executavel (Só utilizado na classe de exemplo: NAOAPAGAR)
        public override string ToString()
        {
            return "Perfil";
        }
        #endregion


        #region - Acesso a camada de dados (mantenha no final da classe.)

        public string this[string columnName]
        {
            get { return GetValidationError(columnName); }
        }

        public string Error
        {
            get { return null; }
        }

        public override string GetValidationError(string propertyName)
        {
            string error = null;

            switch (propertyName)
            {
                case "Admin":
                    error = null;
                    break;
                case "NomePerfil":
                    error = Validadores.ValidaCampoStringTamanhoMinimo(NomePerfil);
                    break;
                case "DescricaoPerfil":
                    error = (Validadores.ValidaCampoStringTamanhoMinimo(DescricaoPerfil));
                    break;
                case "NivelPerfil":
                    error = null;
                    break;
                default:
#if (DEBUG)
                    if (XmlHandlerClass.GetValor("ShowDataError") == "true")
                        Debug.Fail("Unexpected property being validated on Model: " + propertyName);
#endif
                    break;
            }

            return MensagemErroFormatada(error, propertyName);
        }

        #region - DataMemberEncapsulados (DataMemberEncapsulados são os atributos da classe que serão enviados através do WCF caso a classe seja modlo do WCF)

        [DataGridHeader("Perfil", 180, null)]
        [DataMember]
        [ValidavelAttribute]
        [FiltroBusca(1)]
        public string NomePerfil { get; set; }

        [DataGridHeader("Descrição do Perfil", 250, null)]
        [DataMember]
        [ValidavelAttribute]
        [FiltroBusca(2)]
        public string DescricaoPerfil { get; set; }

        [DataGridHeader("Nível", 50, null)]
        [DataMember]
        public string NivelPerfil { get; set; }

        [DataMember]
        public bool Admin { get; set; }

        [DataMember]
        [JsonIgnore]
        public IList<PerfilTabela> PerfilTabelas { get; set; }

        #endregion

        #endregion
    }
}

/*
 * Base entity with a serialized Id and inclusion date, field validation support and property
 * change notification. IsReference on the data contract makes the serializer keep shared
 * references as one object instead of duplicating them. Validadores is built with an empty prefix,
 * so its messages carry no prefix text. GetValidationError hands an error text or null to
 * MensagemErroFormatada, which turns null or empty into the accept-image path.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using WeltaVio.Dominio.Util;
using WeltaVio.Dominio.Util.Reflection;
using WeltaVio.Dominio.Util.Resources;

namespace WeltaVio.Dominio.ModelosTabelas
{
    [DataContract(IsReference = true)]
    public class Entidade : INotifyPropertyChanged
    {
        #region Propriedades

        [DataMember]
        public virtual int Id { get; set; }

        [DataMember]
        public virtual DateTime DataInclusao { get; set; }

        /// <summary>
        /// Regras de validação usadas pelo GetValidationError das entidades.
        /// </summary>
        protected Validadores Validadores { get; } = new Validadores(string.Empty);

        /// <summary>
        /// Nomes das propriedades marcadas com [Validavel].
        /// </summary>
        public virtual List<string> ValidatedProperties
        {
            // Recomputed on every read from the runtime type, so a subclass's properties are
            // included; the Validavel filter lists [Validavel] properties whether or not they also
            // carry [DataMember].
            get { return AttributesRetrieve.GetDataMemberAttributes(TypeDescriptor.GetProperties(GetType()), TipoAtributoEnum.Validavel); }
        }

        #endregion

        #region Metodos

        public virtual string GetValidationError(string propertyName)
        {
            // The base finds no error, so the null passes through MensagemErroFormatada and comes
            // back as ImagesResource.AcceptSource.
            return MensagemErroFormatada(null, propertyName);
        }

        /// <summary>
        /// Sem erro devolve a imagem de campo válido; com erro devolve a mensagem.
        /// </summary>
        protected string MensagemErroFormatada(string erro, string propertyName)
        {
            return string.IsNullOrEmpty(erro) ? ImagesResource.AcceptSource : erro;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion
    }
}

/*
 * Tracks a request to reserve a product at another store: origin store, product and client ids,
 * quantity, requesting employee, unit price, validity in minutes and a status. StatusResource and
 * DescricaoStatus turn the status into an icon URI and an explanatory sentence, while
 * MinutosRestantes and MinutosColor compute the time left from DataInclusao plus MinutosValidade
 * against the local clock. LojaOrigem, CorOrigem, Loja, Cor and the computed members are not data
 * members, so they are not serialized.
 */
using System;
using System.Runtime.Serialization;
using WeltaVio.Dominio.Util;

namespace WeltaVio.Dominio.ModelosTabelas
{
    [KnownType(typeof(ProdutoReservado))]
    [DataContract]
    public class ProdutoReservado : Entidade
    {
        public ProdutoReservado()
        {
            // Each new instance gets a fresh GUID string; the data contract serializer does not
            // run constructors, so deserialized objects keep the Guid they were sent with.
            Guid = System.Guid.NewGuid().ToString();
        }

        [DataMember]
        public int DrogariaOrigemId { get; set; }

        [DataMember]
        public string Descricao { get; set; }

        [DataMember]
        public string DescricaoCliente { get; set; }

        [DataMember]
        public int ProdutoSincronizadoId { get; set; }

        [DataMember]
        public int DrogariaProdutoSincronizadoId { get; set; }

        [DataMember]
        public int Quantidade { get; set; }

        [DataMember]
        public string CodigoCliente { get; set; }

        [DataMember]
        public int DrogariaClienteId { get; set; }
        
        [DataMember]
        public string CpfFuncionario { get; set; }

        [DataMember]
        public string Usuario { get; set; }

        [DataMember]
        public StatusProdutoReservadoEnum Status { get; set; }

        [DataMember]
        public string Guid { get; set; }

        [DataMember]
        public decimal PrecoUnitario { get; set; }

        [DataMember]
        public int MinutosValidade { get; set; }

        public string StatusResource
        {
            get
            {
                switch (Status)
                {
                    case StatusProdutoReservadoEnum.AGUARDANDO_RETORNO:
                        return "pack://application:,,,/WeltaVio.Sistema;component/Images/nfe/nfe-em-processamento.png";

                    case StatusProdutoReservadoEnum.RESERVADO:
                        return "pack://application:,,,/WeltaVio.Sistema;component/Images/matrizfilial/reservado.png";
 
                    case StatusProdutoReservadoEnum.ESTOQUE_INSUFICIENTE:
                        return "pack://application:,,,/WeltaVio.Sistema;component/Images/matrizfilial/sem-estoque.png";

                    // Expired and user-cancelled reservations share one icon; DescricaoStatus
                    // still tells them apart.
                    case StatusProdutoReservadoEnum.EXPIRADO:
                    case StatusProdutoReservadoEnum.CANCELADO_PELO_USUARIO:
                        return "pack://application:,,,/WeltaVio.Sistema;component/Images/matrizfilial/expirado.png";

                    case StatusProdutoReservadoEnum.FUNCIONARIO_NAO_CADASTRADO_NO_DESTINO:
                        return "pack://application:,,,/WeltaVio.Sistema;component/Images/matrizfilial/sem-funcionario.png";

                    case StatusProdutoReservadoEnum.CONCLUIDO:
                        return "pack://application:,,,/WeltaVio.Sistema;component/Images/matrizfilial/concluido.png";

                    default:
                        return "pack://application:,,,/WeltaVio.Sistema;component/Images/nada.png";
                }
            }
        }

        public string DescricaoStatus
        {
            get
            {
                switch (Status)
                {
                    case StatusProdutoReservadoEnum.AGUARDANDO_RETORNO:
                        return "A solicitação de reserva foi feita mas ainda não houve resposta da loja de destino.";

                    case StatusProdutoReservadoEnum.RESERVADO:
                        return "A solicitação de reserva foi efetivada e o estoque do produto está bloqueado na loja de destino";

                    case StatusProdutoReservadoEnum.ESTOQUE_INSUFICIENTE:
                        return "Não havia estoque suficiente desse produto no momento da solicitação de reserva";

                    case StatusProdutoReservadoEnum.EXPIRADO:
                        // Example: with MinutosValidade = 30 the sentence ends "prazo de 30
                        // minutos ter expirado".
                        return "Reserva foi cancelada automaticamente após prazo de " + MinutosValidade + " minutos ter expirado";
  
                    case StatusProdutoReservadoEnum.CANCELADO_PELO_USUARIO:
                        return "Loja de orígem cancelou a reserva";

                    case StatusProdutoReservadoEnum.FUNCIONARIO_NAO_CADASTRADO_NO_DESTINO:
                        return "O vendedor que fez a solicitação não foi encontrado no cadastro da loja de destino";

                    case StatusProdutoReservadoEnum.CONCLUIDO:
                        return "A venda do produto reservado foi concluída na loja de destino";

                    // Unknown statuses give an empty description, while StatusResource gives the
                    // blank image for them.
                    default:
                        return "";
                }
            }
        }

        public string LojaOrigem { get; set; }

        public string CorOrigem { get; set; }

        public string Loja { get; set; }

        public string Cor { get; set; }

        public int MinutosRestantes
        {
            get
            {
                // The (int) cast truncates toward zero: validity 30 minutes with 10.5 minutes
                // elapsed leaves 19.5, returned as 19. After expiry the negative value is clamped
                // to 0.
                var minutos = (int)DataInclusao.AddMinutes(MinutosValidade).Subtract(DateTime.Now).TotalMinutes;
                if (minutos < 0)
                    return 0;
                return minutos;
            }
        }

        public string MinutosColor
        {
            get
            {
                // Uses the same truncated figure without clamping, giving three cases: -1 or less,
                // exactly 0, and positive. Example: 0.4 minutes left and 0.4 minutes overdue both
                // truncate to 0 and take the middle color, while 1.2 minutes overdue gives -1 and
                // the first color.
                var minutos = (int)DataInclusao.AddMinutes(MinutosValidade).Subtract(DateTime.Now).TotalMinutes;
                if (minutos < 0)
                    return "#db4132";
                else if (minutos == 0)
                    return "#6d6e71";
                else
                    return "#bdd747";
            }
        }
    }
}

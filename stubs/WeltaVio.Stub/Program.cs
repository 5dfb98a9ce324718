// STAND-IN: substitui o servidor da Web API do WeltaVio e os serviços WCF REST (clientesweltavioRESTful),
// que não estão disponíveis aqui. Uso: WeltaVio.Stub <url 127.0.0.1> [arquivo.json com registros]
using Microsoft.Extensions.Hosting;
using WeltaVio.Stub;

if (args.Length == 0)
{
    System.Console.Error.WriteLine("Uso: WeltaVio.Stub http://127.0.0.1:5080 [dados.json]");
    return 1;
}

var app = ServidorWeltaVio.Criar(args[0], args.Length > 1 ? args[1] : null);
app.Start();
System.Console.WriteLine("Stand-in do WeltaVio servindo em " + string.Join(", ", app.Urls));
app.WaitForShutdown();
return 0;

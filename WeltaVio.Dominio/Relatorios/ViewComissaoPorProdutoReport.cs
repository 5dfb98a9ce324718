/*
 * Carries every commission column of its base class unchanged, adding nothing but its own class
 * attributes.
 */
using WeltaVio.Dominio.Util.Attributes;
using System.ComponentModel;

namespace WeltaVio.Dominio.Relatorios
{
	[DisplayName]
	[ClasseTabela("Relatório de comissões")]
	public class ViewComissaoPorProdutoReport : ViewComissaoReport
	{
	}
}

/*
 * Attribute that marks a property for search filters. Each constructor sets only its own fields
 * and leaves the rest at their defaults. For example, FiltroBusca(1) gives order 1, null replaces
 * and dbName, and TiposFiltro value 0. GetHashCode returns the order, so attributes with equal
 * order hash alike.
 */
using System;
using WeltaVio.Dominio.Atributos;

namespace WeltaVio.Dominio
{
    [AttributeUsage(AttributeTargets.All)]
    public class FiltroBuscaAttribute : Attribute
    {
        private int _order;
        private string[] _replaces;
        private string _dbName;
        private TiposFiltro _tipoFiltro;

        public FiltroBuscaAttribute(int posicionamentoBusca)
        {
            _order = posicionamentoBusca;
        }

        public FiltroBuscaAttribute(TiposFiltro tipoFiltro)
        {
            _tipoFiltro = tipoFiltro;
        }

        public FiltroBuscaAttribute(int order, string[] replaces, string dbName)
        {
            _order = order;
            _replaces = replaces;
            _dbName = dbName;
        }

        public override string ToString()
        {
            return "Filtro";

        }


        public override int GetHashCode()
        {
            return _order;
        }

        public string[] GetReplaces()
        {
            return _replaces;
        }

        public string GetDbName()
        {
            return _dbName;
        }
    }
}

using System;

namespace WeltaVio.Dominio.Atributos
{
    [AttributeUsage(AttributeTargets.All)]
    public class FiltroBusca : Attribute
    {
        private int _order;
        private string[] _replaces;
        private string _dbName;

        public FiltroBusca(int order)
        {
            _order = order;
        }

        public FiltroBusca(int order, string[] replaces, string dbName)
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

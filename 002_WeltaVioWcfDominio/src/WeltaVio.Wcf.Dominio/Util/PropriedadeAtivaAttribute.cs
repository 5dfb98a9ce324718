using System;

namespace WeltaVio.Wcf.Dominio.Util
{
    public class PropriedadeAtivaAttribute : Attribute
    {
        public int Ordem { get; private set; }
        public string Display { get; private set; }
        public string Descricao { get; private set; }
        public string Cor { get; private set; }
        public string Tags { get; private set; }

        public PropriedadeAtivaAttribute(int ordem, string display, string descricao, string cor, string tags)
        {
            Ordem = ordem;
            Display = display;
            Descricao = descricao;
            Cor = cor;
            Tags = tags;
        }
    }
}

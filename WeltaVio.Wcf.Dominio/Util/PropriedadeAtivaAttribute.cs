/*
 * PropriedadeAtivaAttribute stores an order number and four display strings. They are set once
 * through the constructor and read-only afterwards.
 */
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

        /// <summary>
        /// Parameter names differ from property names: caption fills Display, tooltip fills
        /// Descricao, hexaColor fills Cor and keywords fills Tags.
        /// </summary>
        public PropriedadeAtivaAttribute(int ordem, string caption, string tooltip, string hexaColor, string keywords)
        {
            Ordem = ordem;
            Display = caption;
            Descricao = tooltip;
            Cor = hexaColor;
            Tags = keywords;
        }
    }
}

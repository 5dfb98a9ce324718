/*
 * Attribute holding a grid column's header text and, optionally, its width, the property shown
 * from a related object, an RGB color and an auto-size flag. Each constructor chains through
 * this(...) to a shorter overload and sets one more value. Anything not passed keeps its default:
 * width 0, property and color null, auto-size false.
 */
using System;

namespace WeltaVio.Dominio.Util.Attributes
{
    /// <summary>
    /// Cabeçalho da coluna da grid: título, largura, propriedade exibida do objeto relacionado e cor (RGB).
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class DataGridHeaderAttribute : Attribute
    {
        public string Header { get; private set; }
        public int Largura { get; private set; }
        public string Propriedade { get; private set; }
        public byte[] Cor { get; private set; }
        public bool IsAutoContentSize { get; private set; }

        public DataGridHeaderAttribute(string header)
        {
            Header = header;
        }

        public DataGridHeaderAttribute(string header, int largura) : this(header)
        {
            Largura = largura;
        }

        public DataGridHeaderAttribute(string header, int largura, string propriedade) : this(header, largura)
        {
            Propriedade = propriedade;
        }

        public DataGridHeaderAttribute(string header, bool isAutoContentSize) : this(header)
        {
            IsAutoContentSize = isAutoContentSize;
        }

        public DataGridHeaderAttribute(string header, int largura, bool isAutoContentSize) : this(header, largura)
        {
            IsAutoContentSize = isAutoContentSize;
        }

        /// <summary>
        /// Width and auto-size go through the (header, width, bool) overload; this body sets only
        /// the color.
        /// </summary>
        public DataGridHeaderAttribute(string header, int largura, byte[] cor, bool isAutoContentSize = false) : this(header, largura, isAutoContentSize)
        {
            Cor = cor;
        }

        public DataGridHeaderAttribute(string header, int largura, byte[] cor, string propriedade) : this(header, largura, propriedade)
        {
            Cor = cor;
        }

        /// <summary>
        /// The three bytes are packed into Cor in r, g, b order, e.g. (255, 0, 0) gives { 255, 0, 0
        /// }.
        /// </summary>
        public DataGridHeaderAttribute(string header, int largura, byte r, byte g, byte b, bool isAutoContentSize = false)
            : this(header, largura, new[] { r, g, b }, isAutoContentSize)
        {
        }
    }
}

using System;
using System.Reflection;

namespace WeltaVio.Dominio.Reflection
{
    /// <summary>
    /// Builds a closed generic type from type names, creates an instance and calls one of its
    /// methods by name.
    /// </summary>
    public class ClasseGenericaFactory
    {
        /// <summary>
        /// Cria uma classe genérica fechada para ser instanciada e invocada via Reflection.
        /// Obs.: As classes passadas têm que ter obrigatoriamente o método 'Set' definido. (Pode ser passado Object através de uma interface para solucionar esse problema)
        /// </summary>
        /// <param name="tipoClasseGenericaAssemblyName">Nome do tipo da classe Generica Fechada a ser instanciada. Ex.: Dramerel.Win.Telas.MinhaClasseGenerica</param>
        /// <param name="classeGenericaAssemblyName">Nome da Classe Generica Aberta que vai ser fechada. Ex.: WeltaVio.Util.Classe.<typeparamref/></param>
        /// <returns></returns>
        private Type GetClasseGenericaFechada(string tipoClasseGenericaAssemblyName, string classeGenericaAssemblyName)
        {
            // Type.GetType returns null for a name it cannot resolve. A name without assembly
            // qualification is looked up only in the calling assembly and mscorlib.
            var tipoClasseGenerica = Type.GetType(tipoClasseGenericaAssemblyName);

            var classeGenericaAberta = Type.GetType(classeGenericaAssemblyName);
            // The open type must have exactly one type parameter. A null open type throws
            // NullReferenceException here, and a null argument type makes MakeGenericType throw.
            var classeGenericaFechada = classeGenericaAberta.MakeGenericType(tipoClasseGenerica);

            return classeGenericaFechada;
        }

        /// <summary>
        /// Cria uma instancia de uma Classe Genérica Fechada
        /// </summary>
        /// <param name="classeGenericaFechada"></param>
        /// <returns></returns>
        private object GetInstanciaClasseGenericaFechada(Type classeGenericaFechada)
        {
            // The closed type needs a public parameterless constructor. A new instance is created
            // on every call.
            object instance = Activator.CreateInstance(classeGenericaFechada);
            return instance;
        }

        /// <summary>
        /// Invoca um determinado método de uma classe genérica fechada.
        /// </summary>
        /// <param name="tipoClasseGenericaAssemblyName">Nome do tipo da classe Generica Fechada a ser instanciada. Ex.: Dramerel.Win.Telas.MinhaClasseGenerica</param>
        /// <param name="classeGenericaAssemblyName">Nome da Classe Generica Aberta que vai ser fechada. Ex.: WeltaVio.Util.Classe.<typeparamref/></param>
        /// <param name="nomeMetodo">Nome do método a ser invocado via Reflection</param>
        /// <param name="parametrosMetodos">Parametros a serem passados ao método invocado</param>
        /// <returns></returns>
        public object InvocarMetodoClasseGenerica(string tipoClasseGenericaAssemblyName, string classeGenericaAssemblyName, string nomeMetodo, object[] parametrosMetodos = null)
        {
            var classeGenericaFechada = GetClasseGenericaFechada(tipoClasseGenericaAssemblyName, classeGenericaAssemblyName);

            object instance = GetInstanciaClasseGenericaFechada(classeGenericaFechada);
            // With only InvokeMethod given, lookup defaults to public instance and static methods.
            // A missing name or a mismatched argument list throws MissingMethodException.
            object retorno = classeGenericaFechada.InvokeMember(nomeMetodo,
                BindingFlags.InvokeMethod, null, instance, parametrosMetodos);
            return retorno;
        }
    }
}

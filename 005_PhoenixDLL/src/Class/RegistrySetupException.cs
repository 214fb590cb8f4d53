using System;

namespace PhoenixDLL.Class
{
    /// <summary>
    /// Thrown when the stored application details differ from those of the running application; the
    /// default message says several versions may be in use.
    /// </summary>
    public class RegistrySetupException : Exception
    {
        /// <summary>
        /// Constructor of the <see cref="PhoenixDLL.Class.RegistrySetupException"/> class 
        /// </summary>
        public RegistrySetupException()
            : base("Les informations de l'application et celles enregistrée sont différente. Peut être utilisez-vous plusieurs version de la suite Phoenix...")
        { }
        /// <summary>
        /// Constructor of the <see cref="PhoenixDLL.Class.RegistrySetupException"/> class 
        /// </summary>
        /// <param name="_Message">The message of the exception</param>
        public RegistrySetupException(string _Message)
            : base(_Message)
        { }
    }
}

using System.Collections.Generic;

namespace IntegracaoCDVirtualCross
{
    public class ParametrosWs
    {
        /// <summary>
        /// The property shares its element type's name; it stays null until assigned.
        /// </summary>
        public List<Parametro> Parametro { get; set; }
    }
}

using System.Collections.Generic;

namespace IntegracaoCDVirtualCross
{
    public class Param
    {
        public string dataType { get; set; }

        public string name { get; set; }

        /// <summary>
        /// Holds a list of values, where Parametro holds a single string.
        /// </summary>
        public List<string> value { get; set; }

        public string type { get; set; }
    }
}

namespace IntegracaoCDVirtualCross
{
    public class Parametro
    {
        public string dataType { get; set; }

        public string name { get; set; }

        /// <summary>
        /// Single string value; Param carries a list in the same position.
        /// </summary>
        public string value { get; set; }

        public string type { get; set; }
    }
}

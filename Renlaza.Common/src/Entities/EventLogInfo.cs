using System;

namespace Renlaza.Common.Entities
{
    /// <summary>
    /// An entry of the audit log.
    /// </summary>
    [Serializable]
    public class EventLogInfo
    {
        public int ActionID { get; set; }
        public DateTime FechaInicio { get; set; }
        public DateTime FechaFin { get; set; }
        public string Adicional { get; set; }
        public string IpDestino { get; set; }
        public string ComputerDestino { get; set; }
        public string Auxiliar { get; set; }
    }
}

/*
 * Fields of one technical report; the tests expect Id_informe_tecnico 0 to insert and nonzero to
 * update.
 */
using System;

namespace BE
{
    public class beInforme_Tecnico
    {
        public int Id_informe_tecnico { get; set; }
        public int Id_solicitud_mantenimiento { get; set; }
        public DateTime Fecha { get; set; }
        public string Contenido { get; set; }
        public string Responsable { get; set; }
        public string Observacion { get; set; }
    }
}

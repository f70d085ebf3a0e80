/*
 * Fields of one spare part; the tests expect ID_Repuesto_Pieza 0 to insert and a null
 * Observaciones to read back as DBNull.
 */
namespace BE
{
    public class beRepuesto_Pieza
    {
        public int ID_Repuesto_Pieza { get; set; }
        public int IDEquipo { get; set; }
        public string NumeroSerie { get; set; }
        public string Marca_Repuesto { get; set; }
        public string Modelo_Repuesto { get; set; }
        public int Cantidad { get; set; }
        public string Observaciones { get; set; }
    }
}

/*
 * Reads connection string "Conexion" from app configuration on each access.
 */
using System.Configuration;

namespace DA
{
    public class Configuracion
    {
        public static string GetConnection => ConfigurationManager.ConnectionStrings["Conexion"].ConnectionString;
    }
}

/*
 * Moves technical-report data between beInforme_Tecnico objects and SQL Server stored procedures
 * for a date-ranged query, a save and a delete. Each method builds its own SqlDatabase from
 * Configuracion.GetConnection, copies entity fields into typed input parameters and runs one
 * procedure, so calls share no state and need no particular order.
 */
using System;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using System.Data;
using BE;
using System.Data.SqlClient;

namespace DA
{
    public class daInforme_Tecnico
    {
        /// <summary>
        /// Only the report id is read from oBE; the two dates arrive separately, and how a zero id
        /// or a reversed range is handled is left to the procedure.
        /// </summary>
        public static DataTable Obtener(beInforme_Tecnico oBE, DateTime datFechaInicio, DateTime datFechaFin)
        {
            SqlDatabase db = new SqlDatabase(Configuracion.GetConnection);
            System.Data.Common.DbCommand Comm = db.GetStoredProcCommand("sp_ConsultarInforme_Tecnico");

            db.AddInParameter(Comm, "@id_informe_tecnico", DbType.Int32, oBE.Id_informe_tecnico);
            db.AddInParameter(Comm, "@FechaInicio", DbType.DateTime, datFechaInicio);
            db.AddInParameter(Comm, "@FechaFin", DbType.DateTime, datFechaFin);

            // Only the first result set is kept, so a procedure that returns none makes Tables[0]
            // throw.
            return db.ExecuteDataSet(Comm).Tables[0];
        }

        public static void Registrar(beInforme_Tecnico oBE)
        {
            SqlDatabase db = new SqlDatabase(Configuracion.GetConnection);
            System.Data.Common.DbCommand Comm = db.GetStoredProcCommand("sp_RegistrarInforme_Tecnico");

            // The id travels with every other field to one procedure, so whether a call inserts or
            // updates is decided on the database side.
            db.AddInParameter(Comm, "@id_informe_tecnico", DbType.Int32, oBE.Id_informe_tecnico);
            db.AddInParameter(Comm, "@id_solicitud_mantenimiento", DbType.Int32, oBE.Id_solicitud_mantenimiento);
            db.AddInParameter(Comm, "@fecha", DbType.DateTime, oBE.Fecha);
            db.AddInParameter(Comm, "@contenido", DbType.String, oBE.Contenido);
            db.AddInParameter(Comm, "@responsable", DbType.String, oBE.Responsable);
            db.AddInParameter(Comm, "@observacion", DbType.String, oBE.Observacion);

            db.ExecuteNonQuery(Comm);
        }

        public static int Eliminar(beInforme_Tecnico oBE)
        {
            SqlDatabase db = new SqlDatabase(Configuracion.GetConnection);
            System.Data.Common.DbCommand Comm = db.GetStoredProcCommand("sp_EliminarInforme_Tecnico");

            db.AddInParameter(Comm, "@id_informe_tecnico", DbType.Int32, oBE.Id_informe_tecnico);

            // When the procedure returns no rows, ExecuteScalar yields null, which Convert.ToInt32
            // turns into 0.
            return Convert.ToInt32(db.ExecuteScalar(Comm));
        }
    }
}

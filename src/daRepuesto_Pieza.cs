/*
 * Maps spare-part records to SQL Server stored procedures: a filtered search, lookups by brand and
 * by model, a save and a delete. Every method creates a fresh SqlDatabase from
 * Configuracion.GetConnection, copies entity properties into typed input parameters and runs a
 * single procedure, returning the first result table for the queries and nothing for the writes.
 */
using System;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using System.Data;
using BE;

namespace DA
{
    public class daRepuesto_Pieza
    {
        /// <summary>
        /// Filter values come from two objects: part id, brand, model and serial number from oBEr,
        /// and equipment type and equipment id from oBEe.
        /// </summary>
        public static DataTable Obtener(beRepuesto_Pieza oBEr, beEquipo oBEe, beMarca oBEm)
        {
            SqlDatabase db = new SqlDatabase(Configuracion.GetConnection);
            System.Data.Common.DbCommand Comm = db.GetStoredProcCommand("sp_ConsultarRepuesto_Pieza");

            db.AddInParameter(Comm, "@ID_REPUESTO_PIEZA", DbType.Int32, oBEr.ID_Repuesto_Pieza);
            db.AddInParameter(Comm, "@ID_TIPO_EQUIPO", DbType.Int32, oBEe.IDTipoEquipo);
            db.AddInParameter(Comm, "@ID_EQUIPO", DbType.Int32, oBEe.IDEquipo);
            db.AddInParameter(Comm, "@MARCA_REPUESTO", DbType.String, oBEr.Marca_Repuesto);
            db.AddInParameter(Comm, "@MODELO_REPUESTO", DbType.String, oBEr.Modelo_Repuesto);
            db.AddInParameter(Comm, "@NUMERO_SERIE", DbType.String, oBEr.NumeroSerie);

            // Indexing Tables[0] requires the procedure to return at least one result set.
            return db.ExecuteDataSet(Comm).Tables[0];
        }

        public static DataTable Obtener_Marca(beRepuesto_Pieza oBEr)
        {
            SqlDatabase db = new SqlDatabase(Configuracion.GetConnection);
            System.Data.Common.DbCommand Comm = db.GetStoredProcCommand("sp_ConsultarMarca_Repuesto");

            // Only the brand string is sent; the part id and the other fields of oBEr play no part
            // in this lookup.
            db.AddInParameter(Comm, "@Marca_Repuesto", DbType.String, oBEr.Marca_Repuesto);

            return db.ExecuteDataSet(Comm).Tables[0];
        }

        public static DataTable Obtener_Modelo(beRepuesto_Pieza oBEr)
        {
            SqlDatabase db = new SqlDatabase(Configuracion.GetConnection);
            System.Data.Common.DbCommand Comm = db.GetStoredProcCommand("sp_ConsultarModelo_Repuesto");

            // Works like Obtener_Marca, sending only the model string.
            db.AddInParameter(Comm, "@Modelo_Repuesto", DbType.String, oBEr.Modelo_Repuesto);

            return db.ExecuteDataSet(Comm).Tables[0];
        }

        public static void Registrar(beRepuesto_Pieza oBE)
        {
            SqlDatabase db = new SqlDatabase(Configuracion.GetConnection);
            System.Data.Common.DbCommand Comm = db.GetStoredProcCommand("sp_RegistrarRepuesto_Pieza");

            db.AddInParameter(Comm, "@id_repuesto_pieza", DbType.Int32, oBE.ID_Repuesto_Pieza);
            // Unlike Obtener, the equipment id here is read from the part entity itself, so it
            // must be set on oBE before saving.
            db.AddInParameter(Comm, "@IDEquipo", DbType.Int32, oBE.IDEquipo);
            db.AddInParameter(Comm, "@NumeroSerie", DbType.String, oBE.NumeroSerie);
            db.AddInParameter(Comm, "@MARCA_REPUESTO", DbType.String, oBE.Marca_Repuesto);
            db.AddInParameter(Comm, "@MODELO_REPUESTO", DbType.String, oBE.Modelo_Repuesto);
            db.AddInParameter(Comm, "@CANTIDAD", DbType.Int32, oBE.Cantidad);
            db.AddInParameter(Comm, "@OBSERVACIONES", DbType.String, oBE.Observaciones);

            db.ExecuteNonQuery(Comm);
        }

        public static void Eliminar(beRepuesto_Pieza oBE)
        {
            SqlDatabase db = new SqlDatabase(Configuracion.GetConnection);
            System.Data.Common.DbCommand Comm = db.GetStoredProcCommand("sp_EliminarRepuesto_Pieza");

            db.AddInParameter(Comm, "@id_repuesto_pieza", DbType.Int32, oBE.ID_Repuesto_Pieza);

            // Whatever the procedure returns is discarded, unlike the report delete, which reads a
            // scalar result.
            db.ExecuteNonQuery(Comm);
        }
    }
}

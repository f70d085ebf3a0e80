/*
 * Runs a sample against the database: it registers one technical report dated today, prints the
 * reports for today and passes each one whose content matches this run's tag to Eliminar. It then
 * registers two spare parts with that tag as serial number, prints filtered, brand and model
 * queries, and passes every part with the tag to Eliminar.
 */
using System;
using System.Data;
using BE;
using DA;

// Ticks change between runs, so the tag's filter only picks rows from this run; the tag holds only
// letters, a dash and digits, so it is safe inside the quoted filter.
string lote = "EJ-" + DateTime.Now.Ticks;
DateTime hoy = DateTime.Today;
daInforme_Tecnico.Registrar(new beInforme_Tecnico { Fecha = hoy, Contenido = lote });
foreach (DataRow fila in Imprimir(daInforme_Tecnico.Obtener(new beInforme_Tecnico(), hoy, hoy)).Select($"contenido = '{lote}'"))
    daInforme_Tecnico.Eliminar(new beInforme_Tecnico { Id_informe_tecnico = (int)fila["id_informe_tecnico"] });

foreach (string marca in new[] { "Acme", "Delta" })
    daRepuesto_Pieza.Registrar(new beRepuesto_Pieza { IDEquipo = 1, NumeroSerie = lote, Marca_Repuesto = marca, Modelo_Repuesto = marca + "-1" });
var oBEr = new beRepuesto_Pieza { NumeroSerie = lote };
Imprimir(daRepuesto_Pieza.Obtener(new beRepuesto_Pieza { NumeroSerie = lote, Marca_Repuesto = "Acme" }, new beEquipo(), new beMarca()));
Imprimir(daRepuesto_Pieza.Obtener_Marca(oBEr));
Imprimir(daRepuesto_Pieza.Obtener_Modelo(oBEr));
foreach (DataRow fila in daRepuesto_Pieza.Obtener(oBEr, new beEquipo(), new beMarca()).Rows)
    daRepuesto_Pieza.Eliminar(new beRepuesto_Pieza { ID_Repuesto_Pieza = (int)fila["id_repuesto_pieza"] });

// Prints each row's values joined by " | " (a row 5, "EJ-1" prints "5 | EJ-1"), then a blank line,
// and returns the table so that a call can be chained.
static DataTable Imprimir(DataTable tabla)
{
    foreach (DataRow fila in tabla.Rows)
        Console.WriteLine(string.Join(" | ", fila.ItemArray));
    Console.WriteLine();
    return tabla;
}

/*
 * xUnit tests for daInforme_Tecnico that write to and read from the live database. Each instance
 * gets a fresh Guid as content, and Ids keeps only rows with that content, so rows of other tests
 * and runs are ignored. Nuevo inserts through Registrar and then looks the new id up through
 * Obtener, so every test depends on both.
 */
using System;
using System.Linq;
using BE;
using DA;
using Xunit;

public class daInforme_TecnicoTests
{
    /// <summary>
    /// Static, so every test in a run shares one random start point, and its date range differs
    /// from run to run.
    /// </summary>
    static readonly DateTime fecha = new DateTime(2001, 1, 1).AddMinutes(Random.Shared.Next(9999999));
    readonly string contenido = Guid.NewGuid().ToString();

    /// <summary>
    /// Returns the ids of this instance's rows dated from fecha to fin; the tests expect id 0 to
    /// mean no id filter.
    /// </summary>
    int[] Ids(int id, DateTime fin) =>
        daInforme_Tecnico.Obtener(new beInforme_Tecnico { Id_informe_tecnico = id }, fecha, fin).Select()
            .Where(f => (string)f["contenido"] == contenido).Select(f => (int)f["id_informe_tecnico"]).ToArray();

    /// <summary>
    /// Takes the largest matching id as the new row, which holds because only this instance writes
    /// rows with this content.
    /// </summary>
    int Nuevo(DateTime dia)
    {
        daInforme_Tecnico.Registrar(new beInforme_Tecnico { Fecha = dia, Contenido = contenido });
        return Ids(0, dia).Max();
    }

    [Fact]
    public void Registrar_inserta_y_actualiza()
    {
        int id = Nuevo(fecha);
        // A nonzero id should update: moving the date by three days must leave exactly one row up
        // to that day and none up to one day after fecha.
        daInforme_Tecnico.Registrar(new beInforme_Tecnico { Id_informe_tecnico = id, Fecha = fecha.AddDays(3), Contenido = contenido });
        Assert.Equal(new[] { id }, Ids(0, fecha.AddDays(3)));
        Assert.Empty(Ids(0, fecha.AddDays(1)));
    }

    [Fact]
    public void Obtener_filtra_por_fechas_incluidas_y_por_id()
    {
        // The second row lies two days later, so an end of one day later must include fecha's row
        // and exclude it, while the id filter must keep only it.
        int id = Nuevo(fecha), otro = Nuevo(fecha.AddDays(2));
        Assert.Equal(new[] { id }, Ids(0, fecha.AddDays(1)));
        Assert.Equal(new[] { otro }, Ids(otro, fecha.AddDays(2)));
    }

    [Fact]
    public void Eliminar_devuelve_1_y_luego_0()
    {
        var oBE = new beInforme_Tecnico { Id_informe_tecnico = Nuevo(fecha) };
        // The test expects the count of affected rows: 1 for the first call, 0 once the row is
        // gone.
        Assert.Equal(1, daInforme_Tecnico.Eliminar(oBE));
        Assert.Equal(0, daInforme_Tecnico.Eliminar(oBE));
    }
}

/*
 * xUnit tests for daRepuesto_Pieza against the live database. Each instance writes a fresh Guid as
 * brand, and Filas queries with that brand minus its first character, so the tests also expect
 * Obtener to match on part of the text. Nuevo registers a part with id 0 and then finds its id
 * through Filas, so every test depends on Registrar and Obtener together.
 */
using System;
using System.Data;
using System.Linq;
using BE;
using DA;
using Xunit;

public class daRepuesto_PiezaTests
{
    readonly string marca = Guid.NewGuid().ToString();

    /// <summary>
    /// A tipo of 0 is expected to apply no equipment type filter.
    /// </summary>
    DataRow[] Filas(int tipo = 0) => daRepuesto_Pieza.Obtener(new beRepuesto_Pieza { Marca_Repuesto = marca.Substring(1) },
        new beEquipo { IDTipoEquipo = tipo }, new beMarca()).Select();

    int Nuevo(int equipo)
    {
        daRepuesto_Pieza.Registrar(new beRepuesto_Pieza { IDEquipo = equipo, Marca_Repuesto = marca, Modelo_Repuesto = marca + "-M" });
        // The new row is taken to be the one with the largest id among this instance's brand.
        return Filas().Max(f => (int)f["id_repuesto_pieza"]);
    }

    [Fact]
    public void Registrar_inserta_con_null_y_actualiza()
    {
        int id = Nuevo(1);
        // Observaciones is left null, and the row is expected to store it as DBNull.
        Assert.Equal(DBNull.Value, Filas()[0]["observaciones"]);
        // A nonzero id with only brand and Observaciones set should update that row instead of
        // adding one.
        daRepuesto_Pieza.Registrar(new beRepuesto_Pieza { ID_Repuesto_Pieza = id, Marca_Repuesto = marca, Observaciones = "ok" });
        Assert.Equal("ok", Assert.Single(Filas())["observaciones"]);
    }

    [Fact]
    public void Obtener_filtra_por_texto_y_tipo_de_equipo()
    {
        // Relies on equipment 3 having type 2 in the database and equipment 1 not: both rows match
        // with no type, only the second with type 2.
        Nuevo(1);
        int id = Nuevo(3);
        Assert.Equal(2, Filas().Length);
        Assert.Equal(id, Assert.Single(Filas(2))["id_repuesto_pieza"]);
    }

    [Fact]
    public void Obtener_Marca_y_Modelo_listan_distintos()
    {
        Nuevo(1);
        Nuevo(2);
        // Two parts share one brand and model, so each list must hold one distinct value, found
        // again by partial text.
        var oBEr = new beRepuesto_Pieza { Marca_Repuesto = marca.Substring(1), Modelo_Repuesto = marca.Substring(1) };
        Assert.Equal(marca, Assert.Single(daRepuesto_Pieza.Obtener_Marca(oBEr).Select())[0]);
        Assert.Equal(marca + "-M", Assert.Single(daRepuesto_Pieza.Obtener_Modelo(oBEr).Select())[0]);
    }

    [Fact]
    public void Eliminar_quita_la_pieza()
    {
        daRepuesto_Pieza.Eliminar(new beRepuesto_Pieza { ID_Repuesto_Pieza = Nuevo(1) });
        Assert.Empty(Filas());
    }
}

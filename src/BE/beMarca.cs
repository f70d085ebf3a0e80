/*
 * Declares no members; callers pass an empty instance to daRepuesto_Pieza.Obtener.
 */
namespace BE
{
    public class beMarca
    {
    }
}

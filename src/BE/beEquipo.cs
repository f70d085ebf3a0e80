/*
 * Carries equipment filters; the tests pass IDTipoEquipo to narrow part queries.
 */
namespace BE
{
    public class beEquipo
    {
        public int IDTipoEquipo { get; set; }
        public int IDEquipo { get; set; }
    }
}

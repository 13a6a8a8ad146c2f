/*
 * Holds no state; only a public parameterless constructor is defined.
 */
namespace RolloLib
{
    public class RolloConfiguration
    {
        public RolloConfiguration()
        {
        }
    }
}

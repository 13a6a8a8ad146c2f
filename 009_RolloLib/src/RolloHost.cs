/*
 * Abstract base implementing the host interface, leaving Start to each subclass.
 */
namespace RolloLib
{
    /// <summary>
    /// HOST ROLLO
    /// </summary>
    public abstract class RolloHost : IRolloHost
    {
        public abstract RolloOutputDataType Start(RolloInputParameterType rolloInputParameters);
    }
}

/*
 * Defines one entry point mapping input parameters to output data.
 */
namespace RolloLib
{
    public interface IRolloHost
    {
        RolloOutputDataType Start(RolloInputParameterType rolloInputParameters);
    }
}

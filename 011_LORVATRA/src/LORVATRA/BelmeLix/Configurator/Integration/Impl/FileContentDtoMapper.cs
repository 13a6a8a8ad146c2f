/*
 * Copies Filename and Blob from service FileContentDto objects into integration FileContent
 * objects, either one at a time or element by element for an array.
 */
using System.Linq;
using LORVATRA.BelmeLix.Configurator.Integration.Data.Outputs;
using LORVATRA.Configurator.ServiceContract.OutputData;

namespace LORVATRA.BelmeLix.Configurator.Integration.Impl
{
    public static class FileContentDtoMapper
    {
        /// <summary>
        /// A null dto throws NullReferenceException, and Blob is assigned as-is.
        /// </summary>
        public static FileContent ToIntegration(FileContentDto fileContentDto)
        {
            return new FileContent
            {
                    Filename = fileContentDto.Filename,
                    Blob = fileContentDto.Blob
            };
        }

        /// <summary>
        /// A null array throws ArgumentNullException from Select.
        /// </summary>
        public static FileContent[] ToIntegration(FileContentDto[] fileContentDto)
        {
            return fileContentDto.Select(fileContent => new FileContent{ Filename = fileContent.Filename, Blob = fileContent.Blob }).ToArray();
        }
    }



}

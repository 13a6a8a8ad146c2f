/*
 * Converts V2 file content DTOs into integration FileContent objects, one at a time or as an
 * array, copying Filename and the Blob array reference without cloning the bytes.
 */
using System.Linq;

namespace LORVATRA.BelmeLix.Configurator.Integration.Impl.V2
{
    public static class FileContentDtoMapper
    {
        public static Data.Outputs.FileContent ToIntegration(Dorveren.Configurator.ServiceContract.V2.OutputData.FileContentDto fileContentDto)
        {
            return new Data.Outputs.FileContent
            {
                Filename = fileContentDto.Filename,
                Blob = fileContentDto.Blob
            };
        }

        public static Data.Outputs.FileContent[] ToIntegration(Dorveren.Configurator.ServiceContract.V2.OutputData.FileContentDto[] fileContentDto)
        {
            // An empty input gives an empty array; a null array or a null element throws, since
            // nothing checks before Select.
            return fileContentDto.Select(fileContent => new Data.Outputs.FileContent
                                                            {
                                                                Filename = fileContent.Filename,
                                                                Blob = fileContent.Blob
                                                            }).ToArray();
        }
    }
}

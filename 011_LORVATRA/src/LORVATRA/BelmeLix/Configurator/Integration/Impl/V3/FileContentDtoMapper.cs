/*
 * Copies service-contract file DTOs into integration FileContent objects, carrying over only
 * Filename and Blob. The single and array overloads build the same shape, and the array overload
 * keeps the input's order and length.
 */
using System.Linq;
using FileContentDto = Dorveren.Configurator.ServiceContract.V3.OutputData.FileContentDto;
using FileContent = LORVATRA.BelmeLix.Configurator.Integration.Data.Outputs.FileContent;

namespace LORVATRA.BelmeLix.Configurator.Integration.Impl.V3
{
    public static class FileContentDtoMapper
    {
        public static FileContent ToIntegration(FileContentDto fileContentDto)
        {
            return new FileContent()
                                {
                                    Filename = fileContentDto.Filename,
                                    Blob = fileContentDto.Blob
                                };
        }

        public static FileContent[] ToIntegration(FileContentDto[] fileContentDto)
        {
            // A null array makes Select throw ArgumentNullException, and a null element throws
            // when its properties are read.
            return fileContentDto.Select(fileContent => new FileContent
                                                                  {
                                                                      Filename = fileContent.Filename,
                                                                      Blob = fileContent.Blob
                                                                  }).ToArray();
        }
    }
}

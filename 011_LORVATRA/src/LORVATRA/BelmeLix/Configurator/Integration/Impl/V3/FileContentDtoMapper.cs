using System.Linq;
using FileContentDtoV3 = Dorveren.Configurator.ServiceContract.V3.OutputData.FileContentDto;
using FileContentDtoV2 = LORVATRA.BelmeLix.Configurator.Integration.Data.Outputs.FileContent;

namespace LORVATRA.BelmeLix.Configurator.Integration.Impl.V3
{
    /// <summary>
    /// Copies only Filename and Blob; the Blob array reference is shared, not cloned.
    /// </summary>
    public static class FileContentDtoMapper
    {
        public static FileContentDtoV2 ToIntegration(FileContentDtoV3 fileContentDto)
        {
            var fileContentDtoV2 = new FileContentDtoV2()
                                {
                                    Filename = fileContentDto.Filename,
                                    Blob = fileContentDto.Blob
                                };
            return fileContentDtoV2;
        }

        /// <summary>
        /// A null array throws ArgumentNullException from Select; null elements throw
        /// NullReferenceException.
        /// </summary>
        public static FileContentDtoV2[] ToIntegration(FileContentDtoV3[] fileContentDto)
        {
            return fileContentDto.Select(fileContent => new FileContentDtoV2
                                                                  {
                                                                      Filename = fileContent.Filename,
                                                                      Blob = fileContent.Blob
                                                                  }).ToArray();
        }
    }
}

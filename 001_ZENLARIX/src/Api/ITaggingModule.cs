/*
 * Declares tag definition management and tag values on entities. Definitions can be read with
 * filters and a retired status defaulting to Active, loaded writable, saved, deleted, retired and
 * unretired. Tag values are loaded and saved for an entity given by ID, table constant byte and
 * optional crop year.
 */
using ZENLARIX.Models;
using ZENLARIX.Models.Write.Tagging;

namespace ZENLARIX.Api
{
    public interface ITaggingModule : IApiAgreement
    {
        Task<IEnumerable<Models.Read.Tagging.TagDataType>> LoadTagDataTypes();

        Task<IEnumerable<Models.Read.Tagging.TagDefinition>> LoadTagDefinitions(TagDefinitionFilters? filters = null, RetiredStatus retiredStatus = RetiredStatus.Active);

        Task<TagDefinition> LoadWritable(int id);

        Task SaveTagDefinition(TagDefinition model);

        Task DeleteTagDefinition(int id, DeleteInfo deleteInfo);

        Task RetireTagDefinition(int id);

        Task UnretireTagDefinition(int id);

        Task<IEnumerable<Tag>> LoadTagWritables(int entityID, byte entityTableConstantID, int? entityCropYear = null);

        Task SaveTags(List<Tag> tags, int entityID, byte entityTableConstantID, int? entityCropYear = null);

        /// <summary>
        /// Unlike the writable pair above, this read takes the table constant first and one or two
        /// entity keys, the second defaulting to null.
        /// </summary>
        Task<IEnumerable<Models.Read.Tagging.Tag>> LoadTags(byte entityTableConstantID, int entityPK1, int? entityPK2 = null);
    }
}

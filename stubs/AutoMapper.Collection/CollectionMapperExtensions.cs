// Stand-in for the AutoMapper.Collection package (its only release served here needs a newer
// AutoMapper than the net48 code uses): AddCollectionMappers, which the management API calls.
// The package maps a collection onto an existing one by matching items through the equality
// comparisons that type maps declare; without such a declaration it leaves collections to
// AutoMapper's own mapping. None of the callers' maps declares one, so nothing is added here.
namespace AutoMapper.EquivalencyExpression
{
    public static class CollectionMapperExtensions
    {
        public static IMapperConfigurationExpression AddCollectionMappers(this IMapperConfigurationExpression configuration)
        {
            return configuration;
        }
    }
}

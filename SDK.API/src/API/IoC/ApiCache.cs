/*
 * Pairs an Api with a reference count that the constructor raises from zero to one.
 */
namespace SDK.API.IoC
{
    internal class ApiCache
    {
        internal ApiCache(Api api)
        {
            Api = api;
            RefCount++;
        }
        public Api Api { get; set; }
        public int RefCount { get; set; }
    }
}

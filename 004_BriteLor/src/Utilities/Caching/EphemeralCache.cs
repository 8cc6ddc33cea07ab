using System;
using System.Threading.Tasks;

namespace BriteLor.Utilities.Caching
{
    /// <summary>
    /// Holds a fetched value for a period; after that the next Get fetches it again. A failed fetch is not kept.
    /// </summary>
    public class EphemeralCache<T>
    {
        private readonly Func<Task<T>> factory;
        private readonly TimeSpan validity;
        private T value;
        private DateTime? fetchedAt;

        public EphemeralCache(Func<Task<T>> factory, TimeSpan validity)
        {
            this.factory = factory;
            this.validity = validity;
        }

        /// <summary>
        /// Returns the cached value while it is younger than the validity period, otherwise fetches it again
        /// </summary>
        public async Task<T> Get()
        {
            if (fetchedAt == null || DateTime.UtcNow - fetchedAt.Value >= validity)
            {
                value = await factory();
                fetchedAt = DateTime.UtcNow;
            }
            return value;
        }
    }
}

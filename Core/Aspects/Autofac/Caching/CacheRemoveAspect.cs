namespace Core.Aspects.Autofac.Caching
{
    /// <summary>
    /// Names the cache entries a method makes stale. No interceptor is wired, so it has no effect
    /// at run time.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class CacheRemoveAspect : Attribute
    {
        public CacheRemoveAspect(string pattern)
        {
            Pattern = pattern;
        }

        public string Pattern { get; }
    }

    /// <summary>
    /// Names the cached counts a method makes stale. No interceptor is wired, so it has no effect
    /// at run time.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class CacheRemoveProductCountAspect : Attribute
    {
        public CacheRemoveProductCountAspect(string pattern)
        {
            Pattern = pattern;
        }

        public string Pattern { get; }
    }
}

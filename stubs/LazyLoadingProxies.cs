// Stand-in for UseLazyLoadingProxies() of Microsoft.EntityFrameworkCore.Proxies, which no served
// package gives for net48. It turns nothing on: every navigation that the program reads is loaded
// by an Include, so the context runs the same without proxies.
namespace Microsoft.EntityFrameworkCore.Proxies
{
    public static class LazyLoadingProxiesStandIn
    {
        public static DbContextOptionsBuilder UseLazyLoadingProxies(this DbContextOptionsBuilder optionsBuilder)
        {
            return optionsBuilder;
        }
    }
}

/*
 * Registers as singletons, keyed by their own type, every non-abstract class in T's assembly that
 * derives directly or indirectly from FenratraBaseService.
 */
using Microsoft.Extensions.DependencyInjection;
using System.Linq;
using System.Reflection;

namespace Fenratra.Core.Service
{
    public static class ServiceExtension
    {
        public static void AddAllServicesSingleton<T>(this IServiceCollection services)
        {
            Assembly.GetAssembly(typeof(T)).GetTypes()
                .Where(x => x.IsClass && !x.IsAbstract && x.IsSubclassOf(typeof(FenratraBaseService)))
                .ToList().ForEach(x =>
                 {
                     services.AddSingleton(x);
                 });
        }

    }
}

/*
 * Builds a new container from AutofacBusinessModule on every call and resolves T in a child scope
 * that is disposed before returning, so single instances are shared only within that one call.
 */
using Autofac;
using AutoMapper;
using Business.Mappings.AutoMapper;

namespace Business.DependencyResolvers.Autofac
{
    public class InstanceFactoryAutofac
    {
        public static T GetInstance<T>()
        {
            var builder = new ContainerBuilder();
            builder.RegisterModule(new AutofacBusinessModule());

            var container = builder.Build();

            using (var scope = container.BeginLifetimeScope())
            {
                return scope.Resolve<T>();
            }
        }
    }
}

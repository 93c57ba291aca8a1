using Business.Abstract;
using Business.DependencyResolvers.Autofac;
using DataAccess.Concrete.Contexts;
using Microsoft.EntityFrameworkCore;
using Stubs;

namespace Tests;

/// <summary>
/// Stand-in panels for a test class, and a database made once by migrating and searching the
/// network, as the device screen does (the panels are stored as the program stores them).
/// Prepare adds what a class needs beside that, in the template's folder.
/// </summary>
public abstract class TemplateFixture : IDisposable
{
    public readonly PanelStandIn StandIn;
    public readonly string Template = Path.Combine(Path.GetTempPath(), "mw305_tpl_" + Guid.NewGuid().ToString("N"));

    protected TemplateFixture(params PanelStandIn.Panel[] panels)
    {
        StandIn = new(panels);
        StandIn.Start();
        var previous = Directory.GetCurrentDirectory();
        Directory.CreateDirectory(Template);
        Directory.SetCurrentDirectory(Template);
        try
        {
            new Mw305Context().Database.Migrate();
            InstanceFactoryAutofac.GetInstance<IValtelix_DeviceSettingService>().FindAndSaveAsync().Wait();
            Prepare();
        }
        finally { Directory.SetCurrentDirectory(previous); }
    }

    protected virtual void Prepare() { }

    public virtual void Dispose()
    {
        StandIn.Dispose();
        Directory.Delete(Template, true);
    }
}

/// <summary>Each test works on a copy of its class's template database in its own working folder.</summary>
public abstract class TemplateTests : IDisposable
{
    private readonly string _previousDirectory = Directory.GetCurrentDirectory();
    protected readonly string _directory = Path.Combine(Path.GetTempPath(), "mw305_" + Guid.NewGuid().ToString("N"));

    protected TemplateTests(TemplateFixture fixture)
    {
        Directory.CreateDirectory(_directory);
        File.Copy(Path.Combine(fixture.Template, "mw305db"), Path.Combine(_directory, "mw305db"));
        Directory.SetCurrentDirectory(_directory);
    }

    public void Dispose()
    {
        Directory.SetCurrentDirectory(_previousDirectory);
        Directory.Delete(_directory, true);
    }

    protected static T S<T>() => InstanceFactoryAutofac.GetInstance<T>();
}

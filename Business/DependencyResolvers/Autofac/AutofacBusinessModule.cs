/*
 * Registers the business layer with Autofac. Each service interface is bound to one implementing
 * class, and each data-access interface to one class from the EntityFramework data-access
 * namespace. An AutoMapper configuration and mapper are registered too, and everything is a single
 * instance except the mapper. When a registered type is resolved, Autofac fills its constructor
 * parameters from these same registrations, so a manager receives its data-access object from the
 * matching line here. The module holds no state of its own and takes effect only once it is added
 * to a ContainerBuilder that is then built, as InstanceFactoryAutofac does.
 */
using Autofac;
using AutoMapper;
using Business.Abstract;
using Business.Concrete.Managers;
using Business.Mappings.AutoMapper;
using CrosswayLedPanel.Service.Abstract;
using CrosswayLedPanel.Service.Concrete;
using DataAccess.Abstract;
using DataAccess.Concrete.EntityFramework;
using FluentValidation;


using FluentValidation.Validators;
using Ralsalor.Valtelix.Services.Concretes;
using Ralsalor.Valtelix.Services.Interfaces;






namespace Business.DependencyResolvers.Autofac
{
    /// <summary>
    /// An Autofac module, so the whole set of registrations can be added to any builder with a
    /// single RegisterModule call.
    /// </summary>
    public class AutofacBusinessModule : Module
    {
        /// <summary>
        /// Autofac calls this to add the module's registrations. Order matters only when two lines
        /// bind the same interface, where the later one becomes the default, and no interface is
        /// bound twice here.
        /// </summary>
        protected override void Load(ContainerBuilder builder)
        {

            // SingleInstance gives one object per container, created on first resolve and then
            // shared by every consumer and thread, so any per-request state a manager or its
            // data-access object kept would be seen by all callers.
            builder.RegisterType<DayOfMonthManager>().As<IDayOfMonthService>().SingleInstance();
            builder.RegisterType<EfDayOfMonthDal>().As<IDayOfMonthDal>().SingleInstance();

            builder.RegisterType<DayOfWeekManager>().As<IDayOfWeekService>().SingleInstance();
            builder.RegisterType<EfDayOfWeekDal>().As<IDayOfWeekDal>().SingleInstance();

            // A data-access class with no manager beside it can still be resolved directly or
            // injected into any registered class whose constructor asks for its interface.
            builder.RegisterType<EfVisitDal>().As<IVisitDal>().SingleInstance();


            builder.RegisterType<PersonBlockManager>().As<IPersonBlockService>().SingleInstance();
            builder.RegisterType<EfPersonBlockDal>().As<IPersonBlockDal>().SingleInstance();

            builder.RegisterType<PersonCompanyManager>().As<IPersonCompanyService>().SingleInstance();
            builder.RegisterType<EfPersonCompanyDal>().As<IPersonCompanyDal>().SingleInstance();

            builder.RegisterType<PersonDepartmentManager>().As<IPersonDepartmentService>().SingleInstance();
            builder.RegisterType<EfPersonDepartmentDal>().As<IPersonDepartmentDal>().SingleInstance();


            builder.RegisterType<PersonTypeManager>().As<IPersonTypeService>().SingleInstance();
            builder.RegisterType<EfPersonTypeDal>().As<IPersonTypeDal>().SingleInstance();

            builder.RegisterType<PersonManager>().As<IPersonService>().SingleInstance();
            builder.RegisterType<EfPersonDal>().As<IPersonDal>().SingleInstance();

            builder.RegisterType<LedPanelManager>().As<ILedPanelService>().SingleInstance();
            builder.RegisterType<EfLedPanelDal>().As<ILedPanelDal>().SingleInstance();


            // Registered with no data-access partner here. If its constructor needs a type that
            // this module does not register, Autofac throws DependencyResolutionException when the
            // service is resolved, not when the container is built.
            builder.RegisterType<CrosswayLedPanelManager>().As<ICrosswayLedPanelService>().SingleInstance();

            builder.RegisterType<ReportManager>().As<IReportService>().SingleInstance();


            // These services come from the imported panel services namespace and, like the
            // business managers, exist once per container, so any state they hold is shared by all
            // callers.
            builder.RegisterType<PanelService>().As<IPanelService>().SingleInstance();
            builder.RegisterType<PanelRelayService>().As<IPanelRelayService>().SingleInstance();
            builder.RegisterType<InterlockDoorSensorService>().As<IInterlockDoorSensorService>().SingleInstance();
            builder.RegisterType<StandAlonePassEventMemoryService>().As<IStandAlonePassEventMemoryService>().SingleInstance();
            builder.RegisterType<PanelInstantCapacityCounterService>().As<IPanelInstantCapacityCounterService>().SingleInstance();
            builder.RegisterType<AccessGroupCalendarService>().As<IAccessGroupCalendarService>().SingleInstance();
            builder.RegisterType<LiftGroupService>().As<ILiftGroupService>().SingleInstance();
            builder.RegisterType<OnlineMonitoringService>().As<IOnlineMonitoringService>().SingleInstance();
            builder.RegisterType<PanelAlarmService>().As<IPanelAlarmService>().SingleInstance();
            builder.RegisterType<TimeZoneService>().As<ITimeZoneService>().SingleInstance();
            builder.RegisterType<PanelClockService>().As<IPanelClockService>().SingleInstance();
            builder.RegisterType<AccessGroupService>().As<IAccessGroupService>().SingleInstance();

            builder.RegisterType<StandAloneUserMemoryService>().As<IStandAloneUserMemoryService>().SingleInstance();
            builder.RegisterType<UserAlarmService>().As<IUserAlarmService>().SingleInstance();
            builder.RegisterType<OnlineStudyModeService>().As<IOnlineStudyModeService>().SingleInstance();


            // The underscore-prefixed types follow the same pattern as above: each manager is
            // bound to its service interface next to its data-access class, and all of them are
            // single instances.
            builder.RegisterType<Valtelix_AccessEventDataManager>().As<IValtelix_AccessEventDataService>().SingleInstance();
            builder.RegisterType<EfValtelix_AccessEventDataDal>().As<IValtelix_AccessEventDataDal>().SingleInstance();

            builder.RegisterType<Valtelix_AccessGroupManager>().As<IValtelix_AccessGroupService>().SingleInstance();
            builder.RegisterType<EfValtelix_AccessGroupDal>().As<IValtelix_AccessGroupDal>().SingleInstance();

            builder.RegisterType<Valtelix_AccessGroupSettingManager>().As<IValtelix_AccessGroupSettingService>().SingleInstance();
            builder.RegisterType<EfValtelix_AccessGroupSettingDal>().As<IValtelix_AccessGroupSettingDal>().SingleInstance();

            builder.RegisterType<EfValtelix_AccessGroupCalendarDal>().As<IValtelix_AccessGroupCalendarDal>().SingleInstance();

            builder.RegisterType<Valtelix_DeviceSettingManager>().As<IValtelix_DeviceSettingService>().SingleInstance();
            builder.RegisterType<EfValtelix_DeviceSettingDal>().As<IValtelix_DeviceSettingDal>().SingleInstance();

            builder.RegisterType<Valtelix_GlobalZoneManager>().As<IValtelix_GlobalZoneService>().SingleInstance();
            builder.RegisterType<EfValtelix_GlobalZoneDal>().As<IValtelix_GlobalZoneDal>().SingleInstance();

            builder.RegisterType<Valtelix_LocalZoneManager>().As<IValtelix_LocalZoneService>().SingleInstance();
            builder.RegisterType<EfValtelix_LocalZoneDal>().As<IValtelix_LocalZoneDal>().SingleInstance();

            builder.RegisterType<Valtelix_ManuelOperationsManager>().As<IValtelix_ManuelOperationsService>().SingleInstance();

            builder.RegisterType<Valtelix_MasterRelayManager>().As<IValtelix_MasterRelayService>().SingleInstance();
            builder.RegisterType<EfValtelix_MasterRelayDal>().As<IValtelix_MasterRelayDal>().SingleInstance();

            builder.RegisterType<Valtelix_LiveTrackingManager>().As<IValtelix_LiveTrackingService>().SingleInstance();
            builder.RegisterType<EfValtelix_LiveTrackingDal>().As<IValtelix_LiveTrackingDal>().SingleInstance();

            builder.RegisterType<Valtelix_TimeZoneManager>().As<IValtelix_TimeZoneService>().SingleInstance();
            builder.RegisterType<EfValtelix_TimeZoneDal>().As<IValtelix_TimeZoneDal>().SingleInstance();

            // The plan, relay calendar and relay setting tables get data-access classes only, and
            // any registered class that asks for one receives the shared instance.
            builder.RegisterType<EfValtelix_PlanMonthlyDayOfMonthDal>().As<IValtelix_PlanMonthlyDayOfMonthDal>().SingleInstance();
            builder.RegisterType<EfValtelix_PlanMonthlyDal>().As<IValtelix_PlanMonthlyDal>().SingleInstance();
            builder.RegisterType<EfValtelix_PlanMultiHourDal>().As<IValtelix_PlanMultiHourDal>().SingleInstance();
            builder.RegisterType<EfValtelix_PlanSixHourAccessDal>().As<IValtelix_PlanSixHourAccessDal>().SingleInstance();
            builder.RegisterType<EfValtelix_PlanTwoDateDal>().As<IValtelix_PlanTwoDateDal>().SingleInstance();
            builder.RegisterType<EfValtelix_PlanTwoTimeDal>().As<IValtelix_PlanTwoTimeDal>().SingleInstance();
            builder.RegisterType<EfValtelix_PlanWeeklyDal>().As<IValtelix_PlanWeeklyDal>().SingleInstance();
            builder.RegisterType<EfValtelix_PlanWeeklyAndDailyHourDal>().As<IValtelix_PlanWeeklyAndDailyHourDal>().SingleInstance();
            builder.RegisterType<EfValtelix_PlanWeeklyDayOfWeekDal>().As<IValtelix_PlanWeeklyDayOfWeekDal>().SingleInstance();

            builder.RegisterType<Valtelix_ReaderManager>().As<IValtelix_ReaderService>().SingleInstance();
            builder.RegisterType<EfValtelix_ReaderDal>().As<IValtelix_ReaderDal>().SingleInstance();

            builder.RegisterType<EfValtelix_RelayCalendarDal>().As<IValtelix_RelayCalendarDal>().SingleInstance();
            builder.RegisterType<EfValtelix_RelayCalendarSettingDal>().As<IValtelix_RelayCalendarSettingDal>().SingleInstance();
            builder.RegisterType<EfValtelix_RelayStatusSettingDal>().As<IValtelix_RelayStatusSettingDal>().SingleInstance();


            builder.RegisterType<Valtelix_PersonSettingManager>().As<IValtelix_PersonSettingService>().SingleInstance();
            builder.RegisterType<EfValtelix_PersonSettingDal>().As<IValtelix_PersonSettingDal>().SingleInstance();

            builder.RegisterType<Valtelix_ReportManager>().As<IValtelix_ReportService>().SingleInstance();
            builder.RegisterType<EfValtelix_ReportDal>().As<IValtelix_ReportDal>().SingleInstance();

            builder.RegisterType<Valtelix_ReaderLedPanelManager>().As<IValtelix_ReaderLedPanelService>().SingleInstance();
            builder.RegisterType<EfValtelix_ReaderLedPanelDal>().As<IValtelix_ReaderLedPanelDal>().SingleInstance();



            builder.RegisterType<Valtelix_GlobalZoneDeviceSettingManager>().As<IValtelix_GlobalZoneDeviceSettingService>().SingleInstance();
            builder.RegisterType<EfValtelix_GlobalZoneDeviceSettingDal>().As<IValtelix_GlobalZoneDeviceSettingDal>().SingleInstance();


            // The mapper configuration is built once per container from MappingProfile. AutoMapper
            // builds its type maps when this object is constructed, so keeping it a single
            // instance avoids repeating that work every time a mapper is created.
            builder.Register(context =>
            {
                return new MapperConfiguration(cfg =>
                {
                    cfg.AddProfile<MappingProfile>();
                });
            }).AsSelf().SingleInstance();

            // A new mapper is made from the shared configuration for each lifetime scope. Autofac
            // resolves a single-instance component's dependencies from the root scope, so a
            // singleton above that takes IMapper keeps the root scope's mapper for its whole life,
            // while code resolving IMapper in a child scope gets that scope's own mapper.
            builder.Register(context =>
            {
                var config = context.Resolve<MapperConfiguration>();
                return config.CreateMapper();
            }).As<AutoMapper.IMapper>().InstancePerLifetimeScope();

        }
    }
}

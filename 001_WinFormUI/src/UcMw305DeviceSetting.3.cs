using Business.Abstract;
using Business.Constants;
using Business.DependencyResolvers.Microsoft;
using Business.FluentValidation;
using Business.FluentValidation.Valtelix_FluentValidation;
using Business.States;
using Core.CrossCuttingConcerns.Caching.Microsoft;
using Core.DataAccess.Paging.Abstract;
using Entities.ComplexTypes;
using Entities.ComplexTypes.Mw305Dtos.Valtelix_ReaderDtos;
using FluentValidation;
using Microsoft.Extensions.DependencyInjection;
using Ralsalor.Valtelix.ErrorLog;
using Ralsalor.Valtelix.ErrorLog.Abstract;
using Ralsalor.Valtelix.InterProcessCommunication.Abstract;
using Ralsalor.Valtelix.InterProcessCommunication.Concrete;
using Ralsalor.Valtelix.SignalRJob;
using Ralsalor.Valtelix.UdpBroadcastFinder;
using Ralsalor.Valtelix.UdpBroadcastFinder.Abstract;
using Ralsalor.Valtelix.UdpBroadcastFinder.Concrete;
using Ralsalor.Valtelix.Utilities;
using Ralsalor.Valtelix.Utilities.Constants;
using Ralsalor.Valtelix.Utilities.HelperClasses;
using Ralsalor.Valtelix.Utilities.HelperClasses.ValidationTools;
using Ralsalor.Valtelix.XmlProccessor;
using Ralsalor.Valtelix.XmlProccessor.Abstract;
using Ralsalor.Valtelix.XmlProccessor.Concrete;
using WinFormUI.Abstract;
using WinFormUI.ExceptionHandler;
using WinFormUI.Generics.GenericMethods;
using WinFormUI.TestPages.UIHelpers;
using WinFormUI.TestPages.UIHelpers.HelperModels;

namespace WinFormUI;

public partial class UcMw305DeviceSetting : UserControl
{
    /// <summary>
    /// Declared inside the page class, so other code refers to it as
    /// UcMw305DeviceSetting.FrmMainControlEnabledHandler. It returns void, so a handler cannot
    /// report back or refuse the requested state; when handlers are combined, each one receives the
    /// same flag.
    /// </summary>
    public delegate void FrmMainControlEnabledHandler(bool isEnabled);
}

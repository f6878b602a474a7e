/*
 * Declares a service provider that hands out three separate Chrom views of one object: its
 * identity, data access and navigator.
 */
using Siemens.Welrator.Hmi.BL.Es2Il.DataAccess;
using Siemens.Welrator.Hmi.BL.Es2Il.Identity;
using Siemens.Welrator.Hmi.BL.Es2Il.Navigation;
using System;

namespace Siemens.Welrator.Hmi.Utah.Globalization.Chrom
{
    public interface IChromInterfaceProvider : IServiceProvider
    {
        IChromIdentity GetChromIdentity();
        IChromDataAccess GetChromDataAccess();
        IChromNavigator GetChromNavigator();
    }
}

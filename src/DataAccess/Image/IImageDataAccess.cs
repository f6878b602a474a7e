/*
 * Gives access to an image object's internal images: a default one, plus one per project culture
 * through the indexer.
 */
using Siemens.Welrator.Hmi.BL.Common.DataAccess;
using System.Globalization;

namespace Siemens.Welrator.Hmi.Utah.Globalization.DataAccess.Image
{
    public interface IImageDataAccess : IObjectDataAccess
    {
        IInternalImageDataAccess DefaultInternalImage { get; }
        IInternalImageDataAccess this[CultureInfo projectCulture] { get; }

    }
}

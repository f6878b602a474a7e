/*
 * Returns the default text of a property, found by owning type and property name, optionally for a
 * given culture.
 */
using System;
using System.ComponentModel.Design;
using System.Globalization;

namespace Siemens.Welrator.Hmi.Utah.Globalization {
    public interface IDefaultTextValueService {
        string GetTextDefaultValueForProperty(Type propertyOwner, String propertyName);


        string GetTextDefaultValueForProperty(Type propertyOwner, String propertyName, CultureInfo culture);
    }
}

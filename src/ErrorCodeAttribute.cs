/*
 * Attributes that tag enums; ErrorCodeDeclarationAttribute supplies the facility that
 * GetErrorCodeValue multiplies into global error codes.
 */
using System;

namespace ViperExceptions
{
    [AttributeUsage(AttributeTargets.Enum)]
    class FacilityAttribute : Attribute
    {
        public byte Value { get; set; }
    }

    public class ErrorCodeDeclarationAttribute : Attribute
    {
        public ViperException.Facilities FacilityType { get; set; }
    }
}

/*
 * Unit tests pin down how ViperException turns an enum member marked with ErrorCodeDeclaration
 * into a global code, message and name, how it converts to and from a ViperError record, and how
 * the enum helpers read Description and the declaration attribute.
 */
using System;
using System.ComponentModel;
using Xunit;

namespace ViperExceptions.Tests
{
    /// <summary>
    /// The tests expect member 12 of this Driver-facility enum to give global code 5012.
    /// </summary>
    [ErrorCodeDeclaration(FacilityType = ViperException.Facilities.Driver)]
    public enum DriverError
    {
        [Description("Port closed")] PortClosed = 12,
        /// <summary>
        /// Has no Description, so GetDescription should return an empty string.
        /// </summary>
        NoDescription = 3
    }

    [ErrorCodeDeclaration(FacilityType = ViperException.Facilities.Simulator)]
    public enum SimulatorError
    {
        Diverged = 7
    }

    /// <summary>
    /// Carries no ErrorCodeDeclaration, so GetAttribute should return null.
    /// </summary>
    public enum PlainError
    {
        One
    }

    public class ViperExceptionTests
    {
        [Fact]
        public void ExceptionFromEnumCarriesCodeDescriptionAndDetails()
        {
            var inner = new InvalidOperationException();
            var ex = new ViperException(DriverError.PortClosed, "COM3", inner);
            // Message puts labelled code, description and details on separate CRLF lines, while
            // ErrorMessage keeps only the description and details.
            Assert.Equal("Error code: 5012\r\nDescription: Port closed\r\nDetails: COM3", ex.Message);
            Assert.Same(inner, ex.InnerException);
            Assert.Equal(5012, ex.ErrorCode);
            Assert.Equal("PortClosed", ex.ErrorName);
            Assert.Equal("Port closed\r\nDetails:\r\nCOM3", ex.ErrorMessage);
            Assert.Equal("", ex.ErrorFrom);
            Assert.Equal(DriverError.PortClosed, ex.ErrorVal);

            // Without details, both Message and ErrorMessage drop the Details part.
            var withoutDetails = new ViperException(DriverError.PortClosed);
            Assert.Equal("Error code: 5012\r\nDescription: Port closed", withoutDetails.Message);
            Assert.Equal("Port closed", withoutDetails.ErrorMessage);
        }

        [Fact]
        public void GlobalCodeIsFacilityTimesThousandPlusMember()
        {
            Assert.Equal(5012, ViperException.GetErrorCodeValue(DriverError.PortClosed));
            // From 5012 = 5000 + 12, Driver contributes 5000; Simulator contributes -1000, so
            // -1000 + 7 = -993.
            Assert.Equal(-993, ViperException.GetErrorCodeValue(SimulatorError.Diverged));
        }

        [Fact]
        public void ViperErrorRoundTripCopiesTheRecord()
        {
            var error = new ViperError(DriverError.PortClosed, "COM3") { ErrorFrom = "Programmer" };
            var ex = error.ToViperException();
            Assert.Equal(5012, ex.ErrorCode);
            Assert.Equal("PortClosed", ex.ErrorName);
            Assert.Equal("Port closed\r\nDetails:\r\nCOM3", ex.ErrorMessage);
            Assert.Equal("Programmer", ex.ErrorFrom);
            // An exception rebuilt from a ViperError has no enum value, so ErrorVal stays null.
            Assert.Null(ex.ErrorVal);

            // ToViperError yields a separate record, so editing the copy must leave the
            // exception's code and origin unchanged.
            var copy = ex.ToViperError();
            copy.ErrorCode = 1;
            copy.ErrorFrom = "changed";
            Assert.Equal(5012, ex.ErrorCode);
            Assert.Equal("Programmer", ex.ErrorFrom);

            ex.ErrorFrom = "Driver";
            Assert.Equal("Driver", ex.ToViperError().ErrorFrom);
        }

        [Fact]
        public void EnumHelpersReadDescriptionAndDeclaration()
        {
            Assert.Equal("Port closed", DriverError.PortClosed.GetDescription());
            Assert.Equal("", DriverError.NoDescription.GetDescription());
            Assert.Equal(ViperException.Facilities.Driver,
                DriverError.NoDescription.GetAttribute<ErrorCodeDeclarationAttribute>().FacilityType);
            Assert.Null(PlainError.One.GetAttribute<ErrorCodeDeclarationAttribute>());
        }
    }
}

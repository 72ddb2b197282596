/*
 * Throws a ViperException from a Driver error member, prints its message and code, then converts
 * it to a ViperError record, sets the origin and converts back to show the round trip.
 */
using System;
using System.ComponentModel;
using ViperExceptions;

namespace Example
{
    [ErrorCodeDeclaration(FacilityType = ViperException.Facilities.Driver)]
    public enum DriverError
    {
        [Description("The device did not answer")] NoAnswer = 12
    }

    public static class Program
    {
        public static void Main()
        {
            // The try block always throws, so the catch alone assigns error before it is read.
            ViperError error;
            try
            {
                throw new ViperException(DriverError.NoAnswer, "timeout after 500 ms");
            }
            catch (ViperException ex)
            {
                Console.WriteLine(ex.Message);
                Console.WriteLine("ErrorCode: " + ex.ErrorCode);
                error = ex.ToViperError();
            }

            error.ErrorFrom = "Driver";
            var again = error.ToViperException();
            Console.WriteLine("Round trip: " + again.ErrorCode + " " + again.ErrorName + " from " + again.ErrorFrom);
        }
    }
}

/*
 * Holds an error's numeric Id with its message text per language code.
 */
using System;

namespace ViperExceptions
{
    public class ErrorDescription
    {
        public Int64 Id { get; set; }
        public String en { get; set; }
        public String de { get; set; }
        public String zh { get; set; }
    }
}

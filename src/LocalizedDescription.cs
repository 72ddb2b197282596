/*
 * Attribute whose Description property returns one fixed literal for every instance.
 */
using System;

namespace ViperExceptions
{
    public class LocalizedDescription:Attribute
    {
        public String Description
        {
            get
            {
                return "Testing";
            }
        }
    }

}

/*
 * Holds an integer Id paired with an EssResultType outcome, and carries no behaviour of its own.
 */
using QuaviTia.Services.WebServices.Interfaces.Enums;
using System;

namespace QuaviTia.Services.WebServices
{
    public class ResponseDetails
    {
        public int Id{ get; set; }
        public EssResultType Type{ get; set; }
    }
}

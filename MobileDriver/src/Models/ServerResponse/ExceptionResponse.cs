/*
 * Response carrying exception reasons as a list of ExceptionModel.
 */
using System.Collections.Generic;

namespace MobileDriver.Models.ServerResponse
{
    class ExceptionResponse : BaseResponse
    {
        public List<ExceptionModel> Reasons { get; set; }
    }
}

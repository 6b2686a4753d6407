/*
 * Response carrying failure reasons as plain strings in a public field.
 */
using System.Collections.Generic;

namespace MobileDriver.Models.ServerResponse
{
    class FailedReasonsResponse : BaseResponse
    {
        public List<string> Reasons;
    }
}

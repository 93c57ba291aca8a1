using System.Collections.Generic;
using Ralsalor.Valtelix.Entities.Concrete;

namespace Ralsalor.Valtelix.Services.Responses
{
    /// <summary>
    /// Records read from the pass event memory with "%DD". The list starts empty, never null.
    /// </summary>
    public class PassEventMemoryToPCResponse : BaseResponse
    {
        public List<StandAlonePassEventMemory> StandAlonePassEventMemoryList { get; set; } = new List<StandAlonePassEventMemory>();
    }
}

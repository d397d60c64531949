/*
 * Carries a single BranchResult in its settable Result property.
 */
using PrideRel.Core.ResultModel;

namespace PrideRel.Core.Result {
    public class ChooseBranchResult {
        public BranchResult Result { get; set; }
    }
}

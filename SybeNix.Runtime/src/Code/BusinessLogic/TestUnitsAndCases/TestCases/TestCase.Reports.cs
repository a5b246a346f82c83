/*
 * Gives test cases a settable review state, with no logic.
 */
using SybeNix.Runtime.Code.BusinessLogic.Reviews;

namespace SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases
{
    public partial class TestCase
    {
        public ReviewItemState ReviewState { get; set; }
    }
}
